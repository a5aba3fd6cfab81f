using UnityEngine;

/// <summary>
/// The sniper's gun, beside FPSInputController on the player: shooting, zoom, reload and gun change.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public GameObject[] guns;
	public int clipSize = 5;
	public int bullets = 5;
	public int spareBullets = 20;
	public float damage = 50;
	public int killScore = 100;
	public float normalView = 60;
	public float zoomView = 20;
	int currentGun = 0;
	bool zoomed = false;

	public void Shoot(){
		if(bullets <= 0) {
			print("clip empty");
			return;
		}
		bullets--;
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(Screen.width/2f, Screen.height/2f, 0));
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 10000) && hit.collider.GetComponent<DummyTarget>() != null) {
			DummyTarget.health -= damage;
			print("zombie hit, health " + DummyTarget.health);
			if(DummyTarget.health <= 0) {
				Destroy(hit.collider.gameObject);
				Status.zombieCount++;
				Status.levelScore += killScore;
				Status.totalScore += killScore;
				DummyTarget.health = 100;
				print("zombie killed : " + Status.zombieCount);
			}
		}
	}

	public void Reload(){
		int taken = clipSize - bullets;
		if(taken > spareBullets) taken = spareBullets;
		bullets += taken;
		spareBullets -= taken;
	}

	public void Zoom(){
		zoomed = !zoomed;
		Camera.main.fieldOfView = zoomed ? zoomView : normalView;
	}

	public void SwitchGun(){
		currentGun = (currentGun + 1) % guns.Length;
		for(int i = 0; i < guns.Length; i++) {
			guns[i].SetActive(i == currentGun);
		}
	}
}
