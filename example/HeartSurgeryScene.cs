// Scene 4: SceneFour, the heart surgery.
using UnityEngine;

public static partial class Scenes
{
	static void HeartSurgery()
	{
	}
}
