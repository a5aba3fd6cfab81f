/*
 * A results screen. On start it fades and slides its panels in on a staggered schedule. It then
 * advances Status.currentlevel and raises the stored unlock count when needed. Each frame it
 * routes clicks on the home and more-games buttons, and it redraws four Status scores as labels.
 */
using System.Collections;
using UnityEngine;

public class GameWin: MonoBehaviour
{
	private int cLevelNum;
	public GameObject _GWBg,_downBar,_title,_homebtn,_moregames;
	public GUIStyle guiStyle;
	bool hidegui;
	
	void Start ()
	{
		cLevelNum=1;
		iTween.FadeFrom(_GWBg.gameObject, iTween.Hash("alpha",0,"time",0.8f, "delay", 0.1,"easetype", "easeOutQuint"));
		iTween.MoveFrom(_title.gameObject, iTween.Hash("x",15,"time",0.5f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.FadeFrom(_downBar.gameObject, iTween.Hash("alpha",0,"time",1f, "delay",1,"easetype", "easeOutQuint"));
		iTween.ScaleFrom(_homebtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.2f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_moregames.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.8f, "easetype", "easeOutQuint"));
		print("level Number is : " + Status.currentlevel);
		// Advancing first and comparing after means the unlock count only grows. Finishing level 3
		// makes currentlevel 4, which replaces a stored 3 but leaves a stored 6 alone.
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
			// Casts from the main camera through the click point up to 10000 units; buttons are
			// told apart by the name of the hit collider's GameObject.
			if(Physics.Raycast (ray, out hit, 10000)) {
				if(hit.collider.gameObject.name == "Homebtn") {
					Application.LoadLevel("MenuPage");
				}
				if(hit.collider.gameObject.name == "Moregamesbtn") {
					print("moregames........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}
	
	void animDone() {
		print("levelcomplet animation done and runaction" + Status.currentlevel);
	}

	void OnGUI(){  //zombie count, level score, total score, points score
		// The labels share x = Screen.width/2.05 and step down through the height divisors. At
		// 1080 pixels tall the rows sit at about 388, 491, 587 and 690.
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
