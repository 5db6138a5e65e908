/*
 * At start, moves each bus to the matching spawn transform of the route from
 * GameConstants.GetRoute(), copying position and rotation by index, then stores the chosen bus's
 * position as lastPosition on its GamePlay component. Route numbers other than 1, 2 or 3 use the
 * route 0 layout.
 */
using UnityEngine;

public class BusesController : MonoBehaviour {

	public GameObject[] Buses;
	public Transform[] Route0PosArr;
	public Transform[] Route1PosArr;
	public Transform[] Route2PosArr;
	public Transform[] Route3PosArr;

	// Use this for initialization
	public virtual void Start () {
		int i;
		if (GameConstants.GetRoute() == 0) {
			Debug.Log("GameConstants.GetRoute() " + GameConstants.GetRoute());
			// Buses needs at least as many entries as the route array, because the loop runs over
			// the route array's length.
			for (i = 0; i < Route0PosArr.Length; i++) {
				Buses[i].transform.position = Route0PosArr[i].position;
				Buses[i].transform.rotation = Route0PosArr[i].rotation;
			}
		}
		else if (GameConstants.GetRoute() == 1) {
			Debug.Log("GameConstants.GetRoute() " + GameConstants.GetRoute());
			for (i = 0; i < Route1PosArr.Length; i++) {
				Debug.Log("Buses " + Buses[i].name);
				Debug.Log("Routes " + Route1PosArr[i].name);
				Buses[i].transform.position = Route1PosArr[i].position;
				Buses[i].transform.rotation = Route1PosArr[i].rotation;
			}
		}
		else if (GameConstants.GetRoute() == 2) {
			Debug.Log("GameConstants.GetRoute() " + GameConstants.GetRoute());
			for (i = 0; i < Route2PosArr.Length; i++) {
				Buses[i].transform.position = Route2PosArr[i].position;
				Buses[i].transform.rotation = Route2PosArr[i].rotation;
			}
		}
		else if (GameConstants.GetRoute() == 3) {
			Debug.Log("GameConstants.GetRoute() " + GameConstants.GetRoute());
			for (i = 0; i < Route3PosArr.Length; i++) {
				Buses[i].transform.position = Route3PosArr[i].position;
				Buses[i].transform.rotation = Route3PosArr[i].rotation;
			}
		}
		else {
			Debug.Log("GameConstants.GetRoute() " + GameConstants.GetRoute());
			for (i = 0; i < Route0PosArr.Length; i++) {
				Buses[i].transform.position = Route0PosArr[i].position;
				Buses[i].transform.rotation = Route0PosArr[i].rotation;
			}
		}
		((GamePlay)Buses[GameConstants.GetBus()].GetComponent(typeof(GamePlay))).lastPosition = Buses[GameConstants.GetBus()].transform.position;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
