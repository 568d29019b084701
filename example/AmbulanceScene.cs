// Scene 2: SceneTwo, the ambulance run.
using UnityEngine;

public static partial class Scenes
{
	static void Ambulance()
	{
	}
}
