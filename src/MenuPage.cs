/*
 * Runs the main menu. On start it requests the MENU ad, counts the visit, animates the background,
 * side panel, title, bar and four buttons in, and makes sure an unlock count exists. Each frame a
 * click is raycast from the main camera, and the hit collider's name picks the level select,
 * settings or store scene, or the more-games call.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour
{
	public GameObject _menuBg,_title,_bulletBg,_downBar,_playBtn,_settingBtn,_storeBtn,_moregamesBtn;
	Vector3 _titlePos = new Vector3(0.2f,0.58f,2f),_titlePos1 = new Vector3(0.215f,0.53f,3f),_playPos =new Vector3(0.4f,0.14f,5f),_googlepos =new Vector3(0.07f,0.06f,6f),bgBloodPos=new Vector3(0.0f,0.0f,1f),
	_lBoardpos = new Vector3(0.31f,0.04f,6.0f),_achivementspos = new Vector3(0.033f,0.04f,5.0f),_fbPos = new Vector3(0.094f,0.05f,4.0f),_settingsPos = new Vector3(0.82f,0.36f,4.0f),
	_Storepos = new Vector3(0.81f,0.23f,5.0f),_mGamesPos = new Vector3(0.82f,0.10f,5.0f);
	/// <summary>
	/// Static, so it keeps counting across scene loads for as long as the app runs; each Start adds
	/// one.
	/// </summary>
	public static int showedtimes=0;

	void Awake (){
	}

	void Start ()
	{
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		showedtimes++;
		iTween.FadeFrom(_menuBg.gameObject, iTween.Hash("alpha",0,"time",0.8f, "delay", 0.1,"easetype", "easeOutQuint"));
		// The side panel slides in from x -15 while the title comes from x 15, both after 0.5 s.
		iTween.MoveFrom(_bulletBg.gameObject, iTween.Hash("x",-15,"time",0.5f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.MoveFrom(_title.gameObject, iTween.Hash("x",15,"time",0.5f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.FadeFrom(_downBar.gameObject, iTween.Hash("alpha",0,"time",1f, "delay",1,"easetype", "easeOutQuint"));
		iTween.ScaleFrom(_storeBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.2f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_settingBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.4f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_playBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.6f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_moregamesBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.8f, "easetype", "easeOutQuint"));
		// Seeds level 1 as unlocked on first run, so pages that compare against this key start
		// from 1 rather than the missing-key default of 0.
		if(!PlayerPrefs.HasKey (GameEnums.TotalUnlockedLevs)) {
			PlayerPrefs.SetInt (GameEnums.TotalUnlockedLevs, 1);
		}
	}
	
	void Update() {
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 10000)) {
				if(hit.collider.gameObject.name == "playbtn") {
					Application.LoadLevel("SelectLevelPage");
				} 
				if(hit.collider.gameObject.name == "settingbtn") {
					Application.LoadLevel("SettingPage");
				}
				if(hit.collider.gameObject.name == "storebtn") {
					Application.LoadLevel("StorePage");
				}
				if(hit.collider.gameObject.name == "moregamesbtn") {
					print("moregames........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}

}
