using UnityEngine;

/// <summary>
/// The player's bus; BusesController sets lastPosition to where it was placed.
/// </summary>
public class GamePlay : MonoBehaviour {

	public Vector3 lastPosition;
}
