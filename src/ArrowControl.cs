/*
 * While Pressed, each Update ramps value toward DestinValue at one unit per second and sends it to
 * InputController as SetHorizontalInput; ButtonReleased clears Pressed, zeroes value and sends 0.
 */
using UnityEngine;

public class ArrowControl : MonoBehaviour {

	public GameObject InputController;
	public float value;
	public float DestinValue;
	public bool Pressed;

	// Use this for initialization
	public virtual void Start () {
	
	}

	public virtual void ButtonPressed () {
		Pressed = true;
		
	}

	public virtual void ButtonReleased () {
		Pressed = false;
		value = 0;
		InputController.SendMessage ("SetHorizontalInput", 0);
		
	}
	
	public virtual void Update () {
		if (Pressed) {
			// A DestinValue of 0 matches neither branch, so value stays put.
			if (DestinValue < 0) {
				value -= Time.deltaTime;
				if (value < DestinValue) {
					value = DestinValue;
				}
			}
			if (DestinValue > 0) {
				value += Time.deltaTime;
				if (value > DestinValue) {
					value = DestinValue;
				}
			}
			InputController.SendMessage ("SetHorizontalInput", value);
		}
	}

	public virtual void Main () {
	}
}
