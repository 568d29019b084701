// Scene 8: the last scene with the balloon game.
using UnityEngine;

public static partial class Scenes
{
	static void LastScene()
	{
	}
}
