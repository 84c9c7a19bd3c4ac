using UnityEngine;

public class TitleScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		this.transform.position = new Vector3 (0, SceneGeneralScript.bottom/2 - SceneGeneralScript.bottom/2 - 6.5f, 0);
	}
	
	// Update is called once per frame
	void Update () {
		// This overrides Start on the first frame, so the effective y is 5.
		this.transform.position = new Vector3 (0, SceneGeneralScript.bottom/2 - SceneGeneralScript.bottom/2 + 5f, 0);
	}
}
