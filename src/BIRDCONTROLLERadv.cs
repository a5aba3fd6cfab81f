/*
 * Moves a rigidbody bird each frame from static flags that other code sets. While fly is true it
 * turns gravity on and sets a fixed upward velocity of BirdSpeed; otherwise, if
 * mainHandler.tinyBirdBool is true, it turns gravity off and holds the animation on frame 0. The
 * left and right flags swap animateFlipAdv frame sets on this bird and on the Player-tagged object
 * and mirror the scale. The button flags slide it sideways within plus or minus xaxisDash, and its
 * height is then capped at half the main camera's orthographicSize.
 */
using UnityEngine;
using System.Collections;

public class BIRDCONTROLLERadv : MonoBehaviour
{
	
	float BirdSpeed = 4;
	public static bool fly = false;
	private float birdHeight;
	float xaxis,xaxisDash;
	public static bool button_pressed_left=false;
	public static bool button_pressed_right=false;
	public static bool left=false;
	public static bool right=false;
	bool face2Right = true;	
	public float width;
	public float height;
	public float pageResX;
    public GameObject _boneEffectParticle;
	public static float x;
	
	public static GameObject boosterVarControl;
	public static bool r=false;
	
	GameObject _boneEffect;
	GameObject _bird;
	GameObject _controlRef;
	public int digitValue;


  
    void Start()
    {
        _bird = gameObject;

        mainHandler.tinyBird.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        _controlRef = gameObject;
        pageResX = Screen.width;
        _bird.GetComponent<animateFlipAdv>().frames = _bird.GetComponent<animateFlipAdv>().idleLeft;
        // boosterVarControl is static, so it holds the Player-tagged object found by the most
        // recent Start; that object needs an animateFlipAdv component for the left and right
        // branches of Update.
        boosterVarControl = GameObject.FindGameObjectWithTag("Player");
        guiControl.buttonwidth = 0;
    }
	
	
	void Update ()
	{
	height=Screen.height;
		
	        pageResX = Screen.width;
		
		float depth = (this.gameObject.transform.position - Camera.main.transform.position).z;
        // The limit is the bird's depth from the camera times guiControl.zval. With a depth of 10
        // and zval=2, the limit is 20.
		xaxis = depth * guiControl.zval;
		xaxisDash = depth * guiControl.zval;
		
		
      if (BIRDCONTROLLERadv.fly == true)
		{
			
            GetComponent<Rigidbody>().useGravity = true;
			// The velocity is overwritten every frame, so gravity's pull is cleared each time and
			// the bird rises at a steady 4 units per second while fly stays set.
			GetComponent<Rigidbody>().velocity = new Vector3(0, BirdSpeed, 0);
		}
        else if (mainHandler.tinyBirdBool == true)
		{
			
           GetComponent<Rigidbody>().useGravity = false;
			_bird.GetComponent<animateFlipAdv>().frame = 0;
		}
		
		
		birdHeight=_bird.transform.position.y;
		
		if(BIRDCONTROLLERadv.left)
		{
			boosterVarControl.GetComponent<animateFlipAdv>().frames = boosterVarControl.GetComponent<animateFlipAdv>().idleLeft;
			_bird.GetComponent<animateFlipAdv>().frames = _bird.GetComponent<animateFlipAdv>().flyLeft;
			// Flipping adds -2x to scale.x, mirroring it; x is static and shared with
			// BIRDCONTROLLER, so the later +2x restores whatever value was stored last.
			if(face2Right)
			{	
				x = transform.localScale.x;
				transform.localScale+=new Vector3(-2*x,0,0);
				face2Right = false;
			}
		}
		
		if(BIRDCONTROLLERadv.right)
		{
			boosterVarControl.GetComponent<animateFlipAdv>().frames = boosterVarControl.GetComponent<animateFlipAdv>().idleRight;
			_bird.GetComponent<animateFlipAdv>().frames =_bird.GetComponent<animateFlipAdv>().flyRight;
			if(!face2Right)
			{		
				
				transform.localScale+=new Vector3(2*x,0,0);
				face2Right = true;
			}
		}
		
		
		if(BIRDCONTROLLERadv.button_pressed_left)
		 {
			// The limit is checked before the step, so the bird can pass it by one step: at 60
			// frames per second a step is 0.05 units, and with a limit of 20 a bird at 19.99 moves
			// to about 20.04.
			if(_bird.transform.position.x>-xaxisDash)
		_bird.transform.Translate(-3.0f*Time.deltaTime,0,0);
		}
		
		if(BIRDCONTROLLERadv.button_pressed_right)
		 {
			if(_bird.transform.position.x<xaxisDash)
				_bird.transform.Translate(3.0f*Time.deltaTime,0,0);
			
		}
		
		// With an orthographicSize of 5, any height of 2.5 or more is set back to 2.5.
		if(birdHeight>=(Camera.main.orthographicSize/2)) {
			
			_bird.transform.position=new Vector3(_bird.transform.position.x,Camera.main.orthographicSize/2,_bird.transform.position.z);
		}
		
	}
	
	

    IEnumerator BoneEffect(float _sec)
    {
        _boneEffect = (GameObject)Instantiate(_boneEffectParticle);
        _boneEffect.SetActive(true);
        _boneEffect.transform.position = _bird.transform.position;

        yield return new WaitForSeconds(_sec);
        Destroy(_boneEffect.gameObject);
    }
}
