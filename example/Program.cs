// The host's part, which Unity would play: it starts at scene 0, then reads one command a line
// from standard input and plays it (see Player for the verbs).
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Scenes.RegisterAll();
		Host.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Player.Run(line);
	}
}
