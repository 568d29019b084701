// Scene 7: Scene7, the brain surgery.
using UnityEngine;

public static partial class Scenes
{
	static void BrainSurgery()
	{
	}
}
