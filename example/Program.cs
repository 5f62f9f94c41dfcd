// Plays the engine host's part, which Unity's scene files and player play there: builds each
// level's objects under the names that the scripts look up, and feeds the player's commands.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Build must be set before the first load, since LoadLevel empties the scene and then
		// calls it; the step after "load 0" runs Awake, Start and OnGUI before any input is read.
		Application.build = Build;
		Command("load 0");
		string line;
		// Stops at end of input or once Application.Quit has set quit.
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>Runs one command, then prints the screen.</summary>
	public static void Command(string line)
	{
		// Extra spaces are dropped; the second word is looked up as an object name for every
		// command, which wait and click ignore. A blank line falls to the help text.
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var go = a.Length > 1 ? GameObject.Find(a[1]) : null;
		switch (a.Length > 0 ? a[0] : "")
		{
			case "wait":
				// Seconds become frames at 60 per second, rounded: "wait 1.9" is 114 steps. A
				// missing or non-numeric argument throws.
				for (int i = (int)Math.Round(float.Parse(a[1]) * 60); i > 0; i--)
					Engine.Step();
				break;
			// A name not in the scene, or already destroyed, falls through to the help text.
			case "touch" when go != null:
				Touch(go);
				break;
			case "tap" when go != null:
				go.SendMessage("OnMouseDown");
				Engine.Step();
				break;
			case "click":
				// The click waits for the next OnGUI, where a GUI.Button containing it consumes
				// it; the step then drops a click no button answered.
				GUI.click = new Vector2(float.Parse(a[1]), float.Parse(a[2]));
				Engine.Step();
				break;
			case "load":
				Application.LoadLevel(int.Parse(a[1]));
				Engine.Step();
				break;
			case "show":
				Console.WriteLine(go == null ? $"{a[1]} is gone" : $"{a[1]} at {go.transform.position}, yaw {go.transform.eulerAngles.y:0.##}");
				break;
			default:
				Console.WriteLine("commands: wait S, touch NAME, tap NAME, click X Y, load N, show NAME");
				break;
		}
		// show and the help text run no frame, so these are the previous frame's controls.
		foreach (var c in GUI.controls)
			Console.WriteLine($"  {c.kind} {c.rect} {c.text}");
	}

	/// <summary>The demon's collider meets the object's trigger, then one frame.</summary>
	static void Touch(GameObject other)
	{
		// Level 4 builds no demon, so there Find returns null and this throws.
		var demon = GameObject.Find("demon");
		demon.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		other.SendMessage("OnTriggerEnter", demon.GetComponent<Collider>());
		// A Destroy with no delay made during the contact takes effect at the end of this frame.
		Engine.Step();
	}

	/// <summary>Makes the objects that the level's scene holds: levels 0 to 3, and 4, the ad test screen.</summary>
	public static void Build(int level)
	{
		new GameObject("AdMobUIManager").AddComponent<AdMobUIManager>();
		if (level == 4)
		{
			new GameObject("TestController").AddComponent<TestController>();
			return;
		}
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 1, -10);
		new GameObject("GameController").AddComponent<GameController>();
		Make("demon", "Player", -3.7f, -0.934f, -2).AddComponent<PlayerController>();
		for (int i = 1; i <= 20; i++)
			Make("gold" + i, "Untagged", i * 0.4f - 4, 0, -2).AddComponent<GoldController>().soundName = Clip("coin");
		Make("exit", "Untagged", 5, -0.934f, -2).AddComponent<SceneController>();
		Make("monster1", "monster", 0, -0.934f, -2, 180).AddComponent<MonsterController>().soundName = Clip("monster");
		Make("monster2", "monster", 3.3f, -0.934f, -2, 180).AddComponent<MonsterController2>().soundName = Clip("monster");
		Make("monster3", "monster", -3.7f, -0.934f, -2, 180).AddComponent<MonsterController3>().soundName = Clip("monster");
		var effect = new GameObject("effect");
		effect.AddComponent<DeadTime>().deadTime = 1;
		// Out of the scene, the effect gets no frames and Find misses it; Instantiate copies it,
		// deadTime 1 included, as effect(Clone).
		Engine.scene.Remove(effect); // a prefab: only Instantiate copies it
		var button = Make("button", "Untagged", 4, 2, -2).AddComponent<Button>();
		button.effectToPlay = effect.transform;
		button.effectPos = new Vector3(4, 2, -3);
		new GameObject("bordLeft").AddComponent<bord>().type = 1;
		new GameObject("bordRight").AddComponent<bord>().type = 2;
		if (level == 3)
		{
			new GameObject("GameControllerLevel4").AddComponent<GameControllerLevel4>();
			var dragon = Make("dragon", "monster", 0, -0.934f, 0, 90);
			dragon.AddComponent<Animation>();
			dragon.AddComponent<MonsterControllerLevel4>().soundName = Clip("dragon");
		}
	}

	static GameObject Make(string name, string tag, float x, float y, float z, float yaw = 0)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		go.transform.eulerAngles = new Vector3(0, yaw, 0);
		go.AddComponent<Collider>();
		go.AddComponent<AudioSource>();
		return go;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };
}
