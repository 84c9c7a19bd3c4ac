using UnityEngine;

public class BulletScriptL : MonoBehaviour {
	public GameObject Player;
	
	// Use this for initialization
	void Start () {
		// Bullets are scaled to a seventh of a tile.
		transform.localScale = TileScript.TScale / 7;
	 }
	 
	 // Update is called once per frame
	 void Update () {
		 
		 //Move bullet across the screen
		 transform.Translate (-NPCScript.bulletSpeed * Time.deltaTime, 0 ,0);
	 }
	 
	 void OnTriggerEnter(Collider other){
		 if (other.tag.Equals ("WALL") || other.tag.Equals("BULDING")) {
			 //if bullet collides into wall remove
			 Destroy (gameObject);
		 }

		if(other.tag.Equals("Player")){
			print ("hitting");
			// The hit goes through the inspector-set Player, not the collider that was hit.
			Player.GetComponent<CharacterScript>().gethitleft();
		}
		 
	 }
			
	 


}
