// Scene 2: SceneTwo, the ambulance run.
using UnityEngine;

public static partial class Scenes
{
	static void Ambulance()
	{
		GameObject scene = Build.Obj("SceneTwo");
		Build.Add<SceneTwo>(scene);
		// Each organ waits at the point it jumps on; its spin starts when it is the one chosen.
		Build.Add<Rotation>(Build.Sprite("Brain", -2.12f, 1.34f), false);
		Build.Add<Rotation>(Build.Sprite("Heart", -2.16f, -1.23f), false);
		Build.Add<Rotation>(Build.Sprite("Lungs", 1.89f, 1.11f), false);
		Build.Add<Rotation>(Build.Sprite("Stomach", 1.4f, 3.54f), false);
		Build.Sprite("Ambulance", 1.5f, -6.5f, sprite: "ambulance-3");
		Build.Sound("Ambulance_Sound");
		// Out of view above until the route ends.
		Build.Button(Build.Sprite("Next_Button", 2.68f, 7f), scene, "next_btn", 2, 1);
		Build.Sound("Button_Sound");
	}
}
