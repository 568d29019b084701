// Scene 7: Scene7, the brain surgery. The tools wait below the screen until the chain brings them
// to the tray; each hint arrow starts 0.6 above the end point Scene7 moves it to. Marks, cuts and
// stitches lie on one ring around the head.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds the whole surgery layout in one pass. The Scene7 component is added first because
	/// almost every later step stores an object in one of its fields, either directly or through
	/// Ring.
	/// </summary>
	static void BrainSurgery()
	{
		GameObject controller = Build.Obj("Scene_7");
		Scene7 scene = Build.Add<Scene7>(controller);

		// Every tool starts at y -9, below the view, with a square collider of side w. Its x is
		// the column it keeps when it is raised.
		Func<string, float, float, GameObject> tool = (name, x, w) =>
		{
			GameObject go = Build.Sprite(name, x, -9);
			Build.Box(go, w, w);
			return go;
		};
		// Hints get alpha 0 and sit 0.6 above the point passed in. So the x and y given are where
		// the arrow ends up, not where it starts.
		Func<string, float, float, GameObject> hint = (name, x, y) => Build.Sprite(name, x, y + 0.6f, 0);

		GameObject injection = tool("Injection", -0.04f, 0.8f);
		// The tk2dButton is added disabled, so a press sends nothing until it is enabled. The
		// existing box from tool is resized to 0.8 by 0.8.
		Build.Button(injection, controller, "injection_btn", 0.8f, 0.8f, false);
		injection.AddComponent<tk2dSpriteAnimator>();
		hint("Injection_Indication", -0.14f, 1.75f);
		Build.Add<DownArrowEffect>(hint("Injection_Indication1", 0.55f, 1.6f), false);

		// The cap is a child of the bottle, 0.4 above it at y -8.6, so it follows the bottle
		// wherever it is moved.
		Build.Sprite("Liquid1_cap", -0.08f, -8.6f, 1, null, tool("Liquid1", -0.08f, 0.6f).transform);
		hint("Liquid1_Indication", -0.97f, 1.56f);
		Build.Obj("Liquid1_Particle", 0, 2).AddComponent<ParticleSystem>();
		// Zero scale keeps the stain invisible until its scale is changed.
		Build.Sprite("Liquid1_Chest", -0.89f, 1.49f).transform.localScale = Vector3.zero;
		tool("Cotton", -0.71f, 0.6f);
		hint("Cotton_Indication", -0.89f, 1.49f);

		Build.Sprite("Upper_Body", -0.66f, 1.018f, 1, "head-skin-1");
		Build.Sprite("Marks", -0.6f, 1, 0);
		Build.Sprite("Cut", -0.6f, 1, 0);
		tool("Marker", -0.16f, 0.6f);
		tool("Blade", 0.37f, 0.6f);
		scene.depth = Build.Sprite("depth", -0.6f, 1);
		scene.cut_depth = Build.Sprite("cut_depth", -0.6f, 1);
		scene.arrow = Build.Sprite("arrow", -0.6f, 3.2f);
		scene.s_arrows = Build.Sprite("s_arrows", -0.6f, 3.2f);
		scene.m_ind = hint("m_ind", -0.76f, 1.07f);
		scene.blade_ind = hint("blade_ind", -1.02f, 1.03f);
		// The chained assignment makes both hints opaque white, overriding the alpha 0 that hint
		// gave them. They stay unseen only because they are deactivated just below.
		scene.m_ind.GetComponent<tk2dSprite>().color = scene.blade_ind.GetComponent<tk2dSprite>().color = Color.white;
		// The marking ring gets 41 points d1..d41 and the cut ring 34 points cut_d1..cut_d34. Each
		// point is written into the Scene7 field of the same name.
		scene.col = Ring("col", "d", 41, scene);
		scene.cut_col = Ring("cut_col", "cut_d", 34, scene);
		// Passing null makes the 24 stitch points s1..s24 but stores none of them in a field.
		scene.stich = Ring("stich", "s", 24, null);
		// These are deactivated only after their fields are set. GameObject.Find skips inactive
		// objects, but the fields still reach them.
		foreach (GameObject go in new[] { scene.depth, scene.cut_depth, scene.arrow, scene.s_arrows, scene.m_ind, scene.blade_ind })
			go.SetActive(false);

		Build.Box(Build.Sprite("Skull", -0.596f, 0.994f, 0), 2, 2);
		tool("Picker", 0.118f, 0.6f);
		hint("Picker_Indication", -0.992159f, 0.7702894f);
		Build.Box(Build.Sprite("Picker2", 0.1f, -0.16f, 0), 0.6f, 0.6f);
		hint("Picker2_Indication", -0.28f, -3.48f);
		tool("Skull_Cutter", -0.63f, 0.6f);
		hint("Skull_Indication", -1.17f, 0.94f);
		hint("Skull1_Indication", -2.2906213f, -3.849103f);

		scene.brain = Build.Sprite("brain", -0.6f, 1);
		Build.Sprite("Blood1", -1.6f, 1.4f, 1, null, scene.brain.transform);
		Build.Sprite("Blood2", 0.4f, 1.6f, 1, null, scene.brain.transform);
		Build.Sprite("Blood3", -0.6f, 0, 1, null, scene.brain.transform);
		// Deactivating the brain also hides its three blood children, which are parented to it.
		scene.brain.SetActive(false);
		tool("Blood_Remover", 0.935f, 0.6f);
		Build.Add<DownArrowEffect>(Build.Sprite("Blood_Indication1", -1.6f, 2.1f, 0), false);
		Build.Add<LeftArrowEffect>(Build.Sprite("Blood_Indication2", 1.1f, 1.6f, 0), false);
		Build.Add<DownArrowEffect>(Build.Sprite("Blood_Indication3", -0.6f, 0.7f, 0), false);

		// Hole k sits at (holeX[k-1], holeY[k-1]), and its arrow ends there. For k = 2: Hole2 is
		// at (-1, 2.5), its arrow starts at (-1, 3.1), and Bolt2 waits at (-0.86, -9).
		float[] holeX = { -1.8f, -1f, -0.2f, 0.6f }, holeY = { 2f, 2.5f, 2.5f, 2f };
		float[] boltX = { -1.36305f, -0.86f, -0.15f, 0.5f };
		for (int k = 1; k <= 4; k++)
		{
			Build.Box(Build.Sprite("Hole" + k, holeX[k - 1], holeY[k - 1], 0), 0.4f, 0.4f);
			Build.Add<Rotation>(tool("Bolt" + k, boltX[k - 1], 0.4f), false);
			Build.Add<DownArrowEffect>(hint("Bolt" + k + "_Indication", holeX[k - 1], holeY[k - 1]), false);
		}
		// The screwdriver waits at x 10, right of the view, with a tall 2.14 by 8.66 box.
		Build.Box(Build.Sprite("Screw_Driver", 10, -7.65f), 2.14f, 8.66f);

		tool("Needle", -0.05f, 0.6f);
		Build.Sprite("Liquid2_cap", -0.08f, -8.6f, 1, null, tool("Liquid2", -0.08f, 0.6f).transform);
		hint("Liquid2_Indication", -1.021753f, 1.339202f);
		Build.Obj("Liquid2_Particle", 0, 2).AddComponent<ParticleSystem>();
		Build.Sprite("Liquid2_Chest", -0.87f, 1.42f).transform.localScale = Vector3.zero;
		tool("Cotton2", -0.71f, 0.6f);
		hint("Cotton2_Indication", -0.8691301f, 1.42391f);

		scene.w_particles = Build.Obj("Winning_Particles", 0, 2);
		scene.w_particles.AddComponent<ParticleSystem>();
		// The Next button starts at y 9, above the view, with the default 1 by 1 box.
		Build.Button(Build.Sprite("Next_Button", 2.65f, 9), controller, "next_btn");
		foreach (string sound in new[] { "Pick_Sound", "Position_Sound", "Button_Sound", "Cutter_Sound", "Drill_Sound", "Winning_Sound" })
			Build.Sound(sound);
	}

	// An inactive ring of hidden points around the head, named prefix1..prefixN, each assigned to
	// the Scene7 field of its name when scene is given.
	static GameObject Ring(string name, string prefix, int count, Scene7 scene)
	{
		// Every ring is centred on (-0.6, 1), the same point as the head marks, with radius 1.8.
		GameObject ring = Build.Obj(name, -0.6f, 1);
		for (int k = 1; k <= count; k++)
		{
			// For count 24 and k = 7, a = 2π·6/24 = π/2, which puts s7 at (-0.6, 2.8).
			double a = 2 * Math.PI * (k - 1) / count;
			GameObject point = Build.Sprite(prefix + k, -0.6f + 1.8f * (float)Math.Cos(a), 1 + 1.8f * (float)Math.Sin(a), 0, null, ring.transform);
			Build.Box(point, 0.2f, 0.2f);
			// GetField returns null when Scene7 has no public field of that name, and SetValue
			// then throws. So count must not exceed the fields Scene7 declares.
			if (scene != null) typeof(Scene7).GetField(prefix + k).SetValue(scene, point);
		}
		// The ring is deactivated after its points are made, which hides every point with it.
		ring.SetActive(false);
		return ring;
	}
}
