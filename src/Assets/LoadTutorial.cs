/*
 * Holds this object at a fixed height and, on a left click whose cursor ray hits a Tutorial-tagged
 * object within 100 units, loads TutorialScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadTutorial : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The two bottom/2 terms cancel, so y is -1.5 for any camera size.
		this.transform.position = new Vector3 (0, SceneGeneralScript.bottom/2 - SceneGeneralScript.bottom/2 - 1.5f, 0);
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position = new Vector3 (0, SceneGeneralScript.bottom/2 - SceneGeneralScript.bottom/2 - 1.5f, 0);
		if (Input.GetMouseButtonDown(0)){

			RaycastHit hit; 

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 

			// Only the first collider within 100 units of the camera counts.
			if( Physics.Raycast(ray.origin, ray.direction, out hit, 100))
			{
				if (hit.transform.tag == "Tutorial")
				{
					print("hit tutorial");

					SceneManager.LoadScene("TutorialScene");
				}
			}
		}
	}
}
