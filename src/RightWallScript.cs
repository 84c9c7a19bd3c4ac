using UnityEngine;

public class RightWallScript : MonoBehaviour {
	
	public Transform Brick;
	public Transform Quit;
	private float yvalue;
	public Vector3 BrickPlace;
	public float numBricks;
	
	// Use this for initialization
	void Start () {
		// Starts 3.5 units inside the right edge, at the bottom.
		BrickPlace = new Vector3(GeneralScript.right-3.50f, GeneralScript.bottom, 0);
		yvalue = 2.50f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	

	
}
