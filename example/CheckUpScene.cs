// Scene 3: SceneThree, the check-up.
using UnityEngine;

public static partial class Scenes
{
	static void CheckUp()
	{
	}
}
