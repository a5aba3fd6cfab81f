using UnityEngine;

public class KoalaScript : MonoBehaviour {

	public static bool koalajump = false;

}
