using UnityEngine;

public class QuitScript : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			RaycastHit hit; 
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 

			if( Physics.Raycast(ray.origin, ray.direction, out hit, 100))
			{
				if (hit.transform.tag == "Quit")
				{
					print("hit quit");

					// This ends a built player only; in the editor the call does nothing.
					Application.Quit();
				}
			}
		}
	}
}
