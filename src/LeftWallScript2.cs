using UnityEngine;

public class LeftWallScript2 : MonoBehaviour {
	
	public Transform Brick;
	private float yvalue;
	public Vector3 BrickPlace;
	/// <summary>
	/// Static, so it is shared by every instance and reset to 0 in each Start.
	/// </summary>
	public static float numBricks;
	public static float numBricks2;
	
	
	// Use this for initialization
	void Start () {
		
		//Clone wall objects to outlint left and right border of screen
		yvalue = 2.50f;
		numBricks = 0;
		BrickPlace = new Vector3(GeneralScript.left+1f, GeneralScript.bottom, 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Adds one brick per frame, each 2.5 units higher, so the 100th sits 247.5 units above the
		// bottom.
		if (numBricks < 100) {
			Instantiate (Brick, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.left + 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);  //used to see this class is concerned with again
		}
		
		
	}
	
}
