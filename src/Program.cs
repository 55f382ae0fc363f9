/*
 * Builds the table of scene names and the behaviour classes on each, then starts the program by
 * passing it, with the first scene's name, to Terminal.Run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Program
{
	// The scenes the scripts load and the classes on each.
	public static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
	{
		{ "Opening", new[] { typeof (Opening), typeof (Charger) } },
		{ "02_MainMenu", new[] { typeof (MainMenu) } },
		{ "D1_VeryEasy", new[] { typeof (D1_VeryEasy) } },
		{ "D2_Easy", new[] { typeof (D2_Easy) } },
		{ "D3_Medium", new[] { typeof (D3_Medium) } },
		{ "D4_Hard", new[] { typeof (D4_Hard) } },
		{ "D5_Insane", new[] { typeof (D5_Insane) } },
		{ "R1_VeryEasy", new[] { typeof (R1_VeryEasy) } },
		{ "R2_Easy", new[] { typeof (R2_Easy) } },
		{ "R3_Medium", new[] { typeof (R3_Medium) } },
		{ "R4_Hard", new[] { typeof (R4_Hard) } },
		{ "R5_Insane", new[] { typeof (R5_Insane) } },
	};

	static void Main ()
	{
		// The name must match a key of Scenes exactly, since the dictionary compares its keys
		// case-sensitively by default.
		Terminal.Run (Scenes, "Opening");
	}
}
