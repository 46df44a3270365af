/*
 * Drives the stub engine from standard input. Each line runs frames ("wait"), sets a static field
 * ("set"), makes a contact with Target ("hit"), or else calls a CanvasController_CH08 method by
 * reflection. Main installs Scenes.Build before the first frame, because a scene load only takes
 * effect when Engine.Run starts a frame. After every command, Show prints one line of state:
 * scene, time scale, active objects, texts, sound, score and lock keys. The loop ends at end of
 * input or once Application.Quit has set quitCalled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


// Plays the host's part: loads Home_CH08, then runs the scripts from typed commands, one a line.
public static class Program
{
	public static void Main ()
	{
		Engine.sceneBuilder = Scenes.Build;
		SceneManager.LoadScene ("Home_CH08");
		// One 0.1 s frame applies the pending load, builds Home_CH08 and runs Awake and Start, so
		// Show can find the Canvas.
		Engine.Run (0.1f);
		Show ();
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine ()) != null)
		{
			// At most two parts keep the rest of the line whole, so "LoadLevel 7_CH08" gives a
			// method name and one argument. A missing argument makes words[1] throw, and the catch
			// below prints it.
			string[] words = line.Trim ().Split (' ', 2);
			try
			{
				if (words[0] == "wait")
				{
					// Invariant culture makes "0.5" parse the same under any locale.
					Engine.Run (float.Parse (words[1], CultureInfo.InvariantCulture));
				}
				else if (words[0] == "set")
				{
					Set (words[1].Split (' ', 2));
				}
				else if (words[0] == "hit")
				{
					// The word becomes both the name and the tag of a new object, as in "hit
					// BreakableGlass".
					Engine.Contact (GameObject.Find ("Target"), new GameObject (words[1], words[1]));
				}
				else if (words[0] != "")
				{
					Click (words[0], words.Length > 1 ? words[1] : null);
				}
			}
			catch (Exception e)
			{
				// Reflection wraps a script's exception in TargetInvocationException, so the inner
				// message is the one shown.
				Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
			}
			Show ();
		}
	}

	// Calls a public method of the Canvas's CanvasController_CH08, as a button's OnClick does, then runs one frame.
	static void Click (string name, string argument)
	{
		MethodInfo method = typeof (CanvasController_CH08).GetMethod (name);
		if (method == null)
		{
			Console.WriteLine ("no method CanvasController_CH08." + name);
			return;
		}
		// With no argument the method is called with no parameters. One frame then runs, so a load
		// or a delayed call it queued can take effect.
		method.Invoke (GameObject.Find ("Canvas").GetComponent<CanvasController_CH08> (), argument == null ? null : new object[] { argument });
		Engine.Run (0.1f);
	}

	// Sets a public static field, as the game's other scripts do: "Class.field value".
	static void Set (string[] words)
	{
		// Everything before the last dot is the type's full name, e.g.
		// "CanvasController_CH08.deathCheck true" names type CanvasController_CH08 and field
		// deathCheck.
		int dot = words[0].LastIndexOf ('.');
		Type type = typeof (CanvasController_CH08).Assembly.GetType (words[0].Substring (0, Math.Max (dot, 0)));
		FieldInfo field = type?.GetField (words[0].Substring (dot + 1), BindingFlags.Public | BindingFlags.Static);
		if (field == null)
		{
			Console.WriteLine ("no field " + words[0]);
			return;
		}
		// Converts the text to the field's type, e.g. "true" to bool or "5" to int.
		field.SetValue (null, Convert.ChangeType (words[1], field.FieldType, CultureInfo.InvariantCulture));
	}

	static void Show ()
	{
		List<string> active = new List<string> (), texts = new List<string> ();
		string score = "";
		// Inactive objects are still searched for the score, but only active ones are listed.
		foreach (GameObject o in Engine.objects)
		{
			Game_Manager manager = o.GetComponent<Game_Manager> ();
			if (manager != null) score = " | score " + manager.score;
			if (!o.activeSelf) continue;
			active.Add (o.name);
			Text text = o.GetComponent<Text> ();
			// Newlines are escaped so each state stays on one printed line.
			if (text != null) texts.Add (o.name + " \"" + text.text?.Replace ("\n", "\\n") + "\"");
		}
		AudioSource source = GameObject.Find ("Canvas").GetComponent<AudioSource> ();
		// PlayerPrefs.GetInt gives 0 for a key never set.
		Console.WriteLine ("{0} | time scale {1} | active: {2} | texts: {3} | playing: {4}{5} | Lock2 {6} Lock3 {7} Lock4 {8}",
			SceneManager.GetActiveScene ().name, Time.timeScale.ToString (CultureInfo.InvariantCulture), string.Join (", ", active),
			string.Join (", ", texts), source.isPlaying ? source.clip.name : "nothing", score,
			PlayerPrefs.GetInt ("Lock2"), PlayerPrefs.GetInt ("Lock3"), PlayerPrefs.GetInt ("Lock4"));
	}
}
