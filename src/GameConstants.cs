using UnityEngine;

/// <summary>
/// The route and the bus that the player chose, kept in PlayerPrefs.
/// </summary>
public class GameConstants {

	public static int GetRoute () {
		return PlayerPrefs.GetInt("Route");
	}

	public static int GetBus () {
		return PlayerPrefs.GetInt("Bus");
	}
}
