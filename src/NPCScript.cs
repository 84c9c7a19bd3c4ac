using UnityEngine;

public class NPCScript : MonoBehaviour {

	private float Deltacount; //want this to = 0 when bullet spawns
	private int ranTime;
	public bool faceRight; //flag for choosing bullets to spawn
	public int difficulty; //how quickly we should spawn bullets
	public Transform bulletR; //transform of nonmoving objects
	public Transform bulletL;
	/// <summary>
	/// Static, so every NPC's Start sets it to 4 and all bullets read the same value.
	/// </summary>
	public static float bulletSpeed;

	// Use this for initialization
	void Start () {

		bulletSpeed = 4; //how quickly bullets move

		// NPCs are a quarter of a tile; bullets are a seventh.
		transform.localScale = TileScript.TScale / 4; //make npc proportionate

		//if the enemeys are facing left set them so that their backs are to the wall
		Vector3 NPCScale = transform.localScale;
		// Negating x mirrors the model; this is applied only when faceRight is false.
		NPCScale.x = -NPCScale.x;

		if (!faceRight) {
			transform.localScale = NPCScale;
		}

		//difficulty can be 0-2 - set parameters based on this number
		switch (difficulty) {
				case 1:
					// Random.Range on ints excludes the max: difficulty 1 waits 4 or 5 s, 2 waits
					// 3 or 4 s, any other value 1 to 3 s.
					ranTime = Random.Range (4, 6); //gets a random number so bullet has a random waiting time until the next bullet
					break;
			
				case 2:
					ranTime = Random.Range (3, 5); //gets a random number so bullet has a random waiting time until the next bullet
					break;
			
				default:
					ranTime = Random.Range (1, 4); //gets a random number so bullet has a random waiting time until the next bullet
					break;
				}
	}
	
	// Update is called once per frame
	void Update () {
		
		//after a certain amout of time spawn in bullets
		Deltacount += Time.deltaTime;
		// The comparison is strict, so a 3 s wait fires on the first frame past 3 s.
		if (Deltacount >ranTime) {
			if(faceRight == true){ //facing the right instantiate a bullet that moves towards right
			Instantiate (bulletR, transform.position, transform.rotation);
			} else { //facing left spawn left bullet
				Instantiate (bulletL, transform.position, transform.rotation);
			}
			
			//get a new ranTime variable. this give the amount of time until the next bullet spawns.
			switch (difficulty) {
				// This must match the Start table so later waits keep the same difficulty ranges.
				case 1:
					ranTime = Random.Range (4, 6); 
					break;
				case 2:
					ranTime = Random.Range (3, 5);
					break;
				default:
					ranTime = Random.Range (1, 4);
					break;
			}
			
			// Reset to 0 rather than subtracted, so any overshoot past ranTime is dropped.
			Deltacount = 0; // resets time since last bullet is spawned
		}
		
	}
}
