using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the scene classes keep static state, as Unity does: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A run of the game through the start's scene table, played by taps, keys and passing time.
class Game
{
	public readonly Engine Engine;

	public readonly string Prefs;

	// A new run from that scene: static fields as a new process has them, and its own PlayerPrefs file unless one is given.
	public Game (string scene, string prefs = null)
	{
		// Clears every non-const static field of the scene types to its default, so scores and
		// flags from an earlier test don't carry into this one. Literals are skipped because
		// reflection can't write them.
		foreach (var type in Program.Scenes.Values.SelectMany (types => types))
			foreach (var field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral)
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		Prefs = prefs ?? Stored ();
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Prefs);
		Engine = new Engine (Program.Scenes, scene);
		// One frame so the start scene has drawn its first screen before a test reads it.
		Engine.Frame (0.02f);
	}

	// A PlayerPrefs file that holds these "key=value" lines.
	public static string Stored (params string[] lines)
	{
		// A fresh name per call, so no two runs share stored scores.
		string path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".prefs");
		File.WriteAllLines (path, lines);
		return path;
	}

	public string Scene => Engine.Scene;

	public IEnumerable<string> Texts => Engine.Screen.Select (item => item.Text);

	public bool Shows (string text) => Texts.Contains (text);

	public bool HasButton (string caption) => Engine.Screen.Any (item => item.Kind == "button" && item.Enabled && item.Text == caption);

	// The text of the first label drawn right after the one that says this.
	public string After (string text)
	{
		var labels = Engine.Screen.Where (item => item.Kind == "label").Select (item => item.Text).ToList ();
		// IndexOf gives -1 when no label says the text, and this then returns the first label
		// instead of failing.
		return labels[labels.IndexOf (text) + 1];
	}

	// The digits or slots in the row of number boxes, "_" for an empty slot.
	public string Row => string.Concat (Engine.Screen.Where (item => item.Kind == "label" && item.Rect.y == 700).Select (item => item.Text == "-1" ? "_" : item.Text));

	public void Tap (string caption)
	{
		Assert.True (Engine.Tap (caption), "no enabled button " + caption);
		Settle ();
	}

	public void Tap (float x, float y)
	{
		Engine.Tap (x, y);
		Settle ();
	}

	public void Escape ()
	{
		Engine.Escape ();
		Settle ();
	}

	public void Wait (float seconds)
	{
		// Steps of 0.1 s until at least the given time has passed. Float sums can add one more
		// frame, e.g. 3.1 may run 31 or 32 frames.
		for (float waited = 0; waited < seconds; waited += 0.1f)
			Engine.Frame (0.1f);
	}

	public void Type (string digits)
	{
		foreach (char digit in digits)
			Tap (digit.ToString ());
	}

	// Reads the digits while they show, waits for the slots, types them or a wrong first digit, and taps FINISH.
	public void Answer (bool right)
	{
		string digits = Row;
		Wait (3.1f);
		// A wrong answer bumps only the first digit and wraps past 9, e.g. "4071" becomes "5071"
		// and "9071" becomes "0071".
		Type (right ? digits : (digits[0] - '0' + 1) % 10 + digits.Substring (1));
		Tap ("FINISH");
	}

	// The frame that takes the input, then one that shows what it did.
	void Settle ()
	{
		Engine.Frame (0.02f);
		Engine.Frame (0.02f);
	}
}
