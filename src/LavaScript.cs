using UnityEngine;

public class LavaScript : MonoBehaviour {

	/// <summary>
	/// Units per second upward; a negative value lowers the lava instead.
	/// </summary>
	public float lavaspeed; //distacne that the lava will move a second

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		//raise the lava's y position by the lavaspeed a second
		transform.position = new Vector3(transform.position.x, 
		                                 transform.position.y + lavaspeed * Time.deltaTime, 
		                                 transform.position.z);
	}

	void OnTriggerEnter(Collider other){
		// Any Player-tagged trigger contact ends the game at once.
		if (other.tag.Equals ("Player")) { // when the lava hits the player load GameOverScene
			UnityEngine.SceneManagement.SceneManager.LoadScene("GameOverScene");
		}
	}
}
