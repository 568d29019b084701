/*
 * Checks the menu scene. Background music started in scene 0 keeps the same BgSound object after
 * scene 1 loads, and after the 8 s intro the More and Privacy buttons print their open commands
 * and Play loads scene 1.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void MusicStartsAndOutlivesTheSceneLoad()
	{
		Play.From(0);
		Play.Run("wait 0.1");
		GameObject music = GameObject.Find("BgSound");
		Assert.True(Play.Get<AudioSource>("s_bg").isPlaying);
		Play.Run("load 1\nwait 0.1");
		// The same object, not a new one, must be found after the load, and it keeps playing.
		Assert.Same(music, GameObject.Find("BgSound"));
		Assert.True(Play.Get<AudioSource>("s_bg").isPlaying);
	}

	[Fact]
	public void IntroEndsThenButtonsOpenLinksAndPlay()
	{
		Play.From(0);
		Play.Run("wait 8");
		Assert.Equal(new Vector3(0f, -2.28f, 0f), Play.At("Play_Button"));
		Assert.Equal(0f, Play.Get<tk2dSprite>("Red").color.a);
		Play.Run("click More_Button\nwait 0.5\nclick Privacy_policy\nwait 0.5");
		Assert.True(Play.Printed("open https://example.org/more-games"));
		Assert.True(Play.Printed("open https://example.org/privacy"));
		Play.Run("click Play_Button\nwait 0.5");
		Assert.Equal(1, Application.loadedLevel);
	}
}
