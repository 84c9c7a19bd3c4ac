using UnityEngine;

// The scenes, set up in code as Unity's scene files would hold them: objects, scripts, tags, colliders, templates and wired fields.
// The object with GeneralScript or SceneGeneralScript comes first, so that its Start runs first.
public static class Scenes {
	public static void Register() {
		Host.scenes["TileScene"] = Title;
		Host.scenes["PlayScene"] = () => MainCamera();
		Host.scenes["TutorialScene"] = () => MainCamera();
		Host.scenes["GameOverScene"] = GameOver;
		// The project's own input setting.
		Input.axes["Jump2"] = (new KeyCode[0], new[] { KeyCode.W, KeyCode.UpArrow });
	}

	static void Title() {
		Make("General").AddComponent<SceneGeneralScript>();
		MainCamera();
		Make("Title", 0, 0, 12, 3).AddComponent<TitleScript>();
		Make("Play", 0, 0, 6, 2, "Play", true).AddComponent<PlayScript>();
		Make("Tutorial", 0, 0, 6, 2, "Tutorial", true).AddComponent<LoadTutorial>();
		Make("Quit", 0, -9, 6, 1.5f, "Quit", true).AddComponent<QuitScript>();
	}

	static void GameOver() {
		Make("General").AddComponent<SceneGeneralScript>();
		MainCamera();
		Make("Back", 0, 0, 6, 2, "Tutorial", true).AddComponent<LoadTitleScript>();
		Make("Quit", 0, -3, 2, 3, "Quit", true).AddComponent<ReturnScript>();
	}

	static GameObject MainCamera() {
		var camera = Make("Main Camera", 0, 0, 1, 1, "MainCamera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>().orthographicSize = 10;
		return camera;
	}

	static GameObject Make(string name, float x = 0, float y = 0, float width = 1, float height = 1, string tag = "Untagged", bool collider = false) {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		g.transform.localScale = new Vector3(width, height, 1);
		if (collider) g.AddComponent<BoxCollider>();
		return g;
	}
}
