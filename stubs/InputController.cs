// Stand-in for the script that drives the bus, which is not part of this code; the vehicle physics
// behind it are the engine's. It keeps the last steering value that the arrows sent.
using UnityEngine;

public class InputController : MonoBehaviour {
	public float horizontalInput;

	public virtual void SetHorizontalInput (float value) {
		horizontalInput = value;
	}
}
