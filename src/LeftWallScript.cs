using UnityEngine;

public class LeftWallScript : MonoBehaviour {
	
	public Transform Brick;
	private float yvalue;
	public Vector3 BrickPlace;
	public static float numBricks;
	public static float numBricks2;
	
	
	// Use this for initialization
	void Start () {
		yvalue = 2.50f;
		// Starts 3.5 units inside the left edge, at the bottom of the screen.
		BrickPlace = new Vector3(GeneralScript.left+3.5f, GeneralScript.bottom, 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	

	
	
	
}
