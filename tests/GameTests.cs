/*
 * Checks the game's scripts the way the program runs them: each test builds a level with
 * Program.Build, drives it through Program.Command or bare Engine.Step calls, and reads positions,
 * GUI controls and the captured console output. Engine, GUI and GameController.num are static, so
 * tests run one at a time and each loads a level, which empties the scene, coroutines and pending
 * destroys. Waits turn seconds into frames at 60 per second, rounded, so "wait 1.9" then "wait
 * 0.1" brackets a 2 second timer between frames 114 and 120.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each level is built by the example's builder and driven by its commands, as the program does.</summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// A fresh instance per test means output holds only that test's printing; quit is reset
		// because a quitting test leaves it true.
		Console.SetOut(output);
		Application.build = Program.Build;
		Application.quit = false;
	}

	string Printed => output.ToString();
	static void Run(string command) => Program.Command(command);
	static Vector3 Pos(string name) => GameObject.Find(name).transform.position;
	static GUI.Control Control(string text) => GUI.controls.Find(c => c.text == text);
	static bool Window => GUI.controls.Exists(c => c.kind == "Window");
	static void Near(Vector3 expected, string name) => Assert.True(Vector3.Distance(expected, Pos(name)) < 0.01f, $"{name} at {Pos(name)}, not {expected}");

	[Fact]
	public void ScoreLabelAndPauseWindow()
	{
		// The label reads 0 right after the load although num was 30, so loading starts the score
		// from 0; setting 30 again shows on the next frame.
		GameController.num = 30;
		Run("load 0");
		Assert.Equal(new Rect(10, 10, 500, 50), Control("0").rect);
		GameController.num = 30;
		Engine.Step();
		Assert.NotNull(Control("30"));
		// (1050, 10) is the pause button's spot; the window is centred: 390 = (1080 − 300) / 2,
		// 210 = (720 − 300) / 2.
		Run("click 1050 10");
		Assert.Equal(new Rect(390, 210, 300, 300), GUI.controls.Find(c => c.kind == "Window").rect);
		// Layout rows start under the 20 high title bar at y 230 and are 40 high, so y 250 hits
		// the first button and y 290 the second.
		Run("click 540 250");
		Assert.Contains("AdMob: interstitial shown", Printed);
		Run("wait 1.9");
		Assert.True(Window);
		Run("wait 0.1");
		Assert.False(Window);
		Run("click 1050 10");
		Run("click 540 290");
		Run("wait 1.9");
		Assert.False(Application.quit);
		Run("wait 0.1");
		Assert.True(Application.quit);
	}

	[Fact]
	public void GoldScoresWhenTouchedAndBobsOtherwise()
	{
		Run("load 0");
		Run("touch gold1");
		Assert.Equal(10, GameController.num);
		Assert.Contains("Sound: coin", Printed);
		Assert.Null(GameObject.Find("gold1"));
		// Starting low at 0 and high at −1 lets the 300 frames set both extremes: gold2 bobs
		// between about −0.2 and 0.
		float low = 0, high = -1;
		for (int i = 0; i < 300; i++)
		{
			Engine.Step();
			low = Math.Min(low, Pos("gold2").y);
			high = Math.Max(high, Pos("gold2").y);
		}
		Assert.InRange(low, -0.21f, -0.2f);
		Assert.InRange(high, -0.01f, 0.01f);
	}

	[Fact]
	public void ExitLoadsTheNextLevelOnlyAtExactly200()
	{
		const string box = "BEFORE INTO THE NEXT SCENE YOU MUST GET ALL OF THE GOLDS";
		Run("load 0");
		Run("touch exit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Control(box));
		Run("wait 3.9");
		Assert.NotNull(Control(box));
		Run("wait 0.1");
		Assert.Null(Control(box));
		// 210 points does not open the exit and exactly 200 does; from level 3 the exit leads back
		// to level 0.
		GameController.num = 210;
		Run("touch exit");
		Assert.Equal(0, Application.loadedLevel);
		GameController.num = 200;
		Run("touch exit");
		Assert.Equal(1, Application.loadedLevel);
		Run("load 3");
		GameController.num = 200;
		Run("touch exit");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MonstersPatrolTheirBandsAndKnockTheDemonBack()
	{
		Run("load 0");
		// Each entry is (name, left end, right end) of the band around its start x: 0 ± 1.3, 3.3 ±
		// 1.1, −3.7 ± 1.1.
		var bands = new[] { ("monster1", -1.3f, 1.3f), ("monster2", 2.2f, 4.4f), ("monster3", -4.8f, -2.6f) };
		var low = new float[3];
		var high = new float[3];
		for (int i = 0; i < 3; i++)
			low[i] = high[i] = Pos(bands[i].Item1).x;
		for (int f = 0; f < 600; f++)
		{
			Engine.Step();
			for (int i = 0; i < 3; i++)
			{
				low[i] = Math.Min(low[i], Pos(bands[i].Item1).x);
				high[i] = Math.Max(high[i], Pos(bands[i].Item1).x);
			}
		}
		for (int i = 0; i < 3; i++)
		{
			Assert.InRange(low[i], bands[i].Item2 - 0.05f, bands[i].Item2);
			Assert.InRange(high[i], bands[i].Item3, bands[i].Item3 + 0.05f);
			// Each contact puts the demon 1 left of its start, at x −4.7, for 2 s, then back at
			// −3.7, so every monster meets it from the same place.
			Run("touch " + bands[i].Item1);
			Near(new Vector3(-4.7f, -0.934f, -2), "demon");
			Run("wait 1.9");
			Near(new Vector3(-4.7f, -0.934f, -2), "demon");
			Run("wait 0.1");
			Near(new Vector3(-3.7f, -0.934f, -2), "demon");
		}
		Assert.Contains("Sound: monster", Printed);
	}

	[Fact]
	public void DragonPatrolsAndTurnsToBite()
	{
		Run("load 3");
		float low = 0, high = 0;
		for (int f = 0; f < 480; f++)
		{
			Engine.Step();
			low = Math.Min(low, Pos("dragon").x);
			high = Math.Max(high, Pos("dragon").x);
		}
		Assert.InRange(low, -1.45f, -1.43f);
		Assert.InRange(high, 1.43f, 1.45f);
		Assert.DoesNotContain("dragon_bite", Printed);
		var dragon = GameObject.Find("dragon").transform;
		float yaw = dragon.eulerAngles.y;
		// The demon goes 0.775 toward −z; the yaw facing it is atan2(0, −0.775) = 180, which the
		// dragon's yaw must near after one frame.
		GameObject.Find("demon").transform.position = new Vector3(dragon.position.x, dragon.position.y, dragon.position.z - 0.775f);
		Engine.Step();
		Assert.Contains("Animation: dragon_bite", Printed);
		Assert.True(Math.Abs(dragon.eulerAngles.y - 180) < Math.Abs(yaw - 180));
	}

	[Fact]
	public void FourthLevelWarningShowsForFiveSeconds()
	{
		const string warning = "Be carefully monster that moved it has become more aggressive";
		Run("load 3");
		Assert.NotNull(Control(warning));
		Run("wait 4.9");
		Assert.NotNull(Control(warning));
		Run("wait 0.1");
		Assert.Null(Control(warning));
	}

	[Fact]
	public void TapSpawnsAnEffectThatGoesAfterItsDeadTime()
	{
		Run("load 0");
		// No clone after 24 frames (1 + 23), one after 25; it then lasts its 1 s dead time:
		// present after 57 more frames, gone after 63.
		Run("tap button");
		Run("wait 0.38");
		Assert.Null(GameObject.Find("effect(Clone)"));
		Run("wait 0.02");
		Near(GameObject.Find("button").GetComponent<Button>().effectPos, "effect(Clone)");
		Run("wait 0.95");
		Assert.NotNull(GameObject.Find("effect(Clone)"));
		Run("wait 0.1");
		Assert.Null(GameObject.Find("effect(Clone)"));
	}

	[Fact]
	public void BordsLandAtTheScreensBottomCorners()
	{
		Run("load 0");
		var cam = Pos("Main Camera");
		// At depth 8, h = 16 · tan 30° ≈ 9.238 and w = h · 1080 / 720 ≈ 13.856, so from the camera
		// at (0, 1, −10) bordLeft lands near (−6.928, −3.619, −2).
		float h = 2 * 8 * MathF.Tan(30 * MathF.PI / 180), w = h * Screen.width / Screen.height;
		Near(new Vector3(cam.x - w / 2, cam.y - h / 2, cam.z + 8), "bordLeft");
		Near(new Vector3(cam.x + w / 2, cam.y - h / 2, cam.z + 8), "bordRight");
	}

	[Fact]
	public void AdTestScreenButtonsAskForEachAd()
	{
		Run("load 4");
		Run("click 540 190");
		Assert.Contains("AdMob: interstitial shown", Printed);
		Assert.DoesNotContain("AdMob: second ad shown", Printed);
		Run("click 540 280");
		Assert.Contains("AdMob: second ad shown", Printed);
	}

	[Fact]
	public void DemonLogsContactWithMonstersOnly()
	{
		Run("load 0");
		Run("touch gold1");
		Assert.DoesNotContain("sssss", Printed);
		Run("touch monster1");
		Assert.Contains("sssss", Printed);
	}
}
