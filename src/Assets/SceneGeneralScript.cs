using UnityEngine;

public class SceneGeneralScript : MonoBehaviour {
	public static float top, bottom, left, right;

	// Use this for initialization
	void Start () {
		// Half the orthographic view height in world units. For example, size 5 and aspect 1.6
		// give right = 8.
		top = Camera.main.orthographicSize;
		bottom = -top;
		right = top * Camera.main.aspect;
		left = -right;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
