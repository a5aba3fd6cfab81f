/*
 * Shows the level-complete screen. It requests the LEVEL_COMPLETE ad and animates the background,
 * title, bar and four buttons in, with the buttons 0.2 s apart. It then advances
 * Status.currentlevel and the stored unlock count. Each frame a click is resolved by a raycast
 * against collider names, leading to the next mission, a retry through the Loading scene, the menu
 * or the more-games call. OnGUI redraws the four Status scores on every GUI pass.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelCompletPage : MonoBehaviour
{
	private int cLevelNum;
	public GameObject _LCBg,_downBar,_title,_homebtn,_moregames,_retryBtn,_nextBtn;
	public GUIStyle guiStyle;
	bool hidegui;
	Vector3 _menuPos = new Vector3(0.0f,0.0f,1f),_titlePos =new Vector3(0.3f,0.87f,5.0f), _charactorPos =new Vector3(0.65f,0.38f,6.0f),_scoreTextsPos = new Vector3(0.3f,0.44f,6.0f),_innerBgPos = new Vector3(0.28f,0.40f,5f),
	_homePos = new Vector3(0.29f,0.16f,6.0f),_nextBtnPos = new Vector3(0.61f,0.17f,6.0f),_morePos = new Vector3(0.385f,0.16f,6.0f),_retryPos = new Vector3(0.48f,0.16f,6.0f),
	_fbPos = new Vector3(0.09f,0.02f,6.0f),_achivePos = new Vector3(0.02f,0.00f,6.0f),_gplusPos = new Vector3(0.74f,-0.02f,6.0f),_lboardPos = new Vector3(0.32f,0.00f,6.0f),
	_greatjobPos = new Vector3(0.39f,0.31f,15.0f),_congratsPos = new Vector3(0.32f,0.7f,15.0f);

	void Start ()
	{	
        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		cLevelNum=1;
		// Each From call animates from the given value back to the object's placed state. Alpha 0
		// fades in, x 15 slides the title in, and x 0 scales the buttons up from zero width.
		iTween.FadeFrom(_LCBg.gameObject, iTween.Hash("alpha",0,"time",0.8f, "delay", 0.1,"easetype", "easeOutQuint"));
		iTween.MoveFrom(_title.gameObject, iTween.Hash("x",15,"time",0.5f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.FadeFrom(_downBar.gameObject, iTween.Hash("alpha",0,"time",1f, "delay",1,"easetype", "easeOutQuint"));
		iTween.ScaleFrom(_homebtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.2f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_retryBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.4f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_nextBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.6f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_moregames.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.8f, "easetype", "easeOutQuint"));
		print("level Number is : " + Status.currentlevel);
		// From here on, currentlevel is one past the finished level. Next uses it as is, and Retry
		// subtracts one. Finishing level 2 gives 3, so Next loads SchoolBusMission and Retry
		// sets "level2".
		Status.currentlevel++;
		if(Status.currentlevel > PlayerPrefs.GetInt (GameEnums.TotalUnlockedLevs)) {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedLevs, Status.currentlevel);
		}
		print("GameEnums.TotalUnlockedLevs : " + PlayerPrefs.GetInt (GameEnums.TotalUnlockedLevs));
	}
	
	void Update() 
	{
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 10000)) {
				if(hit.collider.gameObject.name == "Nextbtn") {
					// The chain below picks the next mission by the already advanced currentlevel,
					// so finishing level 5 gives 6 and TouristsMission. A value outside 1 to 8
					// matches no branch, and only the Loading request is made.
					Application.LoadLevel("Loading");
					if(Status.currentlevel == 1) {
						Application.LoadLevel("MilitaryTruckMission");
					} else if(Status.currentlevel == 2) {
						Application.LoadLevel("AmbulanceMission");
					} else if(Status.currentlevel == 3) {
						Application.LoadLevel("SchoolBusMission");
					} else if(Status.currentlevel == 4) {
						Application.LoadLevel("GirlSaveMission");
					} else if(Status.currentlevel == 5) {
						Application.LoadLevel("DoubleDeckerMission");
					} else if(Status.currentlevel == 6) {
						Application.LoadLevel("TouristsMission");
					} else if(Status.currentlevel == 7) {
						Application.LoadLevel("ResueHelicopterMission");
					} else if(Status.currentlevel == 8) {
						Application.LoadLevel("PoliceCarMission");
					}
				} 
				if(hit.collider.gameObject.name == "Retrybtn") {
					// The name is built before the decrement, so both use the finished level.
					// Finishing 5 leaves currentlevel 6; Retry sets "level5" and puts currentlevel
					// back to 5, and winning again advances it to 6 once more.
					Loading.levelName = "level" + (Status.currentlevel - 1);
					Status.currentlevel--;
					Application.LoadLevel("Loading");
				}
				if(hit.collider.gameObject.name == "Homebtn") {
					Application.LoadLevel("MenuPage");
				}
				if(hit.collider.gameObject.name == "Moregamesbtn") {
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}
	
	void animDone() {
		print("levelcomplet animation done and runaction" + Status.currentlevel);
	}

	void OnGUI(){  //zombie count, level score, total score, points score
		// The labels share x = Screen.width/2.05 (about 937 on a 1920-wide screen) and a 1000 by
		// 1000 box, so only the divisor on height sets each row.
		GUI.Label(new Rect(Screen.width/2.05f,Screen.height/2.78f,1000,1000),Status.zombieCount.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width/2.05f,Screen.height/2.2f,1000,1000),Status.levelScore.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width/2.05f,Screen.height/1.84f,1000,1000),Status.totalScore.ToString(), guiStyle);
		GUI.Label(new Rect(Screen.width/2.05f,Screen.height/1.565f,1000,1000),Status.pointsScore.ToString(), guiStyle);
	}

	IEnumerator wait() 
	{
		GUI.contentColor = Color.white;
		yield return new WaitForSeconds(5); 
		hidegui = true;
	}
}
