using UnityEngine;
using System.Collections;

public class BIRDCONTROLLER : MonoBehaviour {
	
	 float BirdSpeed = 4;
	public static bool fly = false;
    private float birdHeight;
    float xaxis, xaxisDash;
    public static bool button_pressed_left = false;
    public static bool button_pressed_right = false;
    public static bool left = false;
    public static bool right = false;
    bool face2Right = true;
    public float width;
    public float height;
    public float pageResX;
	public static float x;
	int audioCounter=0;
	
	public static GameObject boosterVarControl;
	public static bool r=false;
    public GameObject _boneEffectParticle;
    GameObject _boneEffect;
    GameObject _bird;
    GameObject _controlRef;
    public int digitValue;

    // Use this for initialization
    void Start () {
        _bird = gameObject;

        // Needs mainHandler.bird to be assigned before this Start runs; it switches physics on for
        // that bird.
        mainHandler.bird.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        _controlRef = gameObject;
        pageResX = Screen.width;
        _bird.GetComponent<animateFlip>().frames = _bird.GetComponent<animateFlip>().idleLeft;
        boosterVarControl = GameObject.FindGameObjectWithTag("Player");
        guiControl.buttonwidth = 0;
	}
	// Update is called once per frame
	void Update () 
    {

		height=Screen.height;
		
        pageResX = Screen.width;
		
		float depth = (this.gameObject.transform.position - Camera.main.transform.position).z;
        // The limit is the bird's depth from the camera times guiControl.zval. If zval is still
        // 0, xaxisDash is 0 and the bird can't move sideways from the centre.
		
		xaxis = depth * guiControl.zval;
		
		xaxisDash = depth * guiControl.zval;
		 // Flight needs both fly and birdBool, unlike the adv version; every frame it forces
		 // upward velocity BirdSpeed with gravity on.
		 if (BIRDCONTROLLER.fly == true && mainHandler.birdBool == true)
		{			
			// audioCounter makes the audio source turn on just once, the first frame that flying is
			// allowed, and it is never turned off here.
			if(audioCounter==0)
			{
				audioCounter=audioCounter+1;
				GetComponent<AudioSource>().enabled=true;
			}			
			
			
			
            GetComponent<Rigidbody>().useGravity = true;
			
		

			GetComponent<Rigidbody>().velocity = new Vector3(0, BirdSpeed, 0);
		}
        else if (mainHandler.birdBool == true)
		{		
		
		
            GetComponent<Rigidbody>().useGravity = false;
		
			_bird.GetComponent<animateFlip>().frame = 0;
		}
		
		
		birdHeight=_bird.transform.position.y;
		
		if(BIRDCONTROLLER.left)
		{
			boosterVarControl.GetComponent<animateFlip>().frames = boosterVarControl.GetComponent<animateFlip>().idleLeft;
			_bird.GetComponent<animateFlip>().frames = _bird.GetComponent<animateFlip>().flyLeft;
			if(face2Right)
			{	
				x = transform.localScale.x;
				// Adding -2x mirrors scale.x; because x is a static shared with
				// BIRDCONTROLLERadv, the right turn restores the value stored most recently by
				// either class.
				transform.localScale+=new Vector3(-2*x,0,0);
				face2Right = false;
			}
		}
		
		if(BIRDCONTROLLER.right)
		{
			
			boosterVarControl.GetComponent<animateFlip>().frames = boosterVarControl.GetComponent<animateFlip>().idleRight;
			_bird.GetComponent<animateFlip>().frames = _bird.GetComponent<animateFlip>().flyRight;
			if(!face2Right)
			{		
				
				transform.localScale+=new Vector3(2*x,0,0);
				face2Right = true;
			}
		}
		
		
		
		// Moves 3 units per second while the position is still inside ±xaxisDash.
		if(BIRDCONTROLLER.button_pressed_left)
		 {
			if(_bird.transform.position.x>-xaxisDash)
			
		_bird.transform.Translate(-3.0f*Time.deltaTime,0,0);
		
		}
		
		if(BIRDCONTROLLER.button_pressed_right)
		 {
			if(_bird.transform.position.x<xaxisDash)
				_bird.transform.Translate(3.0f*Time.deltaTime,0,0);
			
		}
		
		// The bird is clamped to half of the camera's orthographic size.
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
