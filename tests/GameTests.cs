/*
 * Drives the game end to end through Program.Start and Program.Run, feeding newline-separated
 * commands and then checking the objects left in Host.scene. Start resets the static flags, held
 * keys and random seed before loading the title scene, so each test begins from the same state.
 * Run carries on from whatever state the earlier commands left. The helpers find objects by name
 * or by type, and Printed captures console output. Tests run one at a time because Host, Input and
 * the scripts' static fields are shared by all of them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program as a user does and types its input commands; the scenes are example/'s.
public class GameTests {
	// The scripts' flags are static, and the engine is global: each test sets them back as a new start has them.
	static void Start(string commands) {
		GeneralScript.BUILD = 0;
		CharacterScript.moveRight = true;
		// Host.Frame clears only Input.down, so keys still held from an earlier test would
		// otherwise stay pressed.
		Input.held.Clear();
		// A fixed seed makes every random choice in a run repeat, so the layouts the tests check
		// are stable.
		UnityEngine.Random.InitState(7);
		Program.Start();
		Run(commands);
	}

	/// <summary>
	/// Reading stops at the end of the text or as soon as Host.quit is set.
	/// </summary>
	static void Run(string commands) => Program.Run(new StringReader(commands));

	/// <summary>
	/// First throws InvalidOperationException when no object has the name. Templates are not in
	/// Host.scene, so All(name) sees only objects placed in the scene.
	/// </summary>
	static GameObject Named(string name) => Host.scene.First(g => g.name == name);
	static Transform[] All(string name) => Host.scene.Where(g => g.name == name).Select(g => g.transform).ToArray();
	static T[] All<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();

	static string Printed(string commands) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		// The finally block restores the console even when a command throws.
		try { Run(commands); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void TitleMenuPlacesButtonsOpensScenesAndQuits() {
		Start("");
		Assert.Equal(5f, Named("Title").transform.position.y);
		Assert.Equal(-6.5f, Named("Play").transform.position.y);
		Assert.Equal(-1.5f, Named("Tutorial").transform.position.y);
		// World (8, 8) lies outside every button; the Title box spans x -6 to 6 and y 3.5 to 6.5.
		// The click therefore changes nothing.
		Run("point 8 8\nclick\nframes 2");
		Assert.Equal("TileScene", Host.sceneName);
		// A named click moves the mouse onto that object before pressing. The new scene loads only
		// at the end of a frame, through Host.pending.
		Run("click Play\nframes 2");
		Assert.Equal("PlayScene", Host.sceneName);
		Start("click Tutorial\nframes 2");
		Assert.Equal("TutorialScene", Host.sceneName);
		// Once quit is set, the frames loop and Run both stop.
		Start("click Quit\nframes 1");
		Assert.True(Host.quit);
	}

	[Fact]
	public void GameOverBackOpensTitleAndQuitDoorPrints() {
		Start("");
		// Host.Load is called directly, without going through the menu.
		Host.Load("GameOverScene");
		Run("frames 1");
		Assert.Equal(7f, Named("Back").transform.position.y);
		// The GameOver Quit object is expected to print and not to end the program.
		Assert.Contains("hit quit", Printed("click Quit\nframes 1"));
		Assert.False(Host.quit);
		Run("click Back\nframes 2");
		Assert.Equal("TileScene", Host.sceneName);
	}

	[Fact]
	public void TowerIsLaidOut() {
		// The walls and the tower are laid out over many frames, so 150 frames let the layout
		// finish.
		Start("click Play\nframes 150");
		var tiles = All("Tile(Clone)");
		// 48 tiles form 8 rows of 6. With a width of 10/3, six columns cover exactly 20 units,
		// from -10 to 10.
		Assert.Equal(48, tiles.Length);
		Assert.Equal(8, tiles.Select(t => t.position.y).Distinct().Count());
		Assert.Equal(6, tiles.Select(t => t.position.x).Distinct().Count());
		Assert.All(tiles, t => Assert.InRange(t.position.x, -10, 10));
		Assert.All(tiles, t => Assert.Equal(10 / 3f, t.localScale.x, 4));
		Assert.All(tiles, t => Assert.Equal(2.5f, t.localScale.y));
		var npcs = All<NPCScript>();
		Assert.Equal(2, npcs.Count(n => n.faceRight && n.transform.position.x < 0));
		Assert.Contains(npcs, n => !n.faceRight && n.transform.position.x > 0);
		Assert.All(npcs, n => Assert.Equal(TileScript.TScale.x / 4 * (n.faceRight ? 1 : -1), n.transform.localScale.x));
		Assert.Equal(50, All("BottomBrick(Clone)").Length);
		Assert.Equal(100, All("LeftBrick(Clone)").Length);
		Assert.Equal(90, All("RightBrick(Clone)").Length);
		// A quarter of the template's width; the template itself stays as it is.
		Assert.All(All("RightBrick(Clone)"), t => Assert.Equal(1, t.localScale.x));
		Assert.Equal(4, All<RightWallScript2>()[0].Brick.localScale.x);
		// Bricks are 2.5 high, so doors sit at every tenth brick row: k = 0 gives y 2.5, and k = 1
		// gives y 27.5.
		Assert.Equal(Enumerable.Range(0, 10).Select(k => -10 + 2.5f * (10 * k + 5)), All("Quit(Clone)").Select(t => t.position.y));
		// Played again after the game is over, a scene lays its walls again.
		Host.Load("GameOverScene");
		Run("frames 1\nclick Back\nframes 2\nclick Play\nframes 150");
		// The counts are the same and not doubled, because Host.Load destroys the old scene before
		// building the new one.
		Assert.Equal(new[] { 50, 100 }, new[] { "BottomBrick(Clone)", "LeftBrick(Clone)" }.Select(n => All(n).Length));
		Start("click Tutorial\nframes 60");
		Host.Load("TutorialScene");
		Run("frames 60");
		Assert.Equal(50, All("Brick(Clone)").Length);
	}

	[Fact]
	public void KeysChooseWhatToBuild() {
		Start("click Play\nframes 2");
		foreach (var (key, build) in new[] { ("F", 1), ("R", 2), ("E", 0) }) {
			// Each key is released after one frame, so only that frame sees the key as newly
			// pressed.
			Run($"press {key}\nframes 1\nrelease {key}");
			Assert.Equal(build, GeneralScript.BUILD);
			Assert.Equal(build, All<GeneralScript>()[0].Build());
		}
	}

	[Fact]
	public void PiecesAreBuiltOnTilesOnceEach() {
		// A ramp shown and left on the tile first: its overlay gives way to the platform's.
		Start("click Play\nframes 150\npress R\nframes 1\nrelease R\npoint -5 -5.5\nframes 2\npoint 1.67 -5.5\nframes 2");
		// Hovering with the platform choice shows an overlay copy with its collider off and the
		// hover texture.
		Run("press E\nframes 1\nrelease E\npoint -5 -5.5\nframes 2");
		var tile = All<TileCollision>()[0];
		var platform = Named("Platform(Clone)");
		Assert.False(platform.GetComponent<BoxCollider>().enabled);
		Assert.Same(tile.hoverTex, platform.GetComponent<MeshRenderer>().material.mainTexture);
		Run("click\nframes 2");
		Assert.True(platform.GetComponent<BoxCollider>().enabled);
		Assert.Same(tile.placeMat, platform.GetComponent<MeshRenderer>().material);
		// Moving to another tile leaves the placed platform and shows a new overlay, which makes
		// two.
		Run("point 1.67 -5.5\nframes 2");
		Assert.Equal(2, All("Platform(Clone)").Length);
		// Clicking a tile that already holds a platform adds nothing, so the first platform is the
		// only one.
		Run("point -5 -5.5\nframes 2\nclick\nframes 2");
		Assert.Equal(new[] { platform.transform }, All("Platform(Clone)"));

		Run("press F\nframes 1\nrelease F\npoint 5 -5.5\nframes 2\nclick\nframes 2");
		// Ten frames of A turn the character to face left before the second wall is placed.
		Run("press A\nframes 10\nrelease A\npoint 1.67 -3\nframes 2\nclick\nframes 2");
		// The right edge of the tile at x 5, then the left edge of the tile at x 1.67, once the character faces left.
		Assert.Equal(new[] { 6.667, 0 }, All("Wall(Clone)").Select(t => Math.Round(t.position.x, 3)));
		Assert.All(All("Wall(Clone)"), t => Assert.True(t.GetComponent<BoxCollider>().enabled));

		Run("press R\nframes 1\nrelease R\npoint -5 -3\nframes 2\nclick\nframes 2");
		var ramp = Assert.Single(All("Ramp(Clone)"));
		Assert.Equal(-TileScript.RampR.z, ramp.rotation.z);
		Assert.True(ramp.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void PlayerStandsRunsJumpsAndSteers() {
		// A platform built on the player's tile, under its feet, does not hold it; once out of it, the player lands on it.
		Start("click Play\nframes 150\npress E\nframes 1\nrelease E\npoint -1.67 -8.75\nframes 2\nclick\nframes 2\npoint 0 20");
		var player = Named("Player").transform;
		var animator = player.GetComponent<Animator>();
		// y -9 is the player's centre; its box is 2 high, so its feet are at -10.
		Assert.Equal(-9f, player.position.y, 1);
		Assert.True(player.GetComponent<CharacterController>().isGrounded);
		Run("press D\nframes 10");
		float x = player.position.x, speed = animator.GetFloat("Speed");
		Run("frames 10");
		// The second 10 frames cover more ground than the first and Speed keeps rising, which
		// shows acceleration.
		Assert.True(player.position.x - x > x && animator.GetFloat("Speed") > speed && speed > 0);
		Run("release D\npress Space\nframes 5\nrelease Space");
		Assert.True(animator.GetBool("Jump") && player.position.y > -8);
		x = player.position.x;
		Run("press A\nframes 5\nrelease A");
		Assert.True(player.position.x < x && player.position.y > -8);
		Run("frames 100");
		Assert.False(animator.GetBool("Jump"));
		var platform = Named("Platform(Clone)").transform;
		// Standing height is the platform's top plus half the player's height of 2.
		Assert.Equal(platform.position.y + platform.localScale.y / 2 + 1, player.position.y, 2);
		// W works because Scenes.Register adds it to the Jump2 axis.
		Run("press W\nframes 3\nrelease W");
		Assert.True(animator.GetBool("Jump"));
	}

	[Fact]
	public void CameraFollowsThePlayersHeightSmoothly() {
		Start("click Play\nframes 400");
		var camera = Camera.main.transform;
		var player = Named("Player").transform;
		float y = camera.position.y;
		Run("press D\npress Space\nframes 10\nrelease Space\nrelease D");
		// The camera has risen but still trails at least one unit below the player; its x stays at
		// 0.
		Assert.InRange(camera.position.y, y + 0.01f, player.position.y - 1);
		Assert.Equal(0f, camera.position.x);
		Run("frames 400");
		Assert.Equal(player.position.y, camera.position.y, 2);
	}

	[Fact]
	public void EnemiesFireAtThePaceOfTheirDifficulty() {
		Start("click Play\nframes 150");
		// Stopping the lava keeps it from reaching the player and ending the game.
		All<LavaScript>()[0].lavaspeed = 0;
		var npc = All<NPCScript>().First(n => n.faceRight);
		var at = npc.transform.position;
		// Counts frames until a new right-flying bullet sits exactly at the enemy's position,
		// which is the frame of a shot.
		int Wait() {
			int frames = 0;
			do { Run("frames 1"); frames++; } while (!All<BulletScriptR>().Any(b => b.transform.position.x == at.x && b.transform.position.y == at.y));
			return frames;
		}
		foreach (var (difficulty, low, high) in new[] { (0, 1, 3), (1, 4, 5), (2, 3, 4) }) {
			npc.difficulty = difficulty;
			// The first Wait lines up with a shot; the next two measure whole intervals. At 0.02 s
			// a frame, 150 frames equal 3 s.
			Wait();
			for (int shot = 0; shot < 2; shot++) Assert.InRange(Wait() * Time.deltaTime, low - 0.01f, high + 0.05f);
		}
	}

	[Fact]
	public void BulletsFlyUntilAWallOrBuildingStopsThemAndPushThePlayer() {
		Start("click Play\nframes 150");
		All<LavaScript>()[0].lavaspeed = 0;
		Run("frames 600");
		var right = All("BulletR(Clone)")[0];
		var left = All("BulletL(Clone)")[0];
		float x = right.position.x, xl = left.position.x;
		Run("frames 1");
		Assert.Equal(x + NPCScript.bulletSpeed * Time.deltaTime, right.position.x, 4);
		Assert.Equal(xl - NPCScript.bulletSpeed * Time.deltaTime, left.position.x, 4);
		// Bullets are gone before passing x 13 (right) or x -14 (left).
		Assert.All(All("BulletR(Clone)"), t => Assert.True(t.position.x < 13));
		Assert.All(All("BulletL(Clone)"), t => Assert.True(t.position.x > -14));
		// A Platform copy one unit ahead of the bullet must stop it within 20 frames.
		UnityEngine.Object.Instantiate(All<TileCollision>()[0].Plat, right.position + new Vector3(1, 0, 0), Quaternion.identity);
		Run("frames 20");
		// A destroyed object compares equal to null, as in Unity.
		Assert.True(right.gameObject == null);

		var npc = All<NPCScript>()[0];
		var player = Named("Player");
		UnityEngine.Object.Instantiate(npc.bulletR, player.transform.position, Quaternion.identity);
		Run("frames 2");
		// This matches one upward AddForce of 300 on a rigidbody of mass 1: 300 × 0.02 / 1 = 6.
		Assert.Equal(300 * Time.deltaTime, player.GetComponent<Rigidbody>().velocity.y, 3);
		UnityEngine.Object.Instantiate(npc.bulletL, player.transform.position, Quaternion.identity);
		Run("frames 2");
		// The left bullet cancels the push, bringing the vertical velocity back to 0.
		Assert.Equal(0, player.GetComponent<Rigidbody>().velocity.y, 3);
	}

	[Fact]
	public void LavaRisesAndEndsTheGameWhenItTouchesThePlayer() {
		Start("click Play\nframes 150");
		var lava = Named("Lava").transform;
		float y = lava.position.y;
		Run("frames 800");
		// At speed 1 the lava rises 0.02 a frame, so 800 frames give 16.
		Assert.Equal(y + 800 * Time.deltaTime, lava.position.y, 2);
		Assert.Equal("PlayScene", Host.sceneName);
		Run("frames 100");
		Assert.Equal("GameOverScene", Host.sceneName);
		Start("click Tutorial\nframes 1");
		lava = Named("Lava").transform;
		Run("frames 100");
		// The tutorial lava is expected to start at -60 and rise 1/200 a frame: after 100 frames
		// it is at -59.5.
		Assert.Equal(-60 + 100 / 200f, lava.position.y, 3);
	}

	[Fact]
	public void PlaySoundPlaysKeepsAndSwitchesClips() {
		Start("click Play\nframes 1");
		var general = All<GeneralScript>()[0];
		var audio = general.GetComponent<AudioSource>();
		AudioClip first = new AudioClip(), second = new AudioClip();
		general.PlaySound(first);
		Assert.True(audio.isPlaying && audio.clip == first);
		audio.time = 1;
		// Playing the same clip again keeps its time and does not restart it; a different clip
		// starts from 0.
		general.PlaySound(first);
		Assert.Equal(1, audio.time);
		general.PlaySound(second);
		Assert.True(audio.clip == second && audio.time == 0);
	}
}
