/*
 * Plays a staggered intro for the settings screen and handles clicks on its buttons. Start tweens
 * each piece from a starting state back to its scene value: the background fades in from alpha 0,
 * the title slides in from x=15, the bottom bar fades in, then the home, sound and more-games
 * buttons widen from zero scale.x at 1.2, 1.4 and 1.6 seconds.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour
{
    public GameObject _settingBg, _title, _downBar, _homebtn, _soundBtn, _moregamesBtn;
    Vector3 _menuPos = new Vector3(0, 0,1), _titlePos = new Vector3(0.37f, 0.8f, 1);
    Vector3 _noAdsPos = new Vector3(0.27f, 0.22f, 6), _uLockPos = new Vector3(0.495f, 0.22f, 6);
    Vector3 _noAdsBuyPos = new Vector3(0.3f, 0.16f, 7), _uLockBuyPos = new Vector3(0.522f, 0.16f, 7);
    Vector3 _homePos = new Vector3(0.76f, 0.78f, 4),_soundPos=new Vector3(0.65f, 0.78f, 4),_morePos=new Vector3(0.86f, 0.78f, 4),_backPos = new Vector3(0, 0.82f, 4);
	// Use this for initialization
	void Start()
    {
		iTween.FadeFrom(_settingBg.gameObject,iTween.Hash("alpha", 0,"time",0.8f,"delay",0.1,	"easetype", "easeOutQuint"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("x", 15,"time",0.5f,"delay",0.5,	"easetype", "easeOutQuint"));
		iTween.FadeFrom(_downBar.gameObject,iTween.Hash("alpha", 0,"time",1.0f,"delay",1,	"easetype", "easeOutQuint"));
		iTween.ScaleFrom(_homebtn.gameObject,iTween.Hash( "x",0,"y",1,"z",1,"time",0.5, "delay",1.2f,"easetype", "easeOutQuint"));
         iTween.ScaleFrom(_soundBtn.gameObject, iTween.Hash("x", 0, "y", 1, "z", 1, "time", 0.5, "delay", 1.4f, "easetype", "easeOutQuint"));
         iTween.ScaleFrom(_moregamesBtn.gameObject, iTween.Hash("x", 0, "y", 1, "z", 1, "time", 0.5, "delay", 1.6f, "easetype", "easeOutQuint"));

    }
    

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Each left click casts a ray from the main camera through the pointer for up to 10000
            // units and acts on the exact name of the first collider hit; other names do nothing.
            if (Physics.Raycast(ray, out hit, 10000))
            {
                if (hit.collider.gameObject.name == "homebtn")
                {
                    Application.LoadLevel("MenuPage");
                }
                if(hit.collider.gameObject.name=="moregamesbtn")
                {
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                }
            }
        }

    }
}
