using UnityEngine;

/// <summary>
/// Moves a CharacterController by hand: horizontal speed comes from input, vertical speed from
/// jumps and the gravity below.
/// </summary>
public class CharacterScript : MonoBehaviour {
	
	// Character related
	private Vector3 velocity = Vector3.zero;
	private float gravity = 30.0f;
	private float incrSpeed = 0.5f;
	public float jumpSpeed = 15.0f;
	
	
	//Animation related
	public Animator anim; 
	CharacterController controller ;
	
	bool currentlyJumping ; 
	/// <summary>
	/// Static, so every instance shares this direction and it persists across scene loads.
	/// </summary>
	public static bool moveRight = true;

	void Start () {
		//Animation Set-up	
		anim = GetComponent<Animator>();
		controller = GetComponent<CharacterController>();
		
		currentlyJumping = false;
	}
	
	
	void Update() {

		// IF character is on the ground
		if(controller.isGrounded) {
			// Rebuilt every grounded frame, so vertical speed left over from the fall is dropped.
			velocity = new Vector3(Input.GetAxis("Horizontal") * incrSpeed , 0 , 0 );
			if (Input.GetAxis("Jump") > 0 || Input.GetAxis("Jump2") > 0) {
				velocity.y = jumpSpeed ;
				anim.SetBool("Jump", true);
				currentlyJumping = true;
			}
			else if (currentlyJumping) {
				anim.SetBool("Jump", false);
				currentlyJumping = false;
			}
		}
		//IF character is in the air
		else if (Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.A)) {
			// In the air, a held key nudges the speed. Once the speed reaches the pressed
			// direction's sign, it is replaced by input times incrSpeed, keeping y.
			velocity.x -= 0.05f;
			if(velocity.x <= 0) {
				velocity = new Vector3 (Input.GetAxis ("Horizontal") * incrSpeed, velocity.y, 0);
			}
		} else if (Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.D)) {
			velocity.x += 0.02f;
			if (velocity.x >= 0) {
				velocity = new Vector3 (Input.GetAxis ("Horizontal") * incrSpeed, velocity.y, 0);
			}
		}
		
		// Checking to see if character is moving left or right
		if (velocity.x > 0) {
			// Holding one direction adds 0.02 per frame. Reversing or stopping resets incrSpeed to
			// 1.
			if (moveRight) {
				incrSpeed += 0.02f;
			}
			else {
				incrSpeed = 1f;
			}
			moveRight = true;
		}
		else if (velocity.x < 0)
		{
			if (moveRight) {
				incrSpeed = 1f;
			}
			else {
				incrSpeed += 0.02f;
			}
			moveRight = false;
		}
		else {
			incrSpeed = 1f;
		}
		
		// Gravity is applied after the jump, so on the jump frame y is 15 - 30*dt.
		velocity.y -= gravity * Time.deltaTime ;
		
		controller.Move(velocity * Time.deltaTime) ;

		
		anim.SetFloat("Speed", velocity.x);
	}

	//When character gets hit on right side
	public void gethitright () {
		GetComponent<Rigidbody> ().AddForce (0, 300, 0);	
	}
	//When character gets hit on left side
	public void gethitleft () {
		GetComponent<Rigidbody> ().AddForce (0, -300, 0);	
	}
}
