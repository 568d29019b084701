// Scene 3: SceneThree, the check-up. The tools wait off screen or below the patient until the scene
// brings them in. Each hint arrow slides down to the spot its tool must reach; the named colliders
// lie there, behind the tools (z 1), so a press still reaches the tool in front.
using UnityEngine;

public static partial class Scenes
{
	static void CheckUp()
	{
		GameObject Back(GameObject go)
		{
			go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y, 1);
			return go;
		}
		void Text(string name, float x, float y, Transform parent)
		{
			Build.Obj(name, x, y, parent).AddComponent<tk2dTextMesh>();
		}

		GameObject scene = Build.Obj("Scene_3");
		SceneThree three = Build.Add<SceneThree>(scene);

		// Thermometer: jumps in to (0.05,-3.94), goes into the fixed box round (0.47,1.46).
		GameObject thermometer = Build.Sprite("Thermameter", 0.05f, -8);
		Build.Box(thermometer);
		Text("Text1", 0.05f, -7.7f, thermometer.transform);
		Build.Sprite("Thermameter_Indication", -0.03f, 3.3f, 0);

		// Mask: slides in to (0,-3.94), goes into the fixed box round (-0.11,1.73).
		Build.Box(Build.Sprite("Mask", -10, -3.94f));
		Build.Sprite("Mask_Indication", -0.31f, 2.4f, 0);

		// Blood pressure: the pump sits on the machine, which stops at (-2.28,-3.68).
		GameObject machine = Build.Sprite("Bp_Machine", -10, -3.68f);
		GameObject pump = Build.Sprite("Bp_Pump", -9.3f, -3.5f, 1, "bg-checker-1", machine.transform);
		Build.Button(pump, scene, "bp_checker_btn");
		pump.AddComponent<tk2dSpriteAnimator>();
		Text("Upper_Bp", -10, -3.4f, machine.transform);
		Text("Lower_Bp", -10, -3.9f, machine.transform);
		Build.Add<DownArrowEffect>(Build.Sprite("Bp_Indication", -1.58f, -2.5f, 0), false);

		// Heart: the checker comes in at (-0.23,-6.1) and is laid on the pulsing spot on the chest.
		Build.Box(Build.Sprite("Heart_Checker", -10, -6.1f));
		GameObject spot = Back(Build.Sprite("Heart_Indication", 0.06f, -2.2f, 0));
		Build.Add<ScaleBtnEffect>(spot, false);
		Build.Box(spot);
		GameObject monitor = Build.Sprite("Heart_Machine", 10, -0.64f);
		three.heart_line = Build.Sprite("Heart_Line", 10, -0.64f, 1, null, monitor.transform);
		three.heart_line.SetActive(false);

		// Injection: syringe and filler jump in below; the filling board stops at (0,-0.66), the
		// arm lies at the end of the third arrow.
		GameObject syringe = Build.Sprite("Injection", -1.11f, -8);
		Build.Box(syringe);
		syringe.AddComponent<tk2dSpriteAnimator>();
		Build.Box(Build.Sprite("Injection_Filler", 1.34f, -8));
		Build.Box(Back(Build.Sprite("Injection_Bg", 10, -0.66f)), 3, 2);
		Build.Box(Back(Build.Obj("Hand_Collider", -2.25f, -2.9f)), 1.2f, 1.2f, false);
		Build.Sprite("Injection_Indication1", -0.03f, 0.5f, 0);
		Build.Add<DownArrowEffect>(Build.Sprite("Injection_Indication2", -0.7f, 0.3f, 0), false);
		Build.Sprite("Injection_Indication3", -2.21f, -1.8f, 0);
		Build.Sprite("Filler_Indication", -0.35f, 0.7f, 0);

		Build.Button(Build.Sprite("Head_Scanner", -10, 1.15f), scene, "head_scanner_btn");
		Build.Button(Build.Sprite("Next_Button", 10, 2.57f), scene, "next_btn", 2, 1);

		foreach (string s in new[] { "Pick_Sound", "Position_Sound", "Pumping", "Pump_Sound", "Beat_Checker_Sound", "Button_Sound", "Hurt" })
			Build.Sound(s);
	}
}
