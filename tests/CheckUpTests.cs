/*
 * Drives the check-up scene (scene 3) through player command scripts and asserts the result of
 * each tool in turn. CheckUp plays the thermometer, mask, blood-pressure pump, heart checker and
 * syringe for a given selection. Inject finishes the injection. The tests then check where Next
 * leads for each selection value. Every test begins with Play.From, so each starts on a freshly
 * loaded scene.
 */
using UnityEngine;
using Xunit;

public class CheckUpTests
{
	// Scene 3 for the organ chosen, played up to the syringe's last drag; checks each step.
	static void CheckUp(int selection)
	{
		Play.From(3);
		GameManager.Instance.selection = selection;
		Play.Run("wait 1.2\ndrag Thermameter 0.5 1.5\nwait 8");
		Assert.Equal("99", Play.Get<tk2dTextMesh>("Text1").text);
		Play.Run("drag Mask -0.2 1.7\nwait 1.5");
		Assert.True(Play.Get<AudioSource>("Pumping").isPlaying);
		Play.Run("wait 0.5");
		Assert.False(Play.Get<AudioSource>("Pumping").isPlaying);
		Play.Run("wait 2\nclick Bp_Pump\nwait 8");
		Assert.Equal("130", Play.Get<tk2dTextMesh>("Upper_Bp").text);
		Assert.Equal("80", Play.Get<tk2dTextMesh>("Lower_Bp").text);

		GameObject line = Object.FindObjectOfType<SceneThree>().heart_line;
		Play.Run("drag Heart_Checker 0.06 -2.2");
		// An inactive-to-active change counts as one flash, so a line that stays lit counts once;
		// four flashes within 360 steps (6 * 60), with the line off at the end, are expected.
		int flashes = 0;
		for (int frame = 0; frame < 6 * 60; frame++)
		{
			bool was = line.activeSelf;
			Host.Step();
			if (line.activeSelf && !was) flashes++;
		}
		Assert.Equal(4, flashes);
		Assert.False(line.activeSelf);

		// Drag's i is 0: a short drag hides and brings back the first syringe hint.
		Play.Run("wait 0.5\npress Injection\nmove -2 -3");
		// The hint's alpha is 0 while the syringe is held away from its target.
		Assert.Equal(0f, Hint(1));
		Play.Run("release\nwait 0.1");
		// Let go short of its target, the syringe returns to its rest position (-1.11, -3.94, 0),
		// and its hint comes back at alpha 1.
		Assert.Equal(new Vector3(-1.11f, -3.94f, 0f), Play.At("Injection"));
		Assert.Equal(1f, Hint(1));
		Play.Run("drag Injection 0 -0.3\nwait 1\ndrag Injection_Filler -0.3 0\nwait 0.5\nclick Injection\nwait 4");
		Assert.True(Play.Get<tk2dSpriteAnimator>("Injection").Playing);
	}

	/// <summary>
	/// Reads the alpha of the sprite named Injection_Indication followed by n; for example, n = 3
	/// reads Injection_Indication3.
	/// </summary>
	static float Hint(int n) { return Play.Get<tk2dSprite>("Injection_Indication" + n).color.a; }

	static void Inject()
	{
		// After the drag to the patient, the hurt sound must be playing 2.6 s later; the further
		// 1.5 s lets the step finish before callers check what follows.
		Play.Run("drag Injection -2.2 -2.9\nwait 2.6");
		Assert.True(Play.Get<AudioSource>("Hurt").isPlaying);
		Play.Run("wait 1.5");
	}

	[Fact]
	public void CheckUpEndsInTheChosenSurgery()
	{
		CheckUp(2);
		Inject();
		// For selection 2 the head scanner stays off screen at x = -10, so Next is the way on; it
		// loads scene 4 and prints the ad request.
		Assert.Equal(-10f, Play.At("Head_Scanner").x);
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Play.Printed("ad: interstitial asked for (ads)"));
	}

	[Fact]
	public void BrainGetsTheHeadScannerBeforeNext()
	{
		CheckUp(1);
		// Drag's i is now 1: the third hint goes and comes back, the first stays hidden.
		Play.Run("press Injection\nmove 0 -3");
		Assert.Equal(0f, Hint(3));
		Play.Run("release\nwait 0.1");
		Assert.Equal(1f, Hint(3));
		Assert.Equal(0f, Hint(1));
		Inject();
		// For selection 1 the scanner comes on screen and Next waits off screen at x = 10; only
		// after the scanner is clicked does Next load scene 7.
		Assert.Equal(new Vector3(-2.595269f, 1.15f, 0f), Play.At("Head_Scanner"));
		Assert.Equal(10f, Play.At("Next_Button").x);
		Play.Run("click Head_Scanner\nwait 3.5\nclick Next_Button\nwait 0.5");
		Assert.Equal(7, Application.loadedLevel);
	}

	[Theory]
	[InlineData(3, 6)]
	[InlineData(4, 5)]
	[InlineData(0, 3)]
	public void NextLoadsTheSurgeryOfTheSelectionAndAsksForAnAd(int selection, int level)
	{
		Play.From(3);
		GameManager.Instance.selection = selection;
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(level, Application.loadedLevel);
		Assert.True(Play.Printed("ad: interstitial asked for (ads)"));
	}

	[Fact]
	public void ToolLetGoShortGoesBackWithItsHint()
	{
		Play.From(3);
		// The thermometer is pressed and moved away from its target, so no reading is taken and
		// Text1 stays empty.
		Play.Run("wait 1.2\npress Thermameter\nmove 2 0");
		Assert.Equal(0f, Play.Get<tk2dSprite>("Thermameter_Indication").color.a);
		Play.Run("release\nwait 0.1");
		Assert.Equal(new Vector3(0.05f, -3.94f, 0f), Play.At("Thermameter"));
		Assert.Equal(1f, Play.Get<tk2dSprite>("Thermameter_Indication").color.a);
		Assert.True(Play.Get<iTween>("Thermameter_Indication").enabled);
		Assert.Equal("", Play.Get<tk2dTextMesh>("Text1").text);
	}
}
