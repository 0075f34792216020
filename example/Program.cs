using System;
using System.Linq;
using TouchScript.Gestures;
using UnityEngine;

/// <summary>
/// Does the host's part: `dotnet run --project example -- SCENE [LANGUAGE]`, then commands from
/// standard input, each followed by one frame: click X Y, tap, say S1 S2 …, wait SECONDS.
/// </summary>
public static class Program
{
	/// <summary>
	/// Name of the scene last built; Frame compares it with Application.loadedLevelName to spot a
	/// level change.
	/// </summary>
	static string scene;

	public static void Main(string[] args)
	{
		// The language is set before the scene is built, since Awake runs as components are added;
		// an unknown name makes Enum.Parse throw.
		if (args.Length > 1)
			Application.systemLanguage = Enum.Parse<SystemLanguage>(args[1], true);
		Open(args.Length > 0 ? args[0] : "Standard");
		Frame();
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			switch (words[0]) {
			case "click":
				Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
				break;
			case "tap":
				TapGesture tap = Find<TapGesture>();
				if (tap != null)
					tap.Tap();
				break;
			case "say":
				VoiceRepeater repeater = Find<VoiceRepeater>();
				if (repeater != null)
					repeater.Hear(words.Skip(1).Select(float.Parse).ToArray());
				break;
			case "wait":
				// Time.time grows only in Engine.Step, by 1/60 a frame, so wait 0.5 runs about 30
				// frames, and one more follows the switch.
				for (float end = Time.time + float.Parse(words[1]); Time.time < end; )
					Frame();
				break;
			default:
				Console.WriteLine("commands: click X Y, tap, say S1 S2 ..., wait SECONDS");
				break;
			}
			// A click queued above is seen only by this frame's GUI pass, because Engine.Step
			// drops it at the end.
			Frame();
			Show();
		}
	}

	static void Open(string name)
	{
		scene = name;
		if (!Scenes.Load(name))
			Console.WriteLine(name + " is not among these scripts: the scene stays empty");
	}

	/// <summary>Runs one frame, then loads the level a script asked for.</summary>
	static void Frame()
	{
		Engine.Step();
		if (Application.loadedLevelName != scene)
			Open(Application.loadedLevelName);
	}

	static T Find<T>() where T : Component
	{
		foreach (GameObject gameObject in Engine.objects) {
			T component = gameObject.GetComponent<T>();
			if (component != null)
				return component;
		}
		Console.WriteLine("nothing here takes that");
		return null;
	}

	static void Show()
	{
		Console.WriteLine("-- " + Time.time.ToString("0.00") + " s, level " + scene + (Engine.quit ? ", the player quit" : string.Empty));
		foreach (Control control in Engine.controls)
			Console.WriteLine((control.button ? "  button " : "  box ") + control.skin + " (" + control.rect.x + ", " + control.rect.y + ", "
				+ control.rect.width + ", " + control.rect.height + ") \"" + control.text.Replace("\n", "\\n") + "\"");
		foreach (GameObject gameObject in Engine.objects) {
			string state = "  " + gameObject.name + (gameObject.active ? string.Empty : " (inactive)");
			Animator animator = gameObject.GetComponent<Animator>();
			if (animator != null)
				state += " bools:" + string.Concat(animator.bools.Where(b => b.Value).Select(b => " " + b.Key));
			Renderer renderer = gameObject.GetComponent<Renderer>();
			if (renderer != null)
				state += " colours: " + string.Join(", ", renderer.materials.Select(m => m.color.ToString()));
			AudioSource audio = gameObject.GetComponent<AudioSource>();
			if (audio != null) {
				state += " played:" + string.Concat(audio.played.Select(clip => " " + clip.name));
				// Cleared so each printout lists only the clips played since the one before.
				audio.played.Clear();
			}
			Console.WriteLine(state);
		}
	}
}
