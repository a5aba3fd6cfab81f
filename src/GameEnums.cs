using UnityEngine;

public class GameEnums {

	// PlayerPrefs key of the number of unlocked levels
	public static string TotalUnlockedLevs = "TotalUnlockedLevs";

}
