using UnityEngine;

public class GeneralScript : MonoBehaviour {

	//variables that hold important game screen dimensions
	public static float top;
	public static float bottom;
	public static float left;
	public static float right;

	//variable to tell what game object can be built
	public static int BUILD;

	// Use this for initialization
	void Start () {

		//variables that hold important game screen dimensions
		top = Camera.main.orthographicSize;
		// Orthographic size is half the view height. With size 5 and aspect 16:9, right is about
		// 8.89.
		bottom = -top;
		right = top * Camera.main.aspect;
		left = -right;
	}
	
	// Update is called once per frame
	void Update () {

		//read user input on where they want to place the platform, wall, or ramp
		if (Input.GetKeyDown (KeyCode.F)) {
			// TileCollision reads these as E = 0 platform, F = 1 wall, R = 2 ramp.
			BUILD = 1;
		}
		
		if (Input.GetKeyDown (KeyCode.E)) {
			BUILD = 0;
		}
		
		if (Input.GetKeyDown (KeyCode.R)) {
			BUILD = 2;
		}
	}

	public int Build(){
		return BUILD; //return the intruction in which game ojbect we will build
	}
	

	public void PlaySound(AudioClip soundName){
		
		//make sure audio clips are not playing simaltaneously
		AudioSource audio = GetComponent<AudioSource>();

		// A clip already playing is not restarted; a different clip replaces it.
		if (!audio.isPlaying || audio.clip != soundName) {
			audio.clip = soundName;
			audio.Play ();}
		
	}}
