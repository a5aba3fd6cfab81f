/*
 * Shows a mission help screen: Start fades in the background, then scales the start button in from
 * zero width. A click whose ray hits an object named StartBtn stores levelNum and loads the
 * Loading scene.
 */
using UnityEngine;

public class SavingMission : MonoBehaviour {

    public GameObject _helpBg;
	public GameObject _startBtn;
    public int levelNum;
	
	
	// Use this for initialization
	void Start () {
		iTween.FadeFrom(_helpBg.gameObject,iTween.Hash("alpha",0,"time",0.8f,"delay",0.1,"easetype","easeOutQuint"));
        iTween.ScaleFrom(_startBtn.gameObject,iTween.Hash("x",0,"y",1,"z",1,"time",0.5,"delay",0.7f,"easetype","easeOutQuint"));						
	}	
	
	void Update () {		
        if (Input.GetMouseButtonDown(0)) {		   
           Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
           RaycastHit _rayCasthit;       
           // Only the nearest collider within 10000 units is checked, so the button needs a
           // collider that nothing covers.
           if (Physics.Raycast(_ray, out _rayCasthit, 10000)) {
              if (_rayCasthit.collider.gameObject.name =="StartBtn") {
               Loading.levelName="level"+levelNum;
               Status.currentlevel=levelNum;
               Application.LoadLevel("Loading");
              }
           }
       }
	}
	
}
