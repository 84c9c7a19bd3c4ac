using UnityEngine;

public class CameraScript : MonoBehaviour {
	public Transform character;
	public float smoothTime = 1.0f;	//Time interval to adjust smoothly
	
	private float yVelocity;

	// Use this for initialization
	void Start () {
		// Centred on the character once, so the view starts on it rather than easing towards it.
		transform.position = new Vector3( character.transform.position.x,character.transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		float newY = Mathf.SmoothDamp (transform.position.y , character.position.y, ref yVelocity ,smoothTime);

		// Unlike in Start, x stays at 0; only y follows, eased over about smoothTime seconds, with
		// yVelocity carrying the damping from frame to frame.
		transform.position = new Vector3( 0 , newY , transform.position.z );
	}
}
