/*
 * Builds each scene's objects in code and registers those builders with Host, which runs one on
 * every Load after emptying the scene. Each builder makes objects with Make and wires script
 * fields to one another. It also pulls prefab objects out of the running scene with Template; the
 * tests later find their copies under names ending in "(Clone)". The order of the Make calls sets
 * the order in which Host.Frame starts and updates the scripts. Register must run before the first
 * Load. It also adds the Jump2 axis, because Input.GetAxis throws for any axis missing from the
 * table.
 */
using UnityEngine;

// The scenes, set up in code as Unity's scene files would hold them: objects, scripts, tags, colliders, templates and wired fields.
// The object with GeneralScript or SceneGeneralScript comes first, so that its Start runs first.
public static class Scenes {
	/// <summary>
	/// Host.Load invokes scenes[name] directly, so loading a name that is not registered here
	/// throws KeyNotFoundException.
	/// </summary>
	public static void Register() {
		Host.scenes["TileScene"] = Title;
		Host.scenes["PlayScene"] = Play;
		Host.scenes["TutorialScene"] = Tutorial;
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

	static void Play() {
		// The GeneralScript and the AudioSource sit on the same General object, which is where
		// GetComponent<AudioSource> on the script finds the source.
		Make("General").AddComponent<GeneralScript>().gameObject.AddComponent<AudioSource>();
		var camera = MainCamera();
		var player = Player(-5);
		// The camera is made before the player, so its follow target is wired afterwards from the
		// returned player object.
		camera.AddComponent<CameraScript>().character = player.transform;

		var tiles = Make("Tiles").AddComponent<TileScript>();
		// The tile gets a BoxCollider through collider: true, which lets the mouse raycast in
		// Host.Mouse hit tiles and send them mouse messages.
		var tile = Template(Make("Tile", collider: true));
		var collision = tile.AddComponent<TileCollision>();
		tiles.Tile = tile.transform;
		// The chained assignments hand one template object to both the TileCollision and the
		// TileScript fields.
		tiles.platform = (collision.Plat = Piece("Platform")).transform;
		// Both wall sides share the single Wall template.
		tiles.Wall = (collision.WallRi = collision.WallLe = Piece("Wall")).transform;
		tiles.Ramp = (collision.Ramp = Piece("Ramp")).transform;
		// A 45° turn about z: the components are sin 22.5° and cos 22.5°.
		tiles.Ramp.rotation = new Quaternion(0, 0, 0.3827f, 0.9239f);
		collision.hoverTex = new Texture();
		collision.placeMat = new Material();
		// Bullets are triggers, so overlaps raise OnTriggerEnter instead of blocking movement:
		// CharacterController.Move leaves triggers out of its solid list.
		var bulletR = Template(Trigger(Make("BulletR")));
		bulletR.AddComponent<BulletScriptR>();
		var bulletL = Template(Trigger(Make("BulletL")));
		bulletL.AddComponent<BulletScriptL>().Player = player;
		// NPCR faces right with difficulty 0; NPCL faces left with difficulty 1.
		tiles.NPCR = Enemy("NPCR", true, 0, bulletR, bulletL);
		tiles.NPCL = Enemy("NPCL", false, 1, bulletR, bulletL);

		Make("BottomWall").AddComponent<BottomWallScript>().Brick = Brick("BottomBrick", 2.5f, 3);
		Make("LeftWall").AddComponent<LeftWallScript2>().Brick = Brick("LeftBrick", 2.5f, 2.5f);
		var right = Make("RightWall").AddComponent<RightWallScript2>();
		right.Brick = Brick("RightBrick", 4, 2.5f);
		right.Quit = Door();

		// With centre y -45 and height 30, the lava box spans y -60 to -30 and x -150 to 150.
		Trigger(Make("Lava", 0, -45, 300, 30)).AddComponent<LavaScript>().lavaspeed = 1;
	}

	static void Tutorial() {
		Make("General").AddComponent<GeneralScript>();
		MainCamera();
		// A single brick template serves all three tutorial walls.
		var brick = Brick("Brick", 2.5f, 3);
		Make("Bottom").AddComponent<TutorBottom>().Brick = brick;
		Make("LeftWall").AddComponent<LeftWallScript>().Brick = brick;
		var right = Make("RightWall").AddComponent<RightWallScript>();
		right.Brick = brick;
		right.Quit = Door();
		Player(-3.5f);
		Make("Lava", 0, 0, 300, 30).AddComponent<TutorLava>().lavaspeed = 1;
	}

	// Above the bottom wall: it lands on it once the wall script has laid the bricks below it.
	static GameObject Player(float y) {
		// CharacterController derives from Collider, so the player is a solid 1×2 box taken from
		// its localScale.
		var player = Make("Player", 0, y, 1, 2, "Player");
		player.AddComponent<CharacterController>();
		player.AddComponent<Animator>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<CharacterScript>();
		return player;
	}

	// A building piece: tagged BULDING, with a collider and a renderer.
	static GameObject Piece(string name) {
		var piece = Template(Make(name, 0, 0, 1, 1, "BULDING", true));
		piece.AddComponent<MeshRenderer>();
		return piece;
	}

	static Transform Enemy(string name, bool faceRight, int difficulty, GameObject bulletR, GameObject bulletL) {
		var npc = Template(Make(name)).AddComponent<NPCScript>();
		npc.faceRight = faceRight;
		npc.difficulty = difficulty;
		npc.bulletR = bulletR.transform;
		npc.bulletL = bulletL.transform;
		return npc.transform;
	}

	static Transform Brick(string name, float width, float height) => Template(Make(name, 0, 0, width, height, "WALL", true)).transform;

	// The Quit door that the right wall scripts set among the bricks.
	static Transform Door() => Template(Make("Quit", 0, 0, 1, 2.5f, "Quit", true)).transform;

	// A template (prefab) stays out of the scene; its copies join it.
	static GameObject Template(GameObject g) {
		Host.Template(g);
		return g;
	}

	static GameObject Trigger(GameObject g) {
		g.AddComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	static GameObject MainCamera() {
		// Camera.main finds the camera by the "MainCamera" tag. At z -10 its rays along +z reach
		// the boxes at z 0. Size 10 makes the view 20 units tall, so screen point (400, 300) maps
		// to the camera's own x and y.
		var camera = Make("Main Camera", 0, 0, 1, 1, "MainCamera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>().orthographicSize = 10;
		return camera;
	}

	/// <summary>
	/// Width and height become localScale, which the colliders use as box size. Every object sits
	/// at z 0 with depth 1, so a box spans z -0.5 to 0.5.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float width = 1, float height = 1, string tag = "Untagged", bool collider = false) {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		g.transform.localScale = new Vector3(width, height, 1);
		if (collider) g.AddComponent<BoxCollider>();
		return g;
	}
}
