using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program as a user does and types its input commands; the scenes are example/'s.
public class GameTests {
	static void Start(string commands) {
		Program.Start();
		Run(commands);
	}

	static void Run(string commands) => Program.Run(new StringReader(commands));

	static GameObject Named(string name) => Host.scene.First(g => g.name == name);

	static string Printed(string commands) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { Run(commands); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void TitleMenuPlacesButtonsOpensScenesAndQuits() {
		Start("");
		Assert.Equal(5f, Named("Title").transform.position.y);
		Assert.Equal(-6.5f, Named("Play").transform.position.y);
		Assert.Equal(-1.5f, Named("Tutorial").transform.position.y);
		Run("point 8 8\nclick\nframes 2");
		Assert.Equal("TileScene", Host.sceneName);
		Run("click Play\nframes 2");
		Assert.Equal("PlayScene", Host.sceneName);
		Start("click Tutorial\nframes 2");
		Assert.Equal("TutorialScene", Host.sceneName);
		Start("click Quit\nframes 1");
		Assert.True(Host.quit);
	}

	[Fact]
	public void GameOverBackOpensTitleAndQuitDoorPrints() {
		Start("");
		Host.Load("GameOverScene");
		Run("frames 1");
		Assert.Equal(7f, Named("Back").transform.position.y);
		Assert.Contains("hit quit", Printed("click Quit\nframes 1"));
		Assert.False(Host.quit);
		Run("click Back\nframes 2");
		Assert.Equal("TileScene", Host.sceneName);
	}
}
