/*
 * Holds public scene references and isPick/isDrop flags with no behaviour of its own; the
 * constructor gives timetoNextStation a default of 30.
 */
using UnityEngine;

public class BusInfo : MonoBehaviour {

	public bool isPick;
	public bool isDrop;
	public GameObject peoplesArrObj;
	public GameObject busStopShade;
	public GameObject busStopPoint;
	public GameObject busStopCameraPoint;
	public float timetoNextStation;

	public BusInfo () {
		timetoNextStation = 30f;
	}

	public virtual void Start () {
	}
	
	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
