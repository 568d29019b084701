// Scene 6: Scene6, the lung surgery.
using UnityEngine;

public static partial class Scenes
{
	static void LungSurgery()
	{
	}
}
