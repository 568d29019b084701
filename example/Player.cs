// The player's hand: each command moves the pointer, presses, holds a key or waits, in frames of
// the engine stand-in. Positions are world units.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// A drag or move takes this many frames however far it goes.
	/// </summary>
	const int MoveFrames = 10;
	/// <summary>
	/// This holds the last pointer position, and Move starts its glide from here.
	/// </summary>
	static Vector3 at;

	public static void Run(string line)
	{
		// Everything after '#' is dropped, and a null separator splits on any whitespace.
		string[] w = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			// A missing word throws IndexOutOfRangeException, and a bad number throws
			// FormatException.
			case "load": Host.Load(int.Parse(w[1])); break;
			case "wait": Host.Wait(Number(w[1])); break;
			case "click": if (PointAt(w[1])) Click(); break;
			case "tap": Point(Number(w[1]), Number(w[2])); Click(); break;
			// A drag presses on the named object, glides to (x, y), then releases, all in one
			// command. If no object is found it does nothing.
			case "drag":
				if (!PointAt(w[1])) break;
				Button(true);
				Move(Number(w[2]), Number(w[3]));
				Button(false);
				break;
			case "press": if (PointAt(w[1])) Button(true); break;
			case "move": Move(Number(w[1]), Number(w[2])); break;
			case "release": Button(false); break;
			case "key": Host.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); Host.Step(); break;
			case "show": Show(w[1]); break;
			default: Host.Print("unknown command: " + line); break;
		}
	}

	/// <summary>
	/// The invariant culture makes "1.5" parse the same under any locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Point(float x, float y)
	{
		at = new Vector3(x, y, 0);
		Host.SetPointer(x, y);
	}

	static bool PointAt(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) Host.Print("no " + name);
		else Point(go.transform.position.x, go.transform.position.y);
		return go != null;
	}

	static void Button(bool down)
	{
		Host.SetButton(down);
		// Each press or release takes one frame, so a click takes two.
		Host.Step();
	}

	static void Click()
	{
		Button(true);
		Button(false);
	}

	// Glides the pointer there over a few frames.
	static void Move(float x, float y)
	{
		Vector3 from = at;
		for (int i = 1; i <= MoveFrames; i++)
		{
			// For a glide from (0, 0) to (1, 2), frame 5 puts the pointer at (0.5, 1), and frame
			// 10 lands exactly on the target.
			Vector3 p = from + (new Vector3(x, y, 0) - from) * ((float)i / MoveFrames);
			Point(p.x, p.y);
			Host.Step();
		}
	}

	static void Show(string name)
	{
		GameObject go = GameObject.Find(name) ?? Host.Find(name);
		if (go == null) { Host.Print("no " + name); return; }
		Transform t = go.transform;
		// Numbers print with up to three decimals and a dot, whatever the locale.
		string line = FormattableString.Invariant($"{name}: position {t.position.x:0.###},{t.position.y:0.###} scale {t.localScale.x:0.###},{t.localScale.y:0.###} rotation {t.rotation.eulerAngles.z:0.###} active {go.activeInHierarchy}");
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null) line += FormattableString.Invariant($" sprite {sprite.CurrentSprite.name} alpha {sprite.color.a:0.###}");
		tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
		if (text != null) line += " text " + text.text;
		AudioSource sound = go.GetComponent<AudioSource>();
		if (sound != null) line += sound.isPlaying ? " playing" : " silent";
		Host.Print(line);
	}
}
