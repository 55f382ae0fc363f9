// Stand-in for the Unity engine: what the engine does for the scripts. A scene is a name and the behaviour classes on it;
// the engine loads scenes, runs frames and coroutines, and hands taps and the Escape key to the GUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// One item a frame drew: a label, box, button or texture.
	public class Drawn
	{
		public string Kind;
		public string Text;
		public Rect Rect;
		public bool Enabled;

		string Shown { get { return Kind == "texture" ? Text : "\"" + Text.Replace ("\n", "\\n") + "\""; } }

		string Mark { get { return Kind == "button" && !Enabled ? " disabled" : ""; } }

		// What the item says, without its size and place.
		public string Says ()
		{
			return Kind + " " + Shown + Mark;
		}

		public override string ToString ()
		{
			return Kind + " " + Shown + " " + Rect + Mark;
		}
	}

	public class Engine
	{
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static Engine Running;

		readonly IDictionary<string, Type[]> scenes;

		readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();

		readonly List<Routine> routines = new List<Routine> ();

		List<Drawn> drawing = new List<Drawn> ();

		bool tapped;

		float tapX, tapY;

		internal bool escape;

		internal string pending;

		public string Scene { get; private set; }

		// What the last frame drew, in order.
		public List<Drawn> Screen { get; private set; } = new List<Drawn> ();

		// What the engine reported: addresses opened, levels that no scene has.
		public readonly List<string> Said = new List<string> ();

		public bool Quit { get; internal set; }

		public Engine (IDictionary<string, Type[]> scenes, string first)
		{
			this.scenes = scenes;
			Running = this;
			Time.time = 0;
			PlayerPrefs.Open ();
			Load (first);
		}

		// A tap at a point of the 1080x1920 screen, taken by the next frame.
		public void Tap (float x, float y)
		{
			tapped = true;
			tapX = x;
			tapY = y;
		}

		// A tap on the middle of the first enabled button with that caption that the last frame drew.
		public bool Tap (string caption)
		{
			foreach (var item in Screen)
				if (item.Kind == "button" && item.Enabled && string.Equals (item.Text, caption, StringComparison.OrdinalIgnoreCase))
				{
					Tap (item.Rect.x + item.Rect.width / 2, item.Rect.y + item.Rect.height / 2);
					return true;
				}
			return false;
		}

		// The Escape key, down in the next frame.
		public void Escape ()
		{
			escape = true;
		}

		public void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var behaviour in behaviours)
				Call (behaviour, "Update");
			foreach (var routine in routines.ToArray ())
				if (routine.Due <= Time.time)
					Step (routine);
			drawing = new List<Drawn> ();
			foreach (var behaviour in behaviours)
			{
				GUI.enabled = true;
				GUI.color = Color.white;
				Call (behaviour, "OnGUI");
			}
			Screen = drawing;
			tapped = false;
			escape = false;
			if (pending != null)
				Load (pending);
		}

		internal void Draw (string kind, string text, Rect rect)
		{
			drawing.Add (new Drawn { Kind = kind, Text = text, Rect = rect, Enabled = GUI.enabled });
		}

		internal bool TakeTap (Rect rect)
		{
			if (!tapped || !rect.Contains (tapX, tapY))
				return false;
			tapped = false;
			return true;
		}

		internal void Say (string words)
		{
			Said.Add (words);
		}

		internal void StartCoroutine (IEnumerator steps)
		{
			var routine = new Routine { Steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		void Step (Routine routine)
		{
			if (!routine.Steps.MoveNext ())
			{
				routines.Remove (routine);
				return;
			}
			var wait = routine.Steps.Current as WaitForSeconds;
			routine.Due = Time.time + (wait == null ? 0 : wait.seconds);
		}

		// Ends the scene's behaviours and their coroutines (static fields stay), then starts the new scene's.
		void Load (string name)
		{
			pending = null;
			Type[] types;
			if (!scenes.TryGetValue (name, out types))
			{
				Say ("no scene named " + name);
				return;
			}
			Scene = name;
			behaviours.Clear ();
			routines.Clear ();
			foreach (var type in types)
			{
				var behaviour = (MonoBehaviour) Activator.CreateInstance (type);
				foreach (var field in type.GetFields (AnyInstance))
					if (field.FieldType == typeof (GUIStyle))
						field.SetValue (behaviour, new GUIStyle ());
					else if (typeof (Texture).IsAssignableFrom (field.FieldType))
					{
						var texture = (Texture) Activator.CreateInstance (field.FieldType);
						texture.name = field.Name;
						field.SetValue (behaviour, texture);
					}
				behaviours.Add (behaviour);
			}
			foreach (var behaviour in behaviours)
				Call (behaviour, "Start");
		}

		static void Call (MonoBehaviour behaviour, string name)
		{
			var method = behaviour.GetType ().GetMethod (name, AnyInstance, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		class Routine
		{
			public IEnumerator Steps;
			public float Due;
		}
	}
}
