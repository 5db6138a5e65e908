using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class CamSmoothFollow : MonoBehaviour {

	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance;
	// the height we want the camera to be above the target
	public float height;
	/// <summary>
	/// Each damping is multiplied by deltaTime to give a lerp factor; at 60 fps, 2 closes about
	/// 3.3% of the height gap per frame.
	/// </summary>
	public float heightDamping;
	public float rotationDamping;

	public CamSmoothFollow () {
		distance = 10.0f;
		height = 5.0f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;
	}

	/// <summary>
	/// Runs in LateUpdate so it sees the target's position after this frame's movement.
	/// </summary>
	public virtual void LateUpdate () {
		// Early out if we don't have a target
		if (!target) {
			return;
		}
		// A Com0 target is replaced by the object named Com plus the chosen bus index, so bus 2
		// gives Com2.
		if (target.gameObject.name == "Com0") {
			target = GameObject.Find("Com" + GameConstants.GetBus()).transform;
		}
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Only yaw and height are damped; the x-z position snaps to distance units behind the
		// target.
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		// Set the height of the camera
		Vector3 newPosition = transform.position;
		newPosition.y = currentHeight;
		transform.position = newPosition;
		// Always look at the target
		transform.LookAt(target);
	}

	public virtual void Main () {
	}
}
