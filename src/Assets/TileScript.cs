using UnityEngine;

/// <summary>
/// Builds an 8x8 grid one cell per frame. row counts across x and column counts up y.
/// </summary>
public class TileScript : MonoBehaviour {
	// Use this for initialization

    public Transform Tile, platform, Wall, Ramp, NPCR, NPCL, NPCR2, NPCL2, NPCR3, NPCL3;
    public Vector3 TilePos;
    public static Vector3 PlatPos;
    int row, column, amountTiles, amountNpcsL, amountNpcsR, RanNum1, RanNum2, RanNum3, RanNum4, RanNumObstacle, keepCountL, keepCountR;
    public static Vector3 TScale;
	float height, width, xScaleT, yScaleT;
    static Vector3 PScale;
    float xScaleP, yScaleP;
    static Vector3 WScale;
    float xScaleW, yScaleW;
    static Vector3 RScale;
    float xScaleR, yScaleR;
    public static Quaternion RampR;
	Vector3 startingPoint;

    void Start () {
        //Camera Scale for viewport
		Camera cam = Camera.main;
		height = 2f * cam.orthographicSize;
		width = height * cam.aspect;

        //Variables initalized
        row = 0;
        column = 0;
        amountTiles = 8;
        amountNpcsL = 2;
        amountNpcsR = 2;
        keepCountL = 0;
        keepCountR = 0;
        // The int Range excludes its max, so these are 1..7.
        RanNum1 = Random.Range(1,amountTiles);
        RanNum2 = Random.Range(1,amountTiles);
        RanNum3 = Random.Range(1,amountTiles);
        RanNum4 = Random.Range(1,amountTiles);

        //Scales
        xScaleT = width/amountTiles;
		yScaleT = height/amountTiles;
		TScale = new Vector3 (xScaleT, yScaleT, 1f);
        xScaleP = width/amountTiles;
        yScaleP = height/amountTiles/amountTiles;
        PScale = new Vector3 (xScaleP, yScaleP, 1f);
        xScaleW = width/amountTiles/amountTiles;
        yScaleW = height/amountTiles;
        WScale = new Vector3 (yScaleP, yScaleW, 1f);
        xScaleR = width/amountTiles/amountTiles;
        yScaleR = Mathf.Sqrt(Tile.transform.localScale.x) + Mathf.Sqrt(Tile.transform.localScale.y) + 1.6f;
        RScale = new Vector3 (yScaleP, yScaleR, 1f);

        //Set tile scales
        Tile.transform.localScale = new Vector3 (xScaleT, yScaleT, 1f);

        //Starting point for tile spawn
		TilePos = new Vector3(GeneralScript.left + Tile.transform.localScale.x/2, GeneralScript.bottom + Tile.transform.localScale.y/2, 1);
        // Kept so each new column can return x to the left edge.
        startingPoint = TilePos;

        //Set rest scales
        platform.transform.localScale = PScale;
        Wall.transform.localScale = WScale;
        Ramp.transform.localScale = RScale;

        //Store the rotation of the ramp for reinstantiating in game loop
        RampR = Ramp.rotation;
    }

    // Update is called once per frame
    void Update () {
        //If his is 1 then the random variables are the same and need to be changed until they are different
        int run = 1;
        // After both loops, RanNum1..4 are all different. With 7 possible values, a reroll
        // eventually succeeds. Once the numbers differ, later frames skip straight through.
        while (run == 1) {
            if (RanNum1 == RanNum2)
                RanNum2 = Random.Range(1,amountTiles);
            else
                run = 0; 
        }
        //If his is 1 then the random variables are the same and need to be changed until they are different
        int run2 = 1;
        while (run2 == 1) {
            if (RanNum3 == RanNum1 || RanNum3 == RanNum2)
                RanNum3 = Random.Range(1,amountTiles);
            else if (RanNum4 == RanNum1 || RanNum4 == RanNum2)
                RanNum4 = Random.Range(1,amountTiles);
            else if (RanNum3 == RanNum4)
                RanNum3 = Random.Range(1,amountTiles);
            else
                run2 = 0;
        }
        //Row and column map for instatiating tiles to scene view
        if (row < amountTiles) {
            //Check to see if the tile is the plus one of the array on either end and that it is correct random number
            if ((row == amountTiles-1 && column == RanNum3) || (column == RanNum4 && keepCountR < amountNpcsR-1)) {
                // z - 1 puts the NPC in front of the tiles. It is also shifted by a third of its
                // x.
                Instantiate (NPCL, TilePos - new Vector3(0,0,1) - new Vector3(TilePos.x/3,0,0), transform.rotation);
                keepCountR++;
            }
            //Ignore the left column and proceed on
            if (row == amountTiles - amountTiles) {
                row++;
                TilePos += new Vector3(xScaleT, 0, 0);
            }
            //Ignore the right column and proceed on
            else if (row == amountTiles-1) {
                row++;
                TilePos += new Vector3(xScaleT, 0, 0);
            }
            //Instantiate a new tile
            else {
				Instantiate (Tile, TilePos, transform.rotation);
                TilePos += new Vector3(xScaleT, 0, 0);
                row++;
            }
            // One cell per frame. The NPC check below runs only after a row is finished.
            return;
        }
        //Proceed to the next column and reset the row
        else if (amountTiles - 1 > column) {
            // When column reaches 7, nothing advances. row stays 8, so only the keepCountL clause
            // below can still fire.
            TilePos.x = startingPoint.x;
            TilePos += new Vector3(0,yScaleT,0);
            row = 0;
            column++;
        }
        //If the plus part of the array and the random number matches the column then instantiate character or making player choose color
        if ((row == amountTiles-amountTiles && column == RanNum1) || (column == RanNum2 && keepCountL < amountNpcsL)) {
            Instantiate (NPCR, TilePos - new Vector3(0,0,1) - new Vector3(TilePos.x/3,0,0), transform.rotation);
            keepCountL++;
        }
    }
}
