// Scene 5: Scene5, the stomach surgery.
using UnityEngine;

public static partial class Scenes
{
	static void StomachSurgery()
	{
	}
}
