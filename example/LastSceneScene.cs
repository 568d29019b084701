// Scene 8: the last scene with the balloon game.
using UnityEngine;

public static partial class Scenes
{
	static void LastScene()
	{
		Build.Add<LastScene>(Build.Obj("LastScene"));
		// Out of view above until the rating is asked for.
		Build.Add<RateUSDailouge>(Build.Sprite("RateUs_Callout", 0, 12));

		Build.Add<BalloonGamePlay>(Build.Obj("BalloonGamePlay"));
		Build.Obj("score", -6f, 4f).AddComponent<tk2dTextMesh>();
		Build.Obj("balloonParticle").AddComponent<ParticleSystem>();
		Build.Sprite("gift_new", 0, -12);
		Build.Sound("s_pop");
		Balloon("Balloon1", -4.5f, 0, "balloon", "gift_car");
		Balloon("Balloon2", -1.5f, 1, "balloon", "gift_ball");
		Balloon("Balloon3", 1.5f, 0, "empty", "gift_none");
		Balloon("Balloon4", 4.5f, 1, "balloon", "gift_bear");
	}

	// A balloon: its thread, its shine, and the gift it carries (the third child).
	static void Balloon(string name, float x, float y, string tag, string gift)
	{
		GameObject b = Build.Sprite(name, x, y, sprite: "balloon");
		b.tag = tag;
		b.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 2f);
		Build.Add<DestroyBallon>(b);
		Build.Sprite("Thread", x, y - 1.5f, parent: b.transform);
		Build.Sprite("Shine", x - 0.3f, y + 0.5f, parent: b.transform);
		Build.Sprite("Gift", x, y, sprite: gift, parent: b.transform);
	}
}
