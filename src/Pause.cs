/*
 * Runs the pause overlay's buttons. Start finds five GUITexture objects by scene name and sizes
 * them from the screen width. Update passes the pointer to PausePageControls on every frame the
 * left button is held. Each button acts only while FPSInputController.Gamepause is set, so a
 * branch that clears the flag stops later frames of the same press from triggering again.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{	
	 GUITexture pHomeBtn,pMoregameBtn,pSoundBtn,pRestBtn,pCloseBtn;

	void  Start (){
		pHomeBtn=GameObject.Find("PHomeBtn").guiTexture;
		// Insets scale with screen width only; an 800-pixel-wide screen gives 100 by about 84
		// pixels.
		pHomeBtn.pixelInset=new Rect(0,0,Screen.width/8f,Screen.width/9.5f);

		pMoregameBtn=GameObject.Find("PMoreGameBtn").guiTexture;
		pMoregameBtn.pixelInset=new Rect(0,0,Screen.width/8f,Screen.width/9.5f);

		pSoundBtn=GameObject.Find("PSoundBtn").guiTexture;
		pSoundBtn.pixelInset=new Rect(0,0,Screen.width/8.5f,Screen.width/9.2f);

		pRestBtn=GameObject.Find("PRestBtn").guiTexture;
		pRestBtn.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/10);

		pCloseBtn=GameObject.Find("PCloseBtn").guiTexture;
		pCloseBtn.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/8);
	}

	void PausePageControls(Vector2 position){
	if(pCloseBtn.GetScreenRect().Contains(position)&& FPSInputController.Gamepause) {
			print("pause page ....."+Time.timeScale);
			print("pause page>>>.");
			// Restoring timeScale to 1 lets the game run again once the page is hidden.
			Time.timeScale=1;
			FPSInputController.Gamepause=false;			
			FPSInputController.pPage.gameObject.SetActive(false);
		}
	
			if(pHomeBtn.GetScreenRect().Contains(position)&& FPSInputController.Gamepause) {
				Time.timeScale=1;
				FPSInputController.Gamepause=false;	
				Application.LoadLevel("MenuPage");
		     }
		
           // Unlike the other buttons, this leaves Gamepause set and the page open, so it keeps
           // firing while the press is held.
           if(pMoregameBtn.GetScreenRect().Contains(position)&& FPSInputController.Gamepause) {
				Time.timeScale=1;
                print("more games pause.......");
			}
			if(pRestBtn.GetScreenRect().Contains(position)&&FPSInputController.Gamepause) {
				Time.timeScale=1;
				FPSInputController.Gamepause=false;
				// The name comes from Status.currentlevel, so level 3 gives "level3".
				Loading.levelName="level"+Status.currentlevel;
				Application.LoadLevel("Loading");
			}
		
	}

	void Update (){
		if(Input.GetMouseButton(0)) {
			PausePageControls(Input.mousePosition);
		}
	}
}
