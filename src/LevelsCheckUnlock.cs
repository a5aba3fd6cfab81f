/*
 * Exposes a static unlock array and key string shared across components.
 */
using UnityEngine;

public class LevelsCheckUnlock : MonoBehaviour {

public static int[] unlocksLevels; 

public static string levelsUnlocked = "LevelsUnlocked";

}
