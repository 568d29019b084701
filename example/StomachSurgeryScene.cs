// Scene 5: Scene5, the stomach surgery, its tools dragged by Drag2.
using DG.Tweening;
using UnityEngine;

public static partial class Scenes
{
	static void StomachSurgery()
	{
		GameObject control = Build.Obj("Scene5");
		// The Scene5 component is added first because Points writes into its fields by reflection.
		Scene5 scene = Build.Add<Scene5>(control);

		// Each tool waits below the screen until the scene moves it to its place (x, y); its hint,
		// hidden, starts there too.
		GameObject Tool(string name, float x, float y, string hint)
		{
			// The tool waits at y -8 with a 0.4 box. Its hint, with the hand sprite and alpha 0,
			// is placed at (x, y), and none is made when hint is null.
			GameObject tool = Build.Sprite(name, x, -8);
			Build.Box(tool, 0.4f, 0.4f);
			if (hint != null) Build.Sprite(hint, x, y, 0, "hand");
			return tool;
		}
		GameObject Hidden(GameObject go)
		{
			go.SetActive(false);
			return go;
		}
		// Eleven points down the incision, d1..d11 or cut_d1..cut_d11, each set in its field.
		GameObject Points(string name, string prefix)
		{
			GameObject line = Build.Obj(name);
			for (int k = 1; k <= 11; k++)
			{
				// Point k is at y = 0.69 - 0.15(k - 1), so d1 is at 0.69 and d11 at -0.81.
				GameObject p = Build.Sprite(prefix + k, -0.19f, 0.69f - 0.15f * (k - 1), 0, "dot", line.transform);
				Build.Box(p, 0.15f, 0.15f);
				// GetField returns null when Scene5 lacks the field, and SetValue then throws.
				typeof(Scene5).GetField(prefix + k).SetValue(scene, p);
			}
			// The line is hidden only after its points are made, which hides all of them with it.
			return Hidden(line);
		}

		Build.Sprite("Upper_Body", 0, 0, 1, "body-0");
		Build.Sprite("Marks", -0.19f, -0.06f, 0);
		Build.Sprite("Cut", -0.19f, -0.06f, 0);
		scene.depth = Hidden(Build.Sprite("depth", -0.19f, -0.06f));
		scene.cut_depth = Hidden(Build.Sprite("cut_depth", -0.19f, -0.06f));
		scene.arrows = Hidden(Build.Sprite("arrows", 0.1f, -0.06f));
		// The marker hint is opaque, unlike the tool hints, but is deactivated.
		scene.m_ind = Hidden(Build.Sprite("m_ind", 0.1f, 0.69f, 1, "hand"));
		scene.col = Points("col", "d");
		scene.cut_col = Points("cut_col", "cut_d");
		scene.blade_ind = Hidden(Build.Sprite("blade_ind", 0.37f, -4.11f, 1, "hand"));
		Build.Sprite("Liquid1_Chest", -0.29f, -0.88f).transform.localScale = Vector3.zero;
		Build.Sprite("Liquid2_Chest", -0.16f, -0.32f).transform.localScale = Vector3.zero;
		Build.Sprite("Liquid1_cap", 1.1f, -0.5f);
		Build.Sprite("Liquid2_cap", 1.1f, 0.2f);
		Build.Sprite("Bandage", 0.1f, -0.3f).transform.localScale = new Vector3(1, 0, 1);

		// The stomach, shown once the belly is open; the coin is the thing swallowed.
		GameObject bg2 = Build.Sprite("Bg2", 0.5f, 0.5f, 0);
		GameObject thing = Build.Sprite("Thing1", 1.09f, 1.29f, 0, null, bg2.transform);
		// The coin is only a disabled collider under Thing1, so it moves and hides with it.
		Build.Box(Build.Obj("Coin", 1.09f, 1.29f, thing.transform), 0.5f, 0.5f, false);
		Build.Box(Build.Obj("Cut_Again_Collider1", -0.24f, 0.92f), 0.5f, 0.5f, false);

		GameObject injection = Tool("Injection", -0.04f, -3.82f, "Injection_Indication");
		// The button is disabled, so the injection sends nothing until it is enabled.
		Build.Button(injection, control, "injection_btn", 0.4f, 0.4f, false);
		injection.AddComponent<tk2dSpriteAnimator>();
		Build.Add<DownArrowEffect>(Build.Sprite("Injection_Indication1", 1.33f, 0.4f, 0, "arrow"), false);
		Tool("Liquid1", -0.08f, -3.66f, "Liquid1_Indication");
		Tool("Cotton", -0.71f, -3.59f, "Cotton_Indication");
		Tool("Marker", -0.16f, -3.87f, null);
		Tool("Blade", 0.37f, -4.11f, null);
		Tool("Opener1", 0.54f, -3.923385f, "Opener_Indication");
		// Opener2 gets no hint of its own.
		Tool("Opener2", 0.13f, -3.923385f, null);
		Tool("Bacteria_Cleaner", -2.333241f, -3.506083f, "Bacteria_Indication");
		Tool("Food_Sucker", -0.19f, -3.94f, "Food_Sucker_Indication");
		Tool("Coin_Picker", 1.971347f, -4.041049f, "Coin_Indication");
		Tool("Needle", -0.05f, -3.7f, "Needle_Indication");
		Tool("Liquid2", -0.08f, -3.66f, "Liquid2_Indication");
		Tool("Cotton2", -0.71f, -3.59f, "Cotton2_Indication");
		Tool("Bandage1", 0.09f, -3.79f, "Bandage_Indication");

		GameObject anim = Build.Sprite("Animation_button", 2.4f, -1.6f);
		Build.Button(anim, control, "anim_btn", 0.8f, 0.8f, false);
		// Both the button and its collider start disabled.
		anim.GetComponent<BoxCollider>().enabled = false;
		// The hint over it bobs by an editor-made tween that the scene plays and pauses as "an".
		Build.Sprite("Animation_Indication", 2.4f, -0.9f, 0, "arrow").transform.DOMove(new Vector3(2.4f, -1.1f, 0), 0.5f).SetLoops(-1).SetId("an").Pause();
		// The Next button waits at x 8, right of the view, with a 1.2 by 0.6 box.
		Build.Button(Build.Sprite("Next_Button", 8, 2.922711f), control, "next_btn", 1.2f, 0.6f);

		foreach (string sound in new[] { "Pick_Sound", "Position_Sound", "Button_Sound", "Bandage_Sound", "Winning_Sound" })
			Build.Sound(sound);
		Build.Obj("Liquid1_Particle", 0.4f, -0.6f).AddComponent<ParticleSystem>();
		Build.Obj("Liquid2_Particle", 0.4f, 0.1f).AddComponent<ParticleSystem>();
		// The winning particles sit at (0, 2), and the field gives the scene direct access to
		// them.
		scene.w_particles = Build.Obj("w_particles", 0, 2);
		scene.w_particles.AddComponent<ParticleSystem>();
	}
}
