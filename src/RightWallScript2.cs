/*
 * Builds a column of objects up the right edge of the screen, one slot per frame. Start fixes the
 * first slot at the bottom and the brick scale. Each Update places a brick while the shared
 * counter numBricks is below 100. When that counter lands on 5, 15, and so on up to 95, a Quit
 * object takes the next slot. Both kinds of object advance the same position and counter.
 */
using UnityEngine;

public class RightWallScript2 : MonoBehaviour {
	
	public Transform Brick;
	public Transform Quit;
	private float yvalue;
	public Vector3 BrickPlace;
	public float numBricks;
	private Vector3 brickScale;
	
	// Use this for initialization
	void Start () {

		//Clone wall objects to outlint left and right border of screen
		BrickPlace = new Vector3(GeneralScript.right-1f, GeneralScript.bottom, 0);
		yvalue = 2.50f;
		// Copies the prefab's scale with x divided by 4, so a brick 2 units wide comes out 0.5
		// wide. Only bricks get this scale; Quit objects keep their prefab scale.
		brickScale = new Vector3(Brick.transform.localScale.x/4, Brick.transform.localScale.y, Brick.transform.localScale.z);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//gradually build a wall on the right side of the screen
		if (numBricks < 100) {
			//build the wall out of bricks
			Instantiate (Brick, BrickPlace, transform.rotation).localScale = brickScale;
			// x is recomputed from GeneralScript.right each step, so only y advances, by 2.5 per
			// slot. Slot n sits at bottom + 2.5n.
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		//add in exit doors at every 10%
		if (numBricks == 5) {
			// Fires in the same frame as the brick that raises the count from 4 to 5, because
			// these checks run after the brick block. Quit takes slot 5 and the count jumps to 6.
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 15) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 25) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 35) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 45) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 55) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 65) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 75) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		if (numBricks == 85) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		// The ten checks leave 10 Quit objects and 90 bricks across the 100 slots.
		if (numBricks == 95) {
			Instantiate (Quit, BrickPlace, transform.rotation);
			BrickPlace = new Vector3 (GeneralScript.right - 1f, BrickPlace.y + yvalue, 0);
			numBricks++;
			print (numBricks);
			
		}
		
		
	}



}
