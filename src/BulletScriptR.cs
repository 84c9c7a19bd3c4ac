using UnityEngine;

public class BulletScriptR : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Scaled to a seventh of a tile, like left-moving bullets.
		transform.localScale = TileScript.TScale / 7;
	}
	
	// Update is called once per frame
	void Update () {
		
		//move bullet across the screen
		transform.Translate (NPCScript.bulletSpeed * Time.deltaTime, 0 ,0);
	}
	
	void OnTriggerEnter(Collider other){
		if (other.tag.Equals ("WALL") || other.tag.Equals("BULDING")) {
			//if bullet collides into wall remove
			Destroy (gameObject);
		}

		// The bullet is not destroyed on hitting the player.
		if (other.tag.Equals ("Player")) {
			//if bullet hits the player, hit the player from the right
			other.GetComponent<CharacterScript>().gethitright();
		}
	}
	
	
	
}
