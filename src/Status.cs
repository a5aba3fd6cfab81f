using UnityEngine;

/// <summary>
/// The counters of the level being played, shared by the gameplay and end-of-level pages.
/// </summary>
public class Status {

	public static int currentlevel = 1;
	public static int levelScore;
	public static int zombieCount;
	public static int totalScore;
	public static int pointsScore;

}
