using UnityEngine;
using System.Collections;

/// <summary>
/// RequireComponent keeps an FPSController on this object, so the GetComponent call in Awake can
/// find it.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour {


	private GunHanddle gunHanddle;					// gunHanddle
	private FPSController FPSmotor;					// using for calling CharacterMotor class
	
	//control stick scripts
	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
		private TouchScreenVal touchZoom;

	//control btns images
	private Texture2D tt1;
							// score
	public int score;

	 private GUITexture shootingBtn;					// shootingBtn 
	 private GUITexture zommingBtn;					// zommingBtn
	 private GUITexture pausePageBtn;					// pausePageBtn 
	 private GUITexture bulletReloadBtn;				// bulletReloadBtn 
	 private GUITexture gunChangeBtn;					// gunChangeBtn 
	public GUITexture healthBar;						// healthBar 
	private GUITexture healthSymbol;					//healthSymbol 

	private GUITexture pausePageBg;
	private	GUITexture PHomeBtn;						//pause page home button 
	private	GUITexture pMoregameBtn;					//pause page more games button 
	private	GUITexture pRestBtn;						//pause page restart button 
	private	GUITexture pCloseBtn;						//pause page resume button 

	private bool pausePageBool;
	
	//for pause page 
	private Vector3 _pPagePos = new Vector3(0.0f, 0.0f, 10.0f);

	/// <summary>
	/// Gamepause is static and outlives a scene load, so every path that leaves the pause page sets
	/// it back to false.
	/// </summary>
	public static bool Gamepause;
	public static GameObject pPage = null;				// pause page 

	public static FPSInputController mee ;

	//score txt
	public GUIStyle guiStyle;
	//Static var
	public static Texture2D HealthBar;
	public Texture2D health;
	public Vector2  valueSize;
	public Vector2 valuePos;
	
	

		private bool hidegui;


	/// <summary>
	/// All sizes are fractions of Screen.width so buttons scale with the display; at 1200 px wide
	/// the shooting button is 100 by 100.
	/// </summary>
	void Start() {

				mee = this ;

		pPage = GameObject.Find("PausePage");						//pause page 
				pausePageBg = GameObject.Find("PausePageBg").guiTexture;

		pausePageBg.pixelInset = new Rect(0,0,Screen.width/2f,Screen.width/2f);
			PHomeBtn =  GameObject.Find("PHomeBtn").guiTexture;
				PHomeBtn.pixelInset = new Rect(0,0, Screen.width/8f,Screen.width/25f);
		
			pMoregameBtn= GameObject.Find("PMoreGameBtn").guiTexture;			
		    pMoregameBtn.pixelInset = new Rect(0,0,Screen.width/8f,Screen.width/20f);

				pRestBtn =  GameObject.Find("PRestBtn").guiTexture;
				pRestBtn.pixelInset = new Rect(0,0, Screen.width/8,Screen.width/20);
	
			pCloseBtn =  GameObject.Find("PCloseBtn").guiTexture;
				pCloseBtn.pixelInset = new Rect(0,0, Screen.width/8,Screen.width/8); 

				// The pause page is hidden only after it and its buttons are cached, because
				// GameObject.Find does not return inactive objects.
				pPage.gameObject.SetActive(false);
						
		shootingBtn = GameObject.Find("ShootingBtn").guiTexture;
			shootingBtn.pixelInset = new Rect(0,0, Screen.width/12,Screen.width/12);
			
		zommingBtn = GameObject.Find("ZommingBtn").guiTexture;										
			zommingBtn.pixelInset = new Rect(0,0, Screen.width/12,Screen.width/12);
		
		pausePageBtn = GameObject.Find("PausePageBtn").guiTexture;				
			pausePageBtn.pixelInset = new Rect(0,0, Screen.width/15,Screen.width/15);  
 
		bulletReloadBtn = GameObject.Find("BulletReloadBtn").guiTexture;				
			bulletReloadBtn.pixelInset = new Rect(0,0, Screen.width/17,Screen.width/17);  
		
		gunChangeBtn = GameObject.Find("GunChangeBtn").guiTexture;					
			gunChangeBtn.pixelInset = new Rect(0,0, Screen.width/15,Screen.width/15);  
		
		healthBar = GameObject.Find("HealthBar").guiTexture;						//health bar 
			healthBar.pixelInset = new Rect(0,0, Screen.width/3.5f,Screen.width/17);  
		
		healthSymbol = GameObject.Find("HealthSymbol").guiTexture;					//health symbol 
			healthSymbol.pixelInset = new Rect(0,Screen.height/50, Screen.width/10, Screen.width/11); 

		Application.targetFrameRate = 60 ;
		// Initializing movement controller  
		 touchMove = new TouchScreenVal( new Rect(0,0, Screen.width/2, Screen.height));			// rect covering the left half of the screen
	
	}


	/// <summary>
	/// Awake runs before Start and Update, so the motor and gun references are ready before the
	/// first frame.
	/// </summary>
	void Awake() {
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent <GunHanddle>();
	}


	void Update(){

		Input.multiTouchEnabled= true;

		 // Pause-page buttons are checked only here, through the left mouse button, so they still
		 // respond while Gamepause blocks the touch buttons below.
		 if(Input.GetMouseButtonDown(0)){
			PausePageControls(Input.mousePosition);
		}

		if(!Gamepause) {

				foreach (Touch aTouch in Input.touches){
					for(int i = 0; i < Input.touchCount; i++){
						
					// A button acts only in a touch's first frame, so holding a finger on it does
					// not repeat the action, and each touch is checked once, at its own index.
					if(aTouch.phase == TouchPhase.Began && Input.GetTouch(i).fingerId == aTouch.fingerId){
							
					Rect shootingbtn = shootingBtn.GetScreenRect();
							if(shootingbtn.Contains(Input.GetTouch(i).position))  {
							gunHanddle.Shoot();			// calling character sniper to fire

						}
							
							Rect zommingbtn= zommingBtn.GetScreenRect();
							if(zommingbtn.Contains(Input.GetTouch(i).position))  {
							gunHanddle.Zoom();			// calling character sniper for zoom

						}
							
							Rect bulletreloadbtn = bulletReloadBtn.GetScreenRect();
							if(bulletreloadbtn.Contains(Input.GetTouch(i).position))  {
							gunHanddle.Reload();		// calling character sniper for reload bullets
						}
							
							Rect gunchangebtn = gunChangeBtn.GetScreenRect();
							if(gunchangebtn.Contains(Input.GetTouch(i).position))  {
							gunHanddle.SwitchGun();					// calling character sniper for changing weapon
						}
					}
				}
			}
				var aimDir =  touchMove.OnDragDirection(true);
				FPSmotor.Aim(aimDir);						// calling aim funcion from character motor for rotation

				var moveDir =  touchMove.OnTouchDirection(false);
				FPSmotor.Move(new Vector3(moveDir.x, 0.0f, moveDir.y));			// calling charcter motor for moving character
				FPSmotor.Jump(Input.GetButton ("Jump"));

			// The bar's width in pixels equals DummyTarget.health, so a health of 80 draws an 80
			// by 25 bar.
			healthBar.pixelInset = new Rect(healthBar.transform.position.x, healthBar.transform.position.y, DummyTarget.health, 25 );

		}
	}
	
	


	void PausePageControls(Vector2 position){  													// for computer	

			print("pause button clicked..111");
			Rect btnRect = pausePageBtn.GetScreenRect();
			// The page must be closed, so a second click does not pause again.
			if(btnRect.Contains(position) && !pPage.activeInHierarchy){				// pause page
				
				pausePageBool=true;
				// A timeScale of 0 freezes physics and time-based waits until it is set back to 1.
				Time.timeScale=0;
				Gamepause = true;
				pPage.gameObject.SetActive(true);
				print("pause button clicked..");
			}


			Rect btnRectClose = pCloseBtn.GetScreenRect();
			if(btnRectClose.Contains(position)&& pausePageBool && pPage.activeInHierarchy){			//for close button in the pause page

					print("close button");
					Time.timeScale=1;
					Gamepause=false;
					pausePageBool=false;
					pPage.gameObject.SetActive(false);

			}

				//home button 
				Rect btnRectHome = PHomeBtn.GetScreenRect();
					if(btnRectHome.Contains(position)&& pPage.activeInHierarchy){
				
					    	print("home button");
					       	// Time must run again before the scene changes, or the next scene
					       	// starts frozen.
					       	Time.timeScale=1;
					       	Gamepause = false;
							pausePageBool =false ;
						    Application.LoadLevel("MenuPage");
				}

					Rect btnRectMg = pMoregameBtn.GetScreenRect();
					if(btnRectMg.Contains(position) && pausePageBool && pPage.activeInHierarchy){	//for showing more games 
								
						print("pause mg button");
					             		PromiseAdsManager.Instance.ShowMoreGamesNew();			 
						 } 

					Rect btnRectRest = pRestBtn.GetScreenRect();
						if(btnRectRest.Contains(position) && pausePageBool && pPage.activeInHierarchy){	//for playing same level again 	
					
						print("Reset button");
								Time.timeScale=1;
								pausePageBool =false ;
						     	Gamepause = false;
						// The Loading scene reads this name, so it is set before loading; level 3
						// gives "level3".
						Loading.levelName = "level"+Status.currentlevel;
						 Application.LoadLevel("Loading");
				 
						}
		
	}


	void OnGUI(){

		GUI.Label(new Rect(Screen.width/1.25f, Screen.height/50f, 1000 ,1000),Status.levelScore.ToString(),guiStyle );
		GUI.Label(new Rect(Screen.width/1.4f, Screen.height/50f, 1000 ,1000),"Score :",guiStyle );
	}


	IEnumerator wait(){
	GUI.contentColor = Color.white;			// changing gui color to white
		yield return new WaitForSeconds(5);
		hidegui = true;
	}

}
