// Scene 1: SceneOne, the organ choice.
using UnityEngine;

public static partial class Scenes
{
	static void OrganChoice()
	{
		GameObject scene = Build.Obj("SceneOne");
		Build.Add<SceneOne>(scene);
		// Each card sits where the row's stop brings it to the middle.
		Transform row = Build.Obj("Objects_Container").transform;
		string[] organs = { "brain", "heart", "lungs", "stomach" };
		float[] stops = { 0f, 6.41f, 12.25f, 18.73f };
		for (int i = 0; i < organs.Length; i++)
			Build.Button(Build.Sprite(organs[i] + "_card", stops[i], 0, parent: row), scene, organs[i] + "_btn", 4, 4);
		Build.Button(Build.Sprite("Next_Button", 7, -3.5f), scene, "next");
		Build.Button(Build.Sprite("Back_Button", -7, -3.5f), scene, "back");
		Build.Sound("Button_Sound");
		Build.Sound("Selection_Sound");
	}
}
