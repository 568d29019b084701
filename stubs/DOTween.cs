// Stand-in for the DOTween plug-in (DG.Tweening): moves, scales and jumps of a Transform, played
// frame by frame by the engine stand-in; SetLoops(-1) repeats for ever; DOTween.Play and
// DOTween.Pause act on the tweens that carry the given id.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public class Tween
	{
		internal Transform target;
		internal Func<Vector3> start;
		internal Action<Vector3, float> apply;
		internal float duration, elapsed;
		internal int loops = 1;
		internal bool playing = true;
		internal object id;
		Vector3 from;
		bool begun;

		// Lands exactly on the end value.
		internal static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			return t >= 1 ? to : from + (to - from) * t;
		}

		// Returns false once the tween has ended.
		internal bool Advance(float dt)
		{
			if (!playing) return true;
			if (!begun) { from = start(); begun = true; }
			elapsed += dt;
			float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
			apply(from, t);
			if (t < 1) return true;
			if (loops > 0 && --loops == 0) return false;
			elapsed = 0;
			return true;
		}
	}

	public class Tweener : Tween { }

	public class Sequence : Tween { }

	public static class DOTween
	{
		internal static readonly List<Tween> tweens = new List<Tween>();

		public static int Play(object id) { return Set(id, true); }
		public static int Pause(object id) { return Set(id, false); }

		static int Set(object id, bool playing)
		{
			List<Tween> found = tweens.Where(t => Equals(t.id, id)).ToList();
			found.ForEach(t => t.playing = playing);
			return found.Count;
		}

		internal static void Tick(float dt)
		{
			foreach (Tween t in tweens.ToList())
				if (t.target == null || !t.Advance(dt)) tweens.Remove(t);
		}

		internal static T Add<T>(T tween, Transform target, float duration, Func<Vector3> start, Action<Vector3, float> apply) where T : Tween
		{
			tween.target = target;
			tween.duration = duration;
			tween.start = start;
			tween.apply = apply;
			tweens.Add(tween);
			return tween;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(), target, duration, () => target.position, (from, t) => target.position = Tween.Lerp(from, endValue, t));
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(), target, duration, () => target.localScale, (from, t) => target.localScale = Tween.Lerp(from, endValue, t));
		}

		// Travels straight to the end point while rising and falling numJumps times, each arc
		// jumpPower high.
		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
		{
			return DOTween.Add(new Sequence(), target, duration, () => target.position, (from, t) =>
			{
				float arc = t >= 1 ? 0 : jumpPower * (float)Math.Sin(Math.PI * (t * numJumps % 1));
				target.position = Tween.Lerp(from, endValue, t) + new Vector3(0, arc, 0);
			});
		}
	}

	public static class TweenSettingsExtensions
	{
		// -1 loops for ever; each loop starts again from where the tween first began.
		public static T SetLoops<T>(this T tween, int loops) where T : Tween
		{
			tween.loops = loops;
			return tween;
		}

		// The id that DOTween.Play and DOTween.Pause look for.
		public static T SetId<T>(this T tween, object id) where T : Tween
		{
			tween.id = id;
			return tween;
		}

		public static T Pause<T>(this T tween) where T : Tween
		{
			tween.playing = false;
			return tween;
		}
	}
}

// Imported by the scripts; they use none of their types.
namespace DG.Tweening.Core { }
namespace DG.Tweening.Plugins.Options { }
