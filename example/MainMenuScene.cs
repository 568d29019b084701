// Scene 0: the main menu, and the music object that stays on through every later scene.
using UnityEngine;

public static partial class Scenes
{
	static void MainMenu()
	{
		GameObject menu = Build.Obj("MainMenu");
		Build.Add<MainMenu>(menu);
		// The two link fields are filled here instead of being set on a saved object.
		Links_Fun links = Build.Add<Links_Fun>(menu);
		links.more = "https://example.org/more-games";
		links.privacy = "https://example.org/privacy";

		Build.Sprite("Bg_Container", 0, 0);
		Build.Sprite("Red", 0, 0, 0);
		// The tray, side pictures, titles and buttons start outside the view, at x ±8 or y ±9.
		Build.Sprite("Tray", 0, -9);
		Build.Sprite("Medical1", 8, 1.16f);
		Build.Sprite("Medical2", -8, 1.16f);
		Build.Sprite("Title1", 0, 9);
		Build.Sprite("Title2", -0.07f, 9);
		GameObject play = Build.Sprite("Play_Button", 0, -9);
		Build.Add<ButtonEffect>(play);
		// Its box is 2 by 1, wider than the default.
		Build.Button(play, menu, "play_btn", 2, 1);
		Build.Button(Build.Sprite("More_Button", 2.31f, -9), menu, "more_btn");
		Build.Button(Build.Sprite("Privacy_policy", -2.3f, -9), menu, "privacy_btn");
		Build.Sound("Button_Sound");

		GameObject music = Build.Obj("BgSound");
		Build.Add<BgSoundScript>(music);
		// Both music sources are children of BgSound, so they go wherever that object goes.
		Build.Sound("s_bg", music.transform);
		Build.Sound("s_bg2", music.transform);
	}
}
