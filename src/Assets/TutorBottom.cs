/*
 * Lays one Brick per frame along GeneralScript.bottom, starting 43.7 units left of
 * GeneralScript.left and stepping 2.5 units right.
 */
using UnityEngine;

public class TutorBottom : MonoBehaviour {

    public Transform Brick;
    float xvalue;
    public Vector3 BrickPlace;
    public static float numBricks;

	// Use this for initialization
	void Start () {
        xvalue = 2.5f;
        numBricks = 0;
        BrickPlace = new Vector3 (GeneralScript.left - 43.7f, GeneralScript.bottom, 0);
	}
	
	// Update is called once per frame
	void Update () {
        // numBricks is static, so the cap of 50 is shared by every instance; 50 bricks span 122.5
        // units.
        if (numBricks < 50) {
            Instantiate (Brick, BrickPlace, transform.rotation);
            BrickPlace = new Vector3 (BrickPlace.x + xvalue, GeneralScript.bottom, 0);
            numBricks++;
            print (numBricks);
        }
	}
}
