/*
 * Plays the heart surgery scene (scene 4) from the scripted Level string and checks single steps
 * by replaying Level up to a chosen step. Rub, Stroke and Button4 are command fragments reused
 * inside Level and in the tests. Upto cuts Level at the first occurrence of a step's text, so each
 * test starts where a player would be at that point. Scene finds the live SceneFour object to read
 * its mark, cuts and vein counters.
 */
using UnityEngine;
using Xunit;

public class HeartSurgeryTests
{
	/// <summary>
	/// Rubs back and forth along y = 2.38 over the stain and then lets go. It ends in a newline so
	/// the next fragment starts as its own command.
	/// </summary>
	const string Rub = "move -0.22 2.38\nmove 0.3 2.38\nmove -0.7 2.38\nmove 0.3 2.38\nrelease\n";
	/// <summary>
	/// One stroke from y 3.1 down to 0.4 at x -0.2, used by both the marker and the blade.
	/// </summary>
	const string Stroke = "move -0.2 3.1\nmove -0.2 0.4\nrelease\n";
	/// <summary>
	/// Four clicks of the animation button 0.5 s apart, used once to open the chest and once to
	/// close it.
	/// </summary>
	const string Button4 = "click Animation_button\nwait 0.5\nclick Animation_button\nwait 0.5\nclick Animation_button\nwait 0.5\nclick Animation_button\n";
	// The whole level as a player plays it, following each hint arrow.
	const string Level = "wait 1.2\ndrag Injection 0.92 1.76\nwait 1.2\nclick Injection\nwait 4.5\ndrag Liquid1 -0.21 2.31\nwait 5\n"
		+ "press Cotton\n" + Rub + "wait 1\npress Marker\n" + Stroke + "wait 1.2\npress Blade\n" + Stroke
		+ "wait 1.7\ndrag Opener1 -0.09 1.7\nwait 1.7\ndrag Opener2 -0.09 1.7\nwait 1\n" + Button4
		+ "wait 1.2\ndrag Scissor -0.93 0.46\nwait 2\ndrag Scissor 0.78 0.68\nwait 1.3\ndrag Old_Heart -0.45 -3.63\nwait 2.7\n"
		+ "drag New_Heart -0.16 0.62\nwait 2.2\ndrag New_Vein1 -0.9 2.3\ndrag New_Vein2 0.2 2.6\ndrag New_Vein3 1.2 2.3\nwait 2.2\n"
		+ "drag Current_Tool -0.16 0.78\nwait 2.7\n" + Button4 + "wait 2.2\ndrag Needle -0.24 0.92\nwait 1.2\n"
		+ "drag Liquid2 -0.21 2.31\nwait 5\npress Cotton2\n" + Rub + "wait 1.7\ndrag Bandage1 -0.17 1.68\nwait 5.5";

	// Plays the level from its start up to the given step.
	static void Upto(string step)
	{
		Play.From(4);
		// IndexOf finds the first match, so a step must be named by text that first appears where
		// it is meant, e.g. "drag Scissor -0.93" rather than "drag Scissor". If the text is
		// absent, IndexOf gives -1 and Substring throws.
		Play.Run(Level.Substring(0, Level.IndexOf(step)));
	}

	/// <summary>
	/// Looked up on every read rather than stored, so a scene loaded by From is found.
	/// </summary>
	static SceneFour Scene { get { return Object.FindObjectOfType<SceneFour>(); } }

	[Fact]
	public void HeartSurgeryPlaysToTheNextScene()
	{
		Play.From(4);
		Play.Run(Level);
		Assert.Equal("chest-0", Play.Get<tk2dSprite>("Upper_Body").CurrentSprite.name);
		// vein reaches 3 once all three new veins are placed.
		Assert.Equal(3, Scene.vein);
		Assert.True(Play.Get<AudioSource>("Winning_Sound").isPlaying);
		Assert.Equal(new Vector3(2.62f, 2.96f, 0), Play.At("Next_Button"));
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void ToolLetGoShortGoesBackWithItsHint()
	{
		Upto("drag Injection");
		// While the syringe is held off target, its hint is hidden and the hint's tween is
		// disabled.
		Play.Run("press Injection\nmove 0 0");
		Assert.Equal(0f, Play.Get<tk2dSprite>("Injection_Indication").color.a);
		Assert.False(Play.Get<iTween>("Injection_Indication").enabled);
		Play.Run("release");
		Assert.Equal(new Vector3(-0.04f, -3.82f, 0), Play.At("Injection"));
		Assert.Equal(1f, Play.Get<tk2dSprite>("Injection_Indication").color.a);
		Assert.True(Play.Get<iTween>("Injection_Indication").enabled);
		// After a short let-go the syringe keeps its drag and scale components, so it can be tried
		// again.
		Assert.NotNull(Play.Get<ScaleBtnEffect>("Injection"));
		Assert.NotNull(Play.Get<Drag1>("Injection"));

		// On its target it stays with the scene: no snap back, the hint stays hidden.
		Play.Run("drag Injection 0.92 1.76\nwait 1.2");
		Assert.Equal(new Vector3(1.308875f, 2.244246f, 0), Play.At("Injection"));
		// Once placed on target, its Drag1 is removed, so it can no longer be dragged.
		Assert.Null(Play.Get<Drag1>("Injection"));
		Assert.Equal(0f, Play.Get<tk2dSprite>("Injection_Indication").color.a);
	}

	[Fact]
	public void CottonRubsOnlyOverTheStain()
	{
		Upto("press Cotton");
		// Moves at x = 1.5 are off the stain and leave its alpha at 1.
		Play.Run("press Cotton\nmove 1.5 0\nmove 1.5 2.38");
		Assert.Equal(1f, Play.Get<tk2dSprite>("Liquid1_Chest").color.a);
		Play.Run("move 0.2 2.38");
		float a = Play.Get<tk2dSprite>("Liquid1_Chest").color.a;
		// Only the move at x 0.2 is over the stain, and it fades the stain partly.
		Assert.InRange(a, 0.5f, 0.96f);
		Play.Run("release\nwait 0.5");
		// Letting go leaves the fade where it was, and mark stays 0.
		Assert.Equal(a, Play.Get<tk2dSprite>("Liquid1_Chest").color.a);
		Assert.Equal(0, Scene.mark);
	}

	[Fact]
	public void MarkAndCutPointsCountOnce()
	{
		// Round the side, then up and down the top of the line twice: d1..d5 each count once.
		const string Top = "move 1.5 -3.8\nmove 1.5 3.1\nmove -0.2 3.1\nmove -0.2 2\nmove -0.2 3.1\nmove -0.2 2\nrelease\n";
		Upto("press Marker");
		Play.Run("press Marker\n" + Top);
		// Going over d1..d5 twice still gives mark 5. Each reached point is shown and has its
		// collider turned off, and d6, never reached, stays hidden.
		Assert.Equal(5, Scene.mark);
		Assert.Equal(1f, Play.Get<tk2dSprite>("d5").color.a);
		Assert.False(Play.Get<BoxCollider>("d5").enabled);
		Assert.Equal(0f, Play.Get<tk2dSprite>("d6").color.a);
		// Finishing with Stroke brings mark to 11; the blade then follows Top, so cuts reaches 5.
		Play.Run("press Marker\n" + Stroke + "wait 1.2\npress Blade\n" + Top);
		Assert.Equal(11, Scene.mark);
		Assert.Equal(5, Scene.cuts);
		// Released before the line was finished, the blade goes back to its rest position.
		Assert.Equal(new Vector3(0.37f, -3.74f, 0), Play.At("Blade"));
		Play.Run("press Blade\n" + Stroke + "wait 0.1");
		// The full stroke completes cuts at 11 and hides the drawn marks.
		Assert.Equal(11, Scene.cuts);
		Assert.Equal(0f, Play.Get<tk2dSprite>("Marks").color.a);
	}

	[Fact]
	public void ScissorCutsVein1ThenVein2ByS()
	{
		Upto("drag Scissor -0.93");
		Play.Run("press Scissor\nmove 0 0");
		Assert.Equal(0f, Play.Get<tk2dSprite>("Scissor_Indication2").color.a);
		Play.Run("release\ndrag Scissor -0.93 0.46\nwait 2");
		// s becomes 1 once vein 1 is cut.
		Assert.Equal(1, Play.Get<Drag1>("Scissor").s);

		// Vein1 is done: touching it again cuts nothing, and the hint is now Scissor_Indication1.
		Play.Run("drag Scissor -0.93 0.46\nwait 1.3");
		// The scissor is back at rest, its hint switched to Scissor_Indication1, and the old heart
		// is not yet draggable.
		Assert.Equal(new Vector3(0.1297063f, -3.804967f, 0), Play.At("Scissor"));
		Assert.Equal(1f, Play.Get<tk2dSprite>("Scissor_Indication1").color.a);
		Assert.Null(Play.Get<Drag1>("Old_Heart"));
		Play.Run("drag Scissor 0.78 0.68\nwait 1.3");
		// Cutting vein 2 gives the old heart its Drag1, so it can be lifted out.
		Assert.NotNull(Play.Get<Drag1>("Old_Heart"));
	}
}
