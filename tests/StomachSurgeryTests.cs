/*
 * Plays the stomach surgery scene (scene 5) through fragments: ToCotton up to the cotton step,
 * Rub, Open through the cuts, opening and cleaning, and Close from the coin picker to the bandage.
 * The fragments end without a newline, so the tests join them with "\n". Presses is declared after
 * Open, which is allowed because constants may refer to each other in any order.
 */
using UnityEngine;
using Xunit;

public class StomachSurgeryTests
{
	// The level as a player plays it, step by step, following the hint arrows.
	const string ToCotton = "wait 1.6\ndrag Injection 0.15 -1.03\nwait 1.1\nclick Injection\nwait 4.7\ndrag Liquid1 -0.23 -0.25\nwait 4.6";
	const string Rub = "press Cotton\nmove -0.29 -0.88\nmove -0.1 -0.8\nmove -0.45 -0.95\nmove -0.2 -0.8\nrelease\nwait 1.1";
	const string Open = "press Marker\nmove -0.19 0.69\nmove -0.19 -0.81\nrelease\nwait 1.6\n"
		+ "press Blade\nmove -0.19 0.69\nmove -0.19 -0.81\nrelease\nwait 1.6\n"
		+ "drag Opener1 -0.1 -0.55\nwait 1.6\ndrag Opener2 -0.1 -0.55\nwait 0.5\n" + Presses + "wait 2.4\n"
		+ "drag Bacteria_Cleaner 0.4166527 0.7977076\nwait 0.2\ndrag Food_Sucker 0.55 0.05\nwait 0.2";
	const string Presses = "click Animation_button\nwait 0.3\nclick Animation_button\nwait 0.3\nclick Animation_button\nwait 0.3\nclick Animation_button\n";
	const string Close = "drag Coin_Picker 1.09 1.29\nwait 1.5\n" + Presses + "wait 2.1\n"
		+ "drag Needle -0.24 0.92\nwait 1.1\ndrag Liquid2 -0.15 -0.61\nwait 4.6\n"
		+ "press Cotton2\nmove -0.16 -0.32\nmove 0 -0.2\nmove -0.3 -0.4\nmove -0.16 -0.32\nrelease\nwait 1.6\n"
		+ "drag Bandage1 -0.07 1.33\nwait 5.1";

	[Fact]
	public void PlaysThroughToTheNextButton()
	{
		Play.From(5);
		Play.Run(ToCotton + "\n" + Rub + "\n" + Open + "\n" + Close);
		Assert.True(Play.Get<AudioSource>("Winning_Sound").isPlaying);
		Assert.True(Play.Get<ParticleSystem>("w_particles").isPlaying);
		Assert.Equal(new Vector3(2.5f, 2.922711f, 0), Play.At("Next_Button"));
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void RubbingOnlyOverTheStainEndsTheCottonStep()
	{
		Play.From(5);
		// A move to (1.5, -2) is off the stain and leaves its alpha at 1.
		Play.Run(ToCotton + "\npress Cotton\nmove 1.5 -2\nwait 0.5");
		Assert.Equal(1f, Play.Get<tk2dSprite>("Liquid1_Chest").color.a);
		Play.Run("move -0.29 -0.88");
		Assert.InRange(Play.Get<tk2dSprite>("Liquid1_Chest").color.a, 0.01f, 0.99f);
		// The object named col does not exist during the rub; it appears once the cotton step
		// ends.
		Assert.Null(GameObject.Find("col"));
		Play.Run("wait 0.5\nrelease\nwait 1.1");
		Assert.True(Play.Get<tk2dSprite>("Liquid1_Chest").color.a <= 0);
		// When the step ends, the cotton is moved off screen to x 10 and the marker is at its rest
		// position.
		Assert.Equal(10f, Play.At("Cotton").x);
		Assert.NotNull(GameObject.Find("col"));
		Assert.Equal(new Vector3(-0.16f, -3.87f, 0), Play.At("Marker"));
	}

	[Fact]
	public void CoinPickerTakesOnlyTheCoin()
	{
		Play.From(5);
		Play.Run(ToCotton + "\n" + Rub + "\n" + Open);
		Vector3 rest = Play.At("Coin_Picker");
		// Taken to the food spot at (0.55, 0.05), the coin picker is refused: it returns to rest,
		// its hint stays shown, and Thing1 remains.
		Play.Run("press Coin_Picker\nmove 0.55 0.05\nwait 0.3\nrelease\nwait 0.5");
		Assert.Equal(rest, Play.At("Coin_Picker"));
		Assert.Equal(1f, Play.Get<tk2dSprite>("Coin_Indication").color.a);
		Assert.NotNull(GameObject.Find("Thing1"));
		Play.Run("drag Coin_Picker 1.09 1.29\nwait 1.5");
		// On the coin spot, Thing1 is removed, Bg2 is hidden, and the animation button is set to
		// anim_btn1.
		Assert.Null(GameObject.Find("Thing1"));
		Assert.Equal(0f, Play.Get<tk2dSprite>("Bg2").color.a);
		Assert.Equal("anim_btn1", Play.Get<tk2dButton>("Animation_button").ActionDown);
	}
}
