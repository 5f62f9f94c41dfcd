using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	readonly StringWriter output = new StringWriter();

	public GameTests() => Console.SetOut(output);

	[Fact]
	public void TouchedGoldScoresPlaysAndGoes()
	{
		Application.build = level =>
		{
			new GameObject("demon") { tag = "Player" }.AddComponent<Collider>();
			var gold = new GameObject("gold1");
			gold.AddComponent<AudioSource>();
			gold.AddComponent<GoldController>().soundName = new AudioClip { name = "coin" };
		};
		Application.LoadLevel(0);
		Engine.Step();
		GameController.num = 0;
		GameObject.Find("gold1").SendMessage("OnTriggerEnter", GameObject.Find("demon").GetComponent<Collider>());
		Engine.Step();
		Assert.Equal(10, GameController.num);
		Assert.Contains("Sound: coin", output.ToString());
		Assert.Null(GameObject.Find("gold1"));
	}
}
