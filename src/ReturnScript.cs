using UnityEngine;

public class ReturnScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		//get mouse position
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);//make ray
			RaycastHit hit;//result of hit
			// Only colliders within 100 units of the camera along the ray count.
			if(Physics.Raycast(ray.origin, ray.direction, out hit, 100)){ //get hit


				if(hit.transform.tag == "Quit") //check what we hit
					print ("hit quit"); // print hit

			}
			}}
}
