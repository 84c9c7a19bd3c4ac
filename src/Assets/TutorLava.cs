/*
 * Starts the lava 50 units below GeneralScript.bottom, then raises it each frame.
 */
using UnityEngine;

public class TutorLava : MonoBehaviour {
	public float lavaspeed;
	
	void Start () {
		this.transform.position = new Vector3 (this.transform.position.x, GeneralScript.bottom - 50, this.transform.position.z);
	}

	// Update is called once per frame
	void Update () {
		// The step is per frame: lavaspeed 10 at 60 fps rises 3 units a second.
		this.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + lavaspeed / 200, this.transform.position.z);
	}
}
