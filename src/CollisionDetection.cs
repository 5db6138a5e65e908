using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	/// <summary>
	/// Empty handler; collisions on this object trigger nothing.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision) {
	}

	public virtual void Main () {
	}
}
