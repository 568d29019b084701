// Scene 6: Scene6, the lung surgery. Tools wait below the screen until the scene brings them in;
// each hint arrow starts 0.6 above the end of its loop, where the tool's target is.
using DG.Tweening;
using UnityEngine;

public static partial class Scenes
{
	static void LungSurgery()
	{
		GameObject ctrl = Build.Obj("Scene6");
		// The Scene6 component holds the fields filled below, so it is added before any of them
		// are set.
		Scene6 scene = Build.Add<Scene6>(ctrl);

		Build.Sprite("Upper_Body", 0, 0, 1, "body-0");
		Build.Sprite("Marks", 0.1f, 0.3f, 0);
		Build.Sprite("Cut", 0.1f, 0.3f, 0);
		foreach (string s in new[] { "Pick_Sound", "Position_Sound", "Button_Sound", "Laser_Sound", "Bandage_Sound", "Winning_Sound" })
			Build.Sound(s);

		// Every LungTool waits at y -7, below the view, with a 1 by 1 box.
		GameObject injection = LungTool("Injection", -0.04f);
		// The tk2dButton is disabled, so the injection sends nothing when pressed until it is
		// enabled.
		Build.Button(injection, ctrl, "injection_btn", 1, 1, false);
		injection.AddComponent<tk2dSpriteAnimator>();
		Build.Add<DownArrowEffect>(Build.Sprite("Injection_Indication1", 1.4f, 1.3f, 0), false);

		foreach (string liquid in new[] { "Liquid1", "Liquid2" })
		{
			// The cap is a child of the bottle, 0.4 above it at y -6.6.
			Build.Sprite(liquid + "_cap", -0.08f, -6.6f, 1, null, LungTool(liquid, -0.08f).transform);
			Build.Obj(liquid + "_Particle", 0.5f, 0.8f).AddComponent<ParticleSystem>();
		}
		// Zero scale keeps each stain invisible until its scale is changed.
		Build.Sprite("Liquid1_Chest", 0, 0.33f).transform.localScale = Vector3.zero;
		Build.Sprite("Liquid2_Chest", -0.16f, -0.32f).transform.localScale = Vector3.zero;
		foreach (string tool in new[] { "Cotton", "Blade", "Opener1", "Opener2", "Bacteria_Cleaner", "Tube", "Needle", "Cotton2", "Bandage1" })
			LungTool(tool, 0);
		// Build.Box resizes the box LungTool already made down to 0.4 rather than adding a second
		// one.
		Build.Box(LungTool("Marker", 0), 0.4f, 0.4f);
		Build.Box(LungTool("Laser", 0), 0.4f, 0.4f);
		Build.Sprite("Bandage", 0.1f, -0.3f).transform.localScale = new Vector3(1, 0, 1);

		// Each hint is invisible and starts 0.6 above its target.
		LungHint("Injection_Indication", 0.52f, 0.8f);
		LungHint("Liquid1_Indication", -0.32f, 0.28f);
		LungHint("Cotton_Indication", 0, 0.33f);
		LungHint("Opener_Indication", -0.1f, -0.55f);
		LungHint("Bacteria_Indication", 1.14f, 0.45f);
		LungHint("Tube_Indication", 1.24f, 0.59f);
		LungHint("Needle_Indication", -0.24f, 0.92f);
		LungHint("Liquid2_Indication", -0.09f, -0.07f);
		LungHint("Cotton2_Indication", -0.16f, -0.32f);
		LungHint("Bandage_Indication", -0.07f, 1.33f);

		// The dotted line down the chest: marking points, then cutting points on the same line.
		scene.depth = LungHidden(Build.Sprite("Depth", 0.1f, 0.3f));
		// Unlike depth, the point parents stay active while the points are added and are hidden
		// only afterwards.
		scene.col = Build.Obj("Col", 0.1f, 0.3f);
		scene.cut_depth = LungHidden(Build.Sprite("Cut_Depth", 0.1f, 0.3f));
		scene.cut_col = Build.Obj("Cut_Col", 0.1f, 0.3f);
		GameObject[] d = new GameObject[11], cut = new GameObject[11];
		// Point k sits at y = 1.8 - 0.3k, so d1 is at 1.8 and d11 at -1.2. Each cut point shares
		// its marking point's spot.
		for (int k = 0; k < 11; k++)
		{
			d[k] = LungPoint("d" + (k + 1), 0.1f, 1.8f - 0.3f * k, scene.col);
			cut[k] = LungPoint("cut_d" + (k + 1), 0.1f, 1.8f - 0.3f * k, scene.cut_col);
		}
		LungHidden(scene.col);
		LungHidden(scene.cut_col);
		// The points are copied out of the arrays into the eleven named fields of each set.
		scene.d1 = d[0]; scene.d2 = d[1]; scene.d3 = d[2]; scene.d4 = d[3]; scene.d5 = d[4]; scene.d6 = d[5];
		scene.d7 = d[6]; scene.d8 = d[7]; scene.d9 = d[8]; scene.d10 = d[9]; scene.d11 = d[10];
		scene.cut_d1 = cut[0]; scene.cut_d2 = cut[1]; scene.cut_d3 = cut[2]; scene.cut_d4 = cut[3];
		scene.cut_d5 = cut[4]; scene.cut_d6 = cut[5]; scene.cut_d7 = cut[6]; scene.cut_d8 = cut[7];
		scene.cut_d9 = cut[8]; scene.cut_d10 = cut[9]; scene.cut_d11 = cut[10];
		scene.blade_ind = LungHidden(Build.Sprite("Blade_Indication", -0.19f, -0.21f));
		scene.arrows = Build.Sprite("Arrows", 0.5f, 0.3f);
		// The marker hint lies at y 1.8, level with d1, as a child of Arrows, which is hidden
		// next.
		scene.m_ind = Build.Sprite("Marker_Indication", 0.5f, 1.8f, 1, null, scene.arrows.transform);
		LungHidden(scene.arrows);
		scene.w_particles = Build.Obj("Winning_Particles", 0, 2);
		scene.w_particles.AddComponent<ParticleSystem>();

		GameObject anim = Build.Sprite("Animation_button", 2.6f, -2.3f);
		Build.Button(anim, ctrl, "anim_btn", 1, 1, false);
		// The collider is disabled as well as the button, so the object takes no touch at all.
		anim.GetComponent<BoxCollider>().enabled = false;
		// The hint slides 0.2 down and repeats forever. It is paused under id "an" until played.
		Build.Sprite("Animation_Indication", 2.6f, -1.6f, 0).transform.DOMove(new Vector3(2.6f, -1.8f, 0), 0.5f).SetLoops(-1).SetId("an").Pause();

		// The opened chest: the lung with its four pores, each pore beside where the tube drops.
		GameObject bg2 = Build.Sprite("Bg2", 0.9f, 1, 0);
		Build.Sprite("Thing1", 0.9f, 1, 0, null, bg2.transform);
		// Pore k is at (px[k], py[k]), and its arrow is 0.6 above it. For k = 0: Pore1 is at
		// (0.52, 2.5) and its arrow at (0.52, 3.1). The pores start with disabled 0.4 boxes.
		float[] px = { 0.52f, 1.39f, 1.89f, 2.27f }, py = { 2.5f, 1.93f, 1.07f, -0.65f };
		for (int k = 0; k < 4; k++)
		{
			string pore = "Pore" + (k + 1);
			Build.Box(Build.Sprite(pore, px[k], py[k], 0, null, bg2.transform), 0.4f, 0.4f, false);
			Build.Sprite(pore + "_Cream", px[k], py[k], 0);
			Build.Add<DownArrowEffect>(Build.Sprite(pore + "_Indication", px[k], py[k] + 0.6f, 0), false);
		}
		Build.Box(Build.Obj("Cut_Again_Collider1", -0.24f, 0.92f), 0.6f, 0.6f, false);

		// The Next button starts at y 8, above the view.
		Build.Button(Build.Sprite("Next_Button", 2.64f, 8), ctrl, "next_btn");
	}

	static GameObject LungTool(string name, float x)
	{
		GameObject go = Build.Sprite(name, x, -7);
		Build.Box(go);
		return go;
	}

	static void LungHint(string name, float x, float y) { Build.Sprite(name, x, y + 0.6f, 0); }

	/// <summary>
	/// The point is created under parent with alpha 0 and a 0.2 box.
	/// </summary>
	static GameObject LungPoint(string name, float x, float y, GameObject parent)
	{
		GameObject go = Build.Sprite(name, x, y, 0, null, parent.transform);
		Build.Box(go, 0.2f, 0.2f);
		return go;
	}

	/// <summary>
	/// Returns its argument, so hiding can wrap a creation call.
	/// </summary>
	static GameObject LungHidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}
}
