using UnityEngine;

public class BottomWallScript : MonoBehaviour {

	public Transform Brick;
	private float xvalue;
	public Vector3 BrickPlace;
	/// <summary>
	/// Static, so all instances share one count; Start resets it to 0.
	/// </summary>
	public static float numBricks;

	// Use this for initialization
	void Start () {
		xvalue = 2.50f;
		numBricks = 0;
		BrickPlace = new Vector3(GeneralScript.left-43.7f, GeneralScript.bottom-1.50f,0); //start at bottom left corner 

	}

	
	// Update is called once per frame
	void Update () {
		
		// Adds one brick per frame until 50 exist, each 2.5 units right of the last.
		if (numBricks < 50) {
			Instantiate (Brick, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (BrickPlace.x + xvalue, GeneralScript.bottom - 1.5f, 0); // build wall along the bottom of the screen
			numBricks++;
			print (numBricks);
			
		}


		}
}
