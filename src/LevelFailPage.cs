/*
 * Shows the level-failed screen. It requests the LEVEL_FAIL ad, animates its panels and three
 * buttons in, and routes clicks found by raycast to a retry, the menu or the more-games call.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour
{
	public GameObject _LFBg,_downBar,_title,_homeBtn,_retryBtn,_moregames;
	bool levelFailBool;
	void Start ()
	{
	    PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		iTween.FadeFrom(_LFBg.gameObject, iTween.Hash("alpha",0,"time",0.8f, "delay", 0.1,"easetype", "easeOutQuint"));
		iTween.MoveFrom(_title.gameObject, iTween.Hash("x",15,"time",0.5f,"delay",0.5,"easetype","easeOutQuint"));
		iTween.FadeFrom(_downBar.gameObject, iTween.Hash("alpha",0,"time",1f, "delay",1,"easetype", "easeOutQuint"));
		iTween.ScaleFrom(_homeBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.2f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_retryBtn.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.4f, "easetype", "easeOutQuint"));
		iTween.ScaleFrom(_moregames.gameObject, iTween.Hash("x",0, "y",1, "z",1, "time",0.5, "delay",1.6f, "easetype", "easeOutQuint"));
	}

	void Update() 
	{
		if(Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 10000)) {
				if(hit.collider.gameObject.name == "Retrybtn") {
					// currentlevel is not advanced on failure, so the retry reloads the same
					// level, for example "level4" after failing level 4. The flag is set and
					// cleared within the same click.
					levelFailBool = true;
				} 
				if(levelFailBool) {
					levelFailBool = false;
					Loading.levelName = "level" + Status.currentlevel;
					Application.LoadLevel("Loading");
				}
				// Name matching is exact and case-sensitive, so these colliders must be named in
				// lower case here.
				if(hit.collider.gameObject.name == "homebtn") {
					Application.LoadLevel("MenuPage");
				}
				if(hit.collider.gameObject.name == "moregamesbtn") {
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
			}
		}
	}
}
