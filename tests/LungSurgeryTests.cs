/*
 * Plays the lung surgery scene, reached by "load 6" from scene 0, through fragments that each
 * cover one stage. ToLaser runs up to the bacteria cleaner, Laser sweeps the four pores, each Tube
 * run fills one pore, and ToEnd closes and bandages. Joined in that order they play the whole
 * level.
 */
using UnityEngine;
using Xunit;

public class LungSurgeryTests
{
	/// <summary>
	/// Four clicks of the animation button, then a 2.5 s wait so the animation can end before the
	/// next tool.
	/// </summary>
	const string Presses = "click Animation_button\nwait 0.5\nclick Animation_button\nwait 0.5\nclick Animation_button\nwait 0.5\nclick Animation_button\nwait 2.5\n";

	// Injection, liquid and cotton, eleven marks, eleven cuts, the openers, four presses to open
	// the chest, the bacteria cleaner.
	const string ToLaser = "load 6\nwait 2\ndrag Injection 0.52 0.8\nwait 1.5\nclick Injection\nwait 5\n"
		+ "drag Liquid1 -0.32 0.28\nwait 5\n"
		+ "press Cotton\nmove 0 0.33\nmove 0.5 0.6\nmove -0.5 0.1\nmove 0.5 0.6\nmove -0.5 0.1\nmove 0.5 0.6\nrelease\nwait 1.5\n"
		+ "press Marker\nmove 0.1 -1.2\nmove 0.1 1.8\nrelease\nwait 2\n"
		+ "press Blade\nmove 0.1 -1.2\nmove 0.1 1.8\nrelease\nwait 2\n"
		+ "drag Opener1 -0.1 -0.55\nwait 2\ndrag Opener2 -0.1 -0.55\nwait 1\n" + Presses
		+ "drag Bacteria_Cleaner 1.14 0.45\nwait 0.5\n";

	// The laser swept over the four pores.
	const string Laser = "press Laser\nmove 0.52 2.5\nmove 1.39 1.93\nmove 1.89 1.07\nmove 2.27 -0.65\nrelease\nwait 2\n";

	/// <summary>
	/// One tube drag; the full level uses it four times, once per pore.
	/// </summary>
	const string Tube = "drag Tube 1.24 0.59\nwait 2.5\n";

	// Four presses close the chest; needle, second liquid and cotton, bandage.
	const string ToEnd = "wait 0.5\n" + Presses + "drag Needle -0.24 0.92\nwait 1.5\ndrag Liquid2 -0.09 -0.07\nwait 5\n"
		+ "press Cotton2\nmove -0.16 -0.32\nmove 0.3 0\nmove -0.6 -0.6\nmove 0.3 0\nmove -0.6 -0.6\nmove 0.3 0\nrelease\nwait 2\n"
		+ "drag Bandage1 -0.07 1.33\nwait 5";

	[Fact]
	public void LungSurgeryPlaysToTheNextButtonWhichLoadsTheLastScene()
	{
		Play.From(0);
		Play.Run(ToLaser + Laser + Tube + Tube + Tube + Tube + ToEnd);
		Assert.True(Play.Get<AudioSource>("Winning_Sound").isPlaying);
		Assert.Equal(new Vector3(2.64f, 2.99f, 0f), Play.At("Next_Button"));
		Play.Run("click Next_Button\nwait 0.5");
		Assert.Equal(8, Application.loadedLevel);
	}

	[Fact]
	public void EachPoreCountsOnceAndTheFourthStopsTheLaser()
	{
		Play.From(0);
		// The laser is dragged to the first pore twice, yet pore counts it once.
		Play.Run(ToLaser + "drag Laser 0.52 2.5\nwait 0.2\ndrag Laser 0.52 2.5\nwait 0.2");
		Scene6 scene = Object.FindObjectOfType<Scene6>();
		Assert.Equal(1, scene.pore);
		Assert.Equal(0f, Play.Get<tk2dSprite>("Pore1_Indication").color.a);
		Assert.Equal(1f, Play.Get<tk2dSprite>("Pore2_Indication").color.a);
		Assert.True(Play.Get<AudioSource>("Laser_Sound").isPlaying);

		// The other three pores bring pore to 4, which stops the laser sound and removes the
		// laser's Drag3.
		Play.Run("drag Laser 1.39 1.93\ndrag Laser 1.89 1.07\ndrag Laser 2.27 -0.65\nwait 0.2");
		Assert.Equal(4, scene.pore);
		Assert.False(Play.Get<AudioSource>("Laser_Sound").isPlaying);
		Assert.Null(Play.Get<Drag3>("Laser"));
	}

	[Fact]
	public void TheTubesFourDropsReachTheFourPoresInTurn()
	{
		Play.From(0);
		Play.Run(ToLaser + Laser);
		for (int k = 1; k <= 4; k++)
		{
			// After 0.6 s the k-th cream is shown and the next one is not yet shown.
			Play.Run("drag Tube 1.24 0.59\nwait 0.6");
			Assert.Equal(1f, Play.Get<tk2dSprite>("Pore" + k + "_Cream").color.a);
			if (k < 4) Assert.Equal(0f, Play.Get<tk2dSprite>("Pore" + (k + 1) + "_Cream").color.a);
			Play.Run("wait 2");
			// Two seconds later that cream has faded below alpha 0 and its pore is gone from view.
			Assert.True(Play.Get<tk2dSprite>("Pore" + k + "_Cream").color.a < 0);
			Assert.True(Play.Get<tk2dSprite>("Pore" + k).color.a <= 0);
		}
		// After the fourth pore the animation button is enabled again with anim_btn1 as its
		// action.
		Assert.Equal("anim_btn1", Play.Get<tk2dButton>("Animation_button").ActionDown);
		Assert.True(Play.Get<tk2dButton>("Animation_button").enabled);
	}
}
