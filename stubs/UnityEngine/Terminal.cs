// Stand-in for the Unity engine: a terminal screen. Frames run in real time; the screen is printed after each input line
// and whenever what it says changes. An input line is "X Y" (a tap), "esc" (the Escape key) or a button's caption.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace UnityEngine
{
	public static class Terminal
	{
		public static void Run (IDictionary<string, Type[]> scenes, string first)
		{
			var lines = new BlockingCollection<string> ();
			new Thread (() =>
			{
				string read;
				while ((read = Console.ReadLine ()) != null)
					lines.Add (read);
				lines.CompleteAdding ();
			}) { IsBackground = true }.Start ();

			var engine = new Engine (scenes, first);
			var clock = Stopwatch.StartNew ();
			int said = 0;
			Action frame = () =>
			{
				float now = (float) clock.Elapsed.TotalSeconds;
				engine.Frame (now - Time.time);
				for (; said < engine.Said.Count; said++)
					Console.WriteLine ("** " + engine.Said[said]);
			};
			frame ();
			Print (engine);
			string shown = Says (engine);

			while (!engine.Quit)
			{
				string line;
				bool input = lines.TryTake (out line, 30);
				if (!input && lines.IsCompleted)
					return;
				bool acted = input && Act (engine, line.Trim ());
				frame ();
				if (acted && !engine.Quit)
					frame ();
				string says = Says (engine);
				if (input || says != shown)
					Print (engine);
				shown = says;
			}
			Console.WriteLine ("** quit");
		}

		// Hands an input line to the engine; false where it has nothing to hand.
		static bool Act (Engine engine, string line)
		{
			if (line == "")
				return false;
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			if (line.Equals ("esc", StringComparison.OrdinalIgnoreCase))
				engine.Escape ();
			else if (words.Length == 2 && float.TryParse (words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				&& float.TryParse (words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				engine.Tap (x, y);
			else if (!engine.Tap (line))
			{
				Console.WriteLine ("** no enabled button \"" + line + "\" on the screen");
				return false;
			}
			return true;
		}

		static string Says (Engine engine)
		{
			var says = new List<string> { engine.Scene };
			foreach (var item in engine.Screen)
				says.Add (item.Says ());
			return string.Join ("\n", says);
		}

		static void Print (Engine engine)
		{
			Console.WriteLine ("== " + engine.Scene);
			foreach (var item in engine.Screen)
				Console.WriteLine ("   " + item);
			Console.WriteLine ();
		}
	}
}
