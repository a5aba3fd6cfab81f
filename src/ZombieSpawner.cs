using UnityEngine;

/// <summary>
/// Parent of the pipes: moves them left until a hit freezes it.
/// </summary>
public class ZombieSpawner : MonoBehaviour {

	public bool freeze = false;
	public GameObject _gquad;
	public float speed = 2;

	void Update(){
		if(freeze) return;
		foreach (Transform child in transform){
			child.Translate(-speed*Time.deltaTime, 0, 0);
		}
	}
}
