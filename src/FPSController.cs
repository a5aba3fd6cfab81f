using UnityEngine;

/// <summary>
/// The player's motor: FPSInputController hands it the aim drag, the move direction and the jump
/// button every frame.
/// </summary>
public class FPSController : MonoBehaviour {

	public float speed = 3;
	public float turnSpeed = 0.2f;
	public float jumpSpeed = 5;
	public float gravity = 9.81f;
	public float yaw;
	public float pitch;
	float groundY;
	float verticalSpeed;
	bool grounded = true;

	void Start(){
		groundY = transform.position.y;
	}

	public void Aim(Vector2 drag){
		yaw += drag.x * turnSpeed;
		pitch -= drag.y * turnSpeed;
	}

	public void Move(Vector3 direction){
		transform.position += direction.normalized * (speed * Time.deltaTime);
	}

	public void Jump(bool jump){
		if(jump && grounded) {
			grounded = false;
			verticalSpeed = jumpSpeed;
		}
	}

	void Update(){
		if(grounded) return;
		verticalSpeed -= gravity * Time.deltaTime;
		transform.Translate(0, verticalSpeed * Time.deltaTime, 0);
		if(transform.position.y <= groundY) {
			transform.position = new Vector3(transform.position.x, groundY, transform.position.z);
			grounded = true;
		}
	}
}
