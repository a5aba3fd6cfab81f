using UnityEngine;

/// <summary>
/// The bird's flip-book: steps through frames at a steady rate and shows the current one.
/// </summary>
public class animateFlip : MonoBehaviour {

	public Texture2D[] frames;
	public Texture2D[] idleLeft;
	public Texture2D[] idleRight;
	public Texture2D[] flyLeft;
	public Texture2D[] flyRight;
	public int frame = 0;
	public float framesPerSecond = 10;
	float timer = 0;

	void Update(){
		if(frames == null || frames.Length == 0) return;
		timer += Time.deltaTime;
		if(timer >= 1/framesPerSecond) {
			timer = 0;
			frame = (frame + 1) % frames.Length;
		}
		GetComponent<Renderer>().material.mainTexture = frames[frame % frames.Length];
	}
}
