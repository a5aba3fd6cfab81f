using UnityEngine;

/// <summary>
/// A touch area of the screen: follows the touch that begins inside its rect until it ends. The
/// bool of each call says whether a held mouse button counts as that touch too.
/// </summary>
public class TouchScreenVal {

	Rect area;
	bool tracking = false;
	int finger;
	Vector2 start;
	Vector2 last;

	public TouchScreenVal(Rect area){
		this.area = area;
	}

	// offset of the touch from where it began: the move stick
	public Vector2 OnTouchDirection(bool mouse){
		return Follow(mouse, true);
	}

	// movement of the touch since the last frame: aiming
	public Vector2 OnDragDirection(bool mouse){
		return Follow(mouse, false);
	}

	Vector2 Follow(bool mouse, bool fromStart){
		bool held = false;
		Vector2 now = Vector2.zero;
		foreach (Touch aTouch in Input.touches){
			if(!tracking && aTouch.phase == TouchPhase.Began && area.Contains(aTouch.position)) {
				tracking = true;
				finger = aTouch.fingerId;
				start = last = aTouch.position;
			}
			if(tracking && aTouch.fingerId == finger) {
				held = aTouch.phase != TouchPhase.Ended && aTouch.phase != TouchPhase.Canceled;
				now = aTouch.position;
			}
		}
		if(mouse && !tracking && Input.GetMouseButtonDown(0) && area.Contains(Input.mousePosition)) {
			tracking = true;
			finger = -1;
			start = last = Input.mousePosition;
		}
		if(tracking && finger == -1) {
			if(!mouse) return Vector2.zero;
			held = Input.GetMouseButton(0);
			now = Input.mousePosition;
		}
		if(!held) {
			tracking = false;
			return Vector2.zero;
		}
		if(fromStart) return now - start;
		Vector2 moved = now - last;
		last = now;
		return moved;
	}
}
