// Plays the game as the example does: the example's scene builders, and the player's commands.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// A fresh engine, at the given scene.
	public static void From(int scene)
	{
		Host.Reset();
		Scenes.RegisterAll();
		Host.Load(scene);
	}

	public static void Run(string commands)
	{
		foreach (string line in commands.Split('\n')) Player.Run(line);
	}

	public static bool Printed(string line) { return Host.Output.Contains(line); }

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
}
