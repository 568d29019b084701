// Scene 1: SceneOne, the organ choice.
using UnityEngine;

public static partial class Scenes
{
	static void OrganChoice()
	{
	}
}
