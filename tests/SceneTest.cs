using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared prefs and an empty scene, with persistentDataPath four folders
/// under a temporary folder of its own.
/// </summary>
public abstract class SceneTest
{
	protected readonly string home = Directory.CreateTempSubdirectory().FullName;

	protected SceneTest()
	{
		Application.persistentDataPath = Path.Combine(home, "a", "b", "c", "d");
		Application.systemLanguage = SystemLanguage.English;
		Screen.width = 1280;
		Screen.height = 720;
		PlayerPrefs.DeleteAll();
		Engine.Clear();
	}

	/// <summary>Builds the scene as the example does and runs its first frame.</summary>
	protected static void Load(string scene)
	{
		Scenes.Load(scene);
		Engine.Step();
	}

	/// <summary>Clicks the middle of the button drawn with that skin (and text), then runs a frame.</summary>
	protected static void Press(string skin, string text = "")
	{
		Control button = Engine.controls.First(c => c.button && c.skin == skin && c.text == text);
		Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Engine.Step();
	}

	protected static void Wait(float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end; )
			Engine.Step();
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static void AssertColor(Color color, float r, float g, float b)
	{
		Assert.Equal(r, color.r, 3);
		Assert.Equal(g, color.g, 3);
		Assert.Equal(b, color.b, 3);
	}
}
