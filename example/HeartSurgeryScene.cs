// Scene 4: SceneFour, the heart surgery. Each tool waits off screen or below the tray for the
// scene to bring it in; each hint arrow waits unseen half a unit above the end of its loop.
using DG.Tweening;
using UnityEngine;

public static partial class Scenes
{
	static void HeartSurgery()
	{
		// Fills the SceneFour fields directly, or by name through reflection. The local functions
		// at the end of the method can be called here because C# local functions are visible
		// throughout their enclosing method.
		GameObject c = Build.Obj("SceneFour");
		SceneFour scene = Build.Add<SceneFour>(c);

		Build.Obj("tk2dCamera").AddComponent<tk2dCamera>();
		Build.Sprite("Upper_Body", 0, 0, 1, "chest-0");
		Build.Sprite("Marks", -0.2f, 1.75f, 0);
		Build.Sprite("Cut", -0.2f, 1.75f, 0);
		Build.Sprite("Liquid1_Chest", -0.22f, 2.38f).transform.localScale = Vector3.zero;
		Build.Sprite("Liquid2_Chest", -0.22f, 2.38f).transform.localScale = Vector3.zero;
		// A y scale of 0 flattens the bandage to nothing. Only its height needs to change for it
		// to appear.
		Build.Sprite("Bandage", 0.28f, 0.6f).transform.localScale = new Vector3(1, 0, 1);
		GameObject old = Tool("Old_Heart", 0.17f, 1.14f, 1);
		// The loop count of -1 makes the pulse repeat forever. The id "heart" lets DOTween calls
		// address this tween by name.
		old.transform.DOScale(new Vector3(1.05f, 1.05f, 1), 0.5f).SetLoops(-1).SetId("heart");
		Build.Sprite("Heart_Box", 10, -3.64f);
		// The new heart waits at x 10, right of the view, beside its box.
		GameObject heart = Tool("New_Heart", 10, -2.97f, 1);
		heart.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		// This tween starts at half scale and is paused at once, so the new heart does not pulse
		// until "new_heart" is played.
		heart.transform.DOScale(new Vector3(1.05f, 1.05f, 1), 0.5f).SetLoops(-1).SetId("new_heart").Pause();

		// The marking points d1..d11 and the cut points over them, down the middle of the chest.
		scene.depth = Hidden(Build.Obj("Depth"));
		scene.cut_depth = Hidden(Build.Obj("Cut_Depth"));
		scene.col = Hidden(Build.Obj("Col"));
		scene.cut_col = Hidden(Build.Obj("Cut_Col"));
		// The loop places point k at y = 3.05 - 0.25k, so d1 is at 2.8 and d11 at 0.3. Each cut
		// point shares its marking point's spot. Both parents are already inactive, so the points
		// are created hidden.
		for (int k = 1; k <= 11; k++)
		{
			GameObject d = Build.Sprite("d" + k, -0.2f, 3.05f - 0.25f * k, 0, "dot", scene.col.transform);
			Build.Box(d, 0.2f, 0.2f);
			// GetField returns null when SceneFour lacks the field, and SetValue then throws.
			// There must be public fields d1..d11 and cut_d1..cut_d11.
			typeof(SceneFour).GetField("d" + k).SetValue(scene, d);
			GameObject cd = Build.Sprite("cut_d" + k, -0.2f, 3.05f - 0.25f * k, 0, "cut", scene.cut_col.transform);
			Build.Box(cd, 0.2f, 0.2f);
			typeof(SceneFour).GetField("cut_d" + k).SetValue(scene, cd);
		}
		scene.arrows = Hidden(Build.Obj("Arrows"));
		scene.m_ind = Build.Sprite("Marker_Indication", -0.2f, 3.3f, 1, null, scene.arrows.transform);
		// This arrow effect is added enabled, unlike the other hints, but it sits under the
		// inactive Arrows object.
		Build.Add<DownArrowEffect>(scene.m_ind);
		scene.blade_ind = Hidden(Build.Sprite("Blade_Indication", -0.22f, 2.64f));
		scene.w_particles = Build.Obj("Win_Particles");
		scene.w_particles.AddComponent<ParticleSystem>();

		GameObject injection = Tool("Injection", -0.04f, -8);
		// The button and its 0.6 box exist, but the tk2dButton is disabled, so presses do nothing
		// yet.
		Build.Button(injection, c, "injection_btn", 0.6f, 0.6f, false);
		injection.AddComponent<tk2dSpriteAnimator>();
		Hint("Injection_Indication", 0.9198155f, 1.759942f);
		Build.Add<DownArrowEffect>(Hint("Injection_Indication1", 1.31f, 2.9f), false);
		Liquid("Liquid1");
		Tool("Cotton", 10, -3.59f);
		Hint("Cotton_Indication", -0.22f, 2.38f);
		Tool("Marker", -0.16f, -8);
		Tool("Blade", 0.37f, -8);
		Tool("Opener1", 10, -3.92f);
		Tool("Opener2", 10, -3.92f);
		Hint("Opener_Indication", -0.09f, 1.7f);

		GameObject anim = Build.Sprite("Animation_button", 2.4f, -2.6f);
		Build.Button(anim, c, "anim_btn", 1, 1, false);
		// Both the button and its collider are disabled, so the object ignores touches until both
		// are turned back on.
		anim.GetComponent<BoxCollider>().enabled = false;
		// The hint grows to 1.2 and back forever, but it is paused under the id "an" until played.
		Hint("Animation_Indication", 2.4f, -2.1f).transform.DOScale(new Vector3(1.2f, 1.2f, 1), 0.5f).SetLoops(-1).SetId("an").Pause();

		// The sprite is swapped after creation because no sprite carries the object's own name.
		Tool("Scissor", 10, -3.86f).GetComponent<tk2dSprite>().SetSprite("scesor-1");
		Hint("Scissor_Indication2", -0.9269508f, 0.4566121f);
		Hint("Scissor_Indication1", 0.7784072f, 0.6806328f);
		// Each vein collider sits at the end of its scissor hint and starts disabled.
		Spot("Vein1", -0.9269508f, 0.4566121f);
		Spot("Vein2", 0.7784072f, 0.6806328f);
		Hint("Heart_Indication1", -0.4511945f, -3.631367f);
		Hint("New_Heart_Indication", -0.1644857f, 0.6239989f);

		// The vein layer: the main veins to join and the new veins that join them.
		GameObject wain = Build.Sprite("Wain_Bg", 0, 1, 0);
		// The veins are alpha-0 children of the vein layer, with disabled 0.4 boxes.
		Vein("Main_Red_Vein", -0.9f, 2.3f, wain);
		Vein("Main_Green_Vein", 0.2f, 2.6f, wain);
		Vein("Main_Blue_Vein", 1.2f, 2.3f, wain);
		Vein("New_Vein1", -1.6f, -1, wain);
		Vein("New_Vein2", 0.2f, -1.2f, wain);
		Vein("New_Vein3", 1.8f, -1, wain);

		GameObject current = Tool("Current_Tool", 10, -4.03f);
		// The lightning effect on the current's child is added disabled.
		Build.Add<_2dxFX_Lightning>(Build.Sprite("Tool1", 10, -3.7f, 1, null, current.transform), false);
		Hint("Current_Indication", -0.16f, 0.78f);
		Spot("Current_Collider", -0.16f, 0.78f);
		Tool("Needle", 10, -3.7f);
		Hint("Needle_Indication", -0.24f, 0.92f);
		Spot("Cut_Again_Collider1", -0.24f, 0.92f);
		Liquid("Liquid2");
		Tool("Cotton2", 10, -3.59f);
		Hint("Cotton2_Indication", -0.22f, 2.38f);
		Tool("Bandage1", 10, -3.79f);
		Hint("Bandage_Indication", -0.1735057f, 1.684874f);

		Build.Button(Build.Sprite("Next_Button", 7, 2.96f), c, "next_btn", 1.5f, 1);
		foreach (string s in new[] { "Pick_Sound", "Position_Sound", "Button_Sound", "Liquid_Sound", "Scissor_Sound", "Bandage_Sound", "Winning_Sound" })
			Build.Sound(s);

		// Returns the same object after deactivating it, so creation and hiding fit in one
		// expression.
		GameObject Hidden(GameObject go)
		{
			go.SetActive(false);
			return go;
		}

		// The collider is square with side size, 0.6 unless a caller gives another value, such as
		// 1 for the hearts.
		GameObject Tool(string name, float x, float y, float size = 0.6f)
		{
			GameObject go = Build.Sprite(name, x, y);
			Build.Box(go, size, size);
			return go;
		}

		// Hints are invisible and start 0.5 above the given point, so the arrow ends on it.
		GameObject Hint(string name, float x, float y)
		{
			return Build.Sprite(name, x, y + 0.5f, 0);
		}

		void Spot(string name, float x, float y)
		{
			// A spot is only a disabled collider with no sprite, so it can be placed without
			// drawing anything.
			Build.Box(Build.Obj(name, x, y), 0.6f, 0.6f, false);
		}

		void Vein(string name, float x, float y, GameObject wain)
		{
			Build.Box(Build.Sprite(name, x, y, 0, null, wain.transform), 0.4f, 0.4f, false);
		}

		// A bottle below the tray, with its cap, its pour and its hint over the stain.
		void Liquid(string name)
		{
			// Liquid1 and Liquid2 get identical positions. The bottle waits at y -8, with its cap
			// 0.4 above as a child, its particles at (0.81, 2.4), and its hint ending at the
			// stain.
			GameObject bottle = Tool(name, -0.08f, -8);
			Build.Sprite(name + "_cap", -0.08f, -7.6f, 1, null, bottle.transform);
			Build.Obj(name + "_Particle", 0.81f, 2.4f).AddComponent<ParticleSystem>();
			Hint(name + "_Indication", -0.2065691f, 2.305745f);
		}
	}
}
