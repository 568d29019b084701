/*
 * Covers organ selection (scene 1), the ambulance (scene 2) and the balloon scene (scene 8). In
 * scene 1, Next and Back step the organ row, and a card click writes
 * GameManager.Instance.selection and loads scene 2. The ambulance scene moves only the chosen
 * organ, and with no card picked it only plays its siren. Scene 8 tests pop balloons, count score
 * and bring in the rating callout.
 */
using UnityEngine;
using Xunit;

public class ScenesOneTwoLastTests
{
	[Fact]
	public void OrganRowStepsBothWaysAndHeartCardLoadsAmbulance()
	{
		Play.From(1);
		// Escape in scene 1 goes back to scene 0, and the test then loads scene 1 again.
		Play.Run("wait 0.1\nkey Escape\nwait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Play.Run("load 1\nwait 0.1");
		// Each Next moves the row left, and it stops at -18.73: a fourth Next leaves it there.
		foreach (float x in new[] { -6.41f, -12.25f, -18.73f, -18.73f })
		{
			Play.Run("click Next_Button\nwait 0.5");
			Assert.Equal(x, Play.At("Objects_Container").x);
		}
		Play.Run("click Back_Button\nwait 0.5\nclick Back_Button\nwait 0.5\nclick Back_Button\nwait 0.5\nclick Back_Button\nwait 0.5");
		// Four Backs bring the row back to x = 0.
		Assert.Equal(0f, Play.At("Objects_Container").x);
		Play.Run("click Next_Button\nwait 0.5\nclick heart_card\nwait 0.5");
		Assert.Equal(2, GameManager.Instance.selection);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Play.Printed("ad: interstitial asked for (ads)"));
	}

	[Theory]
	[InlineData(0, "brain_card", 1)]
	[InlineData(2, "lungs_card", 3)]
	[InlineData(3, "stomach_card", 4)]
	public void EachCardSetsItsOrgan(int nexts, string card, int code)
	{
		Play.From(1);
		Play.Run("wait 0.1");
		for (int i = 0; i < nexts; i++) Play.Run("click Next_Button\nwait 0.5");
		Play.Run("click " + card + "\nwait 0.5");
		Assert.Equal(code, GameManager.Instance.selection);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void AmbulanceDrivesToTheHeartThenNextLoadsCheckUp()
	{
		Play.From(1);
		Play.Run("wait 0.1\nclick Next_Button\nwait 0.5\nclick heart_card\nwait 0.5");
		// Keeps the highest y of the heart over ten 0.1 s waits, because the test only needs it to
		// have risen above 0 at some point.
		float top = float.MinValue;
		for (int i = 0; i < 10; i++)
		{
			Play.Run("wait 0.1");
			top = System.Math.Max(top, Play.At("Heart").y);
		}
		Assert.True(top > 0f);
		Assert.True(Play.Get<Rotation>("Heart").enabled);
		// Only the chosen organ turns; the brain keeps angle 0.
		Assert.NotEqual(0f, GameObject.Find("Heart").transform.rotation.eulerAngles.z);
		Assert.Equal(0f, GameObject.Find("Brain").transform.rotation.eulerAngles.z);
		Play.Run("wait 4");
		// Four seconds on, the ambulance has parked on its last frame, Next has come on screen,
		// and the siren has stopped.
		Assert.Equal(new Vector3(-0.801f, -2.487f, 0), Play.At("Ambulance"));
		Assert.Equal("ambulance-4", Play.Get<tk2dSprite>("Ambulance").CurrentSprite.name);
		Assert.Equal(new Vector3(2.68f, 3.07f, 0), Play.At("Next_Button"));
		Assert.False(Play.Get<AudioSource>("Ambulance_Sound").isPlaying);
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void NoSelectionOnlyPlaysTheSiren()
	{
		// Starting straight at scene 2, no card is picked: the ambulance stays put, Next stays off
		// screen at y 7, and no organ rotates.
		Play.From(2);
		Vector3 start = Play.At("Ambulance");
		Play.Run("wait 8");
		Assert.True(Play.Get<AudioSource>("Ambulance_Sound").isPlaying);
		Assert.Equal(start, Play.At("Ambulance"));
		Assert.Equal(7f, Play.At("Next_Button").y);
		foreach (string organ in new[] { "Brain", "Heart", "Lungs", "Stomach" })
			Assert.False(Play.Get<Rotation>(organ).enabled);
	}

	[Fact]
	public void RateUsCalloutComesInAfterThreeSecondsAndEscapeGoesBack()
	{
		Play.From(8);
		Play.Run("wait 2.9");
		// At 2.9 s the callout is still above at y 12; by 4.1 s it is in place at the origin.
		Assert.Equal(12f, Play.At("RateUs_Callout").y);
		Play.Run("wait 1.2");
		Assert.Equal(Vector3.zero, Play.At("RateUs_Callout"));
		Play.Run("key Escape\nwait 0.1");
		// Escape in scene 8 loads scene 7.
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void ClickedBalloonsPopAloneAndGiftsScore()
	{
		Play.From(8);
		Play.Run("wait 0.5\nclick Balloon1\nwait 0.1");
		// Only the clicked balloon goes; its neighbour stays, the particles play where it was, and
		// a gift sprite is spawned.
		Assert.Null(GameObject.Find("Balloon1"));
		Assert.NotNull(GameObject.Find("Balloon2"));
		Assert.True(Play.Get<AudioSource>("s_pop").isPlaying);
		Assert.True(Play.Get<ParticleSystem>("balloonParticle").isPlaying);
		Assert.Equal(new Vector3(-4.5f, 0.5f, 0), Play.At("balloonParticle"));
		Assert.Equal("gift_car", Play.Get<tk2dSprite>("gift_new(Clone)").CurrentSprite.name);
		Play.Run("wait 0.5");
		// After 0.5 s the gift has flown to the score text.
		Assert.Equal(Play.At("score"), Play.At("gift_new(Clone)"));
		Play.Run("click Balloon3\nwait 0.5");
		Assert.Null(GameObject.Find("Balloon3"));
		Assert.NotNull(GameObject.Find("Balloon4"));
		Assert.Equal("1", Play.Get<tk2dTextMesh>("score").text);
		Play.Run("click Balloon4\nwait 3");
		// Balloon2, never clicked, is still there after 3 s, and two pops give a score of 2.
		Assert.NotNull(GameObject.Find("Balloon2"));
		Assert.Equal("2", Play.Get<tk2dTextMesh>("score").text);
		Assert.Equal(Vector3.zero, Play.At("RateUs_Callout"));
	}

	[Fact]
	public void MissPopsNothingAndScoreStopsAtTwentyFive()
	{
		Play.From(8);
		// A tap at (0, -3) hits no balloon, so nothing pops and no sound plays.
		Play.Run("wait 0.5\ntap 0 -3\nwait 0.1");
		Assert.False(Play.Get<AudioSource>("s_pop").isPlaying);
		Assert.NotNull(GameObject.Find("Balloon3"));
		// ScoreCounter is set straight to 25; a pop still removes the balloon, but the text stays
		// at 25.
		Play.Get<BalloonGamePlay>("BalloonGamePlay").ScoreCounter = 25;
		Play.Run("click Balloon1\nwait 0.1");
		Assert.Null(GameObject.Find("Balloon1"));
		Assert.Equal("25", Play.Get<tk2dTextMesh>("score").text);
	}
}
