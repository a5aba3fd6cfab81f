using UnityEngine;

/// <summary>
/// The bird scene's handler: finds the scene's bird before the birds start, and turns the player's
/// input into the birds' flags every frame.
/// </summary>
public class mainHandler : MonoBehaviour {

	public static BIRDCONTROLLER bird;
	public static BIRDCONTROLLERadv tinyBird;
	public static bool birdBool = false;
	public static bool tinyBirdBool = false;

	void Awake(){
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		bird = player.GetComponent<BIRDCONTROLLER>();
		tinyBird = player.GetComponent<BIRDCONTROLLERadv>();
		birdBool = bird != null;
		tinyBirdBool = tinyBird != null;
	}

	void Start(){
		// a square control a tenth of the screen wide sets guiControl.zval, the birds' side limit
		guiControl.buttoncalculations(Screen.width/10f, Screen.width/10f, Screen.width, Screen.height);
	}

	void Update(){
		BIRDCONTROLLER.fly = BIRDCONTROLLERadv.fly = Input.GetMouseButton(0);
		float horizontal = Input.GetAxis("Horizontal");
		BIRDCONTROLLER.left = BIRDCONTROLLER.button_pressed_left = horizontal < 0;
		BIRDCONTROLLER.right = BIRDCONTROLLER.button_pressed_right = horizontal > 0;
		BIRDCONTROLLERadv.left = BIRDCONTROLLERadv.button_pressed_left = horizontal < 0;
		BIRDCONTROLLERadv.right = BIRDCONTROLLERadv.button_pressed_right = horizontal > 0;
	}
}
