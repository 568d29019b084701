/*
 * Each test drives scene 7 through the player's commands and then checks the scene's counters,
 * sprite alphas, sounds and positions. Play.From resets the engine before loading, so every test
 * starts fresh and must call it before any Play.Run. Ring and Rub build the command text for
 * strokes, and ToBlood brings the shared setup up to the blood-removal step.
 */
using System;
using UnityEngine;
using Xunit;

public class BrainSurgeryTests
{
	// One stroke of the tool round the ring of points about the head.
	static string Ring(string tool)
	{
		// The eight points lie 1.8 from (-0.6, 1): for example, 1.2 - (-0.6) = 1.8, and 0.673 +
		// 0.6 = 1.273 on both axes gives about 1.8 too. The stroke ends back on its first point,
		// closing the ring.
		return "press " + tool + "\nmove 1.2 1\nmove 0.673 2.273\nmove -0.6 2.8\nmove -1.873 2.273\nmove -2.4 1\n"
			+ "move -1.873 -0.273\nmove -0.6 -0.8\nmove 0.673 -0.273\nmove 1.2 1\nrelease";
	}

	// Rubs to and fro over each point x,y in turn, then lets go.
	static string Rub(string tool, params float[] xy)
	{
		string s = "press " + tool;
		for (int i = 0; i < xy.Length; i += 2)
			foreach (float dx in new[] { 0f, 0.3f, -0.3f, 0f })
				s += FormattableString.Invariant($"\nmove {xy[i] + dx} {xy[i + 1]}");
		return s + "\nrelease";
	}

	static bool Playing(string name) { return Play.Get<AudioSource>(name).isPlaying; }
	static float Alpha(string name) { return Play.Get<tk2dSprite>(name).color.a; }

	// Jumps to the cut skull; the player takes it to the tray and the blood remover comes in.
	static Scene7 ToBlood()
	{
		// This skips the earlier steps by calling skull_cutter_drag directly. The waits that
		// follow match those after the same steps in the full play-through.
		Play.From(7);
		Scene7 scene = GameObject.FindObjectOfType<Scene7>();
		scene.skull_cutter_drag();
		Play.Run("wait 7.6\ndrag Skull -2.29 -3.85\nwait 2.1");
		return scene;
	}

	[Fact]
	public void BrainSurgeryPlaysThroughToTheLastScene()
	{
		Play.From(7);
		Scene7 scene = GameObject.FindObjectOfType<Scene7>();
		Play.Run("wait 1.5\ndrag Injection -0.14 1.75\nwait 1.2\nclick Injection\nwait 4.5\ndrag Liquid1 -0.97 1.56\nwait 4.6");
		Assert.Equal("Injection_Losing1", Play.Get<tk2dSpriteAnimator>("Injection").clip);
		Play.Run(Rub("Cotton", -0.89f, 1.49f) + "\nwait 1.6\n" + Ring("Marker") + "\nwait 1.6\n" + Ring("Blade") + "\nwait 1.6");
		Assert.Equal(41, scene.mark);
		Assert.Equal(34, scene.cuts);
		Play.Run("drag Picker -0.99 0.77\nwait 1.2\ndrag Picker2 -0.28 -3.48\nwait 2.1\ndrag Skull_Cutter -1.17 0.94\nwait 7.6");
		Assert.True(scene.brain.activeSelf);
		Play.Run("drag Skull -2.29 -3.85\nwait 2.1\n" + Rub("Blood_Remover", -1.6f, 1.4f, 0.4f, 1.6f, -0.6f, 0f) + "\nwait 2.9");
		Play.Run("drag Bolt1 -1.8 2\ndrag Bolt2 -1 2.5\ndrag Bolt3 -0.2 2.5\ndrag Bolt4 0.6 2\nwait 1.1");
		Assert.Equal(4, scene.bolt);
		// These are the same four hole positions the bolts were dragged to, so the screwdriver
		// goes to hole k.
		float[] x = { -1.8f, -1f, -0.2f, 0.6f }, y = { 2f, 2.5f, 2.5f, 2f };
		for (int k = 1; k <= 4; k++)
		{
			Play.Run(FormattableString.Invariant($"drag Screw_Driver {x[k - 1]} {y[k - 1]}\nwait 1"));
			Assert.True(Playing("Drill_Sound"));
			Assert.NotEqual(0f, GameObject.Find("Bolt" + k).transform.rotation.eulerAngles.z);
			Play.Run(k < 4 ? "wait 2.4" : "wait 3.4");
		}
		Play.Run(Ring("Needle") + "\nwait 1.1\ndrag Liquid2 -1.02 1.34\nwait 4.6\n" + Rub("Cotton2", -0.87f, 1.42f) + "\nwait 1.1");
		Assert.Equal(24, scene.stitch);
		Assert.True(Playing("Winning_Sound"));
		Assert.Equal(new Vector3(2.65f, 3.03f, 0f), Play.At("Next_Button"));
		Play.Run("click Next_Button\nwait 0.5");
		Assert.True(Play.Printed("load 8"));
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void BloodStepEndsOnlyWhenAllThreeStainsAreGone()
	{
		ToBlood();
		// Only two of the three stains are rubbed here; the one at -0.6,0 is left, so
		// Blood_Indication3 keeps alpha 1 and Hole1 stays hidden.
		Play.Run(Rub("Blood_Remover", -1.6f, 1.4f, 0.4f, 1.6f) + "\nwait 2.9");
		Assert.Equal(0f, Alpha("Hole1"));
		Assert.Equal(0.9354894f, Play.At("Blood_Remover").x);
		Assert.Equal(0f, Alpha("Blood_Indication1"));
		Assert.Equal(1f, Alpha("Blood_Indication3"));
		Play.Run(Rub("Blood_Remover", -0.6f, 0f) + "\nwait 2.9");
		Assert.Equal(1f, Alpha("Hole1"));
		Assert.Equal(10f, Play.At("Blood_Remover").x);
	}

	[Fact]
	public void BoltsGoIntoTheirOwnHolesAndUndoInOrder()
	{
		Scene7 scene = ToBlood();
		// Bolt1 dropped on Bolt2's hole is not counted and lies back near the tray, at y about
		// -3.657.
		Play.Run(Rub("Blood_Remover", -1.6f, 1.4f, 0.4f, 1.6f, -0.6f, 0f) + "\nwait 2.9\ndrag Bolt1 -1 2.5");
		Assert.Equal(0, scene.bolt);
		Assert.Equal(-3.657f, Play.At("Bolt1").y, 3);
		Play.Run("drag Bolt1 -1.8 2\ndrag Bolt2 -1 2.5\ndrag Bolt3 -0.2 2.5\ndrag Bolt4 0.6 2\nwait 1.1");
		Assert.Equal(4, scene.bolt);
		// Bolt2 before Bolt1: its collider is off, the screwdriver goes back to the tray.
		Play.Run("drag Screw_Driver 0 2.5\nwait 1");
		Assert.False(Playing("Drill_Sound"));
		Assert.Equal(new Vector3(0.19f, -7.65f, 0f), Play.At("Screw_Driver"));
		Play.Run("drag Screw_Driver -1.8 2\nwait 1");
		Assert.True(Playing("Drill_Sound"));
		Play.Run("wait 2.4\ndrag Screw_Driver 0 2.5\nwait 1");
		Assert.True(Playing("Drill_Sound"));
		Assert.NotEqual(0f, GameObject.Find("Bolt2").transform.rotation.eulerAngles.z);
	}
}
