using UnityEngine;

/// <summary>
/// Sits on each zombie. health belongs to the zombie under fire and is full again for the next one;
/// the HUD draws it as the health bar.
/// </summary>
public class DummyTarget : MonoBehaviour {

	public static float health = 100;

}
