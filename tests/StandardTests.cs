using System.IO;
using System.Linq;
using TouchScript.Gestures;
using UnityEngine;
using Xunit;

/// <summary>The gameplay scene: AnimateStandard, the ColorSetters, Memory and Strings.</summary>
public class StandardTests : SceneTest
{
	/// <summary>
	/// Looked up by name on each use, so after a second Load these reach the rebuilt objects.
	/// </summary>
	static Animator girl { get { return Find<Animator>("girl2_prefab_game"); } }
	static AudioSource audio { get { return Find<AudioSource>("AnimateStandard"); } }

	static string[] Shown()
	{
		return girl.bools.Where(b => b.Value).Select(b => b.Key).ToArray();
	}

	[Fact]
	public void TapPlaysOneAnimationWithItsSoundThenIdles()
	{
		Load("Standard");
		Find<TapGesture>("AnimateStandard").Tap();
		Engine.Step();
		string anim = Assert.Single(Shown());
		Assert.Contains(anim, new[] { "anim1", "anim2", "anim3", "anim5" });
		Assert.Equal(anim, Assert.Single(audio.played).name);
		// After 0.1 s the tapped animation has given way to the idle flag anim4.
		Wait(0.1f);
		Assert.Equal(new[] { "anim4" }, Shown());

		// With mute set, a tap still animates but plays no sound.
		PlayerPrefs.SetInt("mute", 1);
		Load("Standard");
		Find<TapGesture>("AnimateStandard").Tap();
		Engine.Step();
		Assert.Single(Shown());
		Assert.Empty(audio.played);
	}

	[Fact]
	public void RecordingListensTalksBackAndStops()
	{
		Load("Standard");
		VoiceRepeater repeater = Find<VoiceRepeater>("AnimateStandard");
		Press("rec");
		Assert.Equal(new[] { "idle2hear" }, Shown());
		// The loudest samples, 0.5 and 0.4, reach the 0.1 threshold and are kept. The quiet 0.01
		// chunk starts the replay, which plays one kept chunk a frame, so two frames show
		// hear2talk and then talk2hear.
		repeater.Hear(new[] { 0.5f, -0.3f });
		repeater.Hear(new[] { -0.4f });
		repeater.Hear(new[] { 0.01f });
		Engine.Step();
		Assert.Equal(new[] { "hear2talk" }, Shown());
		Engine.Step();
		Assert.Equal(new[] { "talk2hear" }, Shown());

		Press("recOn");
		Assert.True(girl.GetBool("anim4"));
		repeater.Hear(new[] { 0.5f });
		repeater.Hear(new[] { 0.01f });
		Wait(0.1f);
		Assert.False(girl.GetBool("hear2talk"));
	}

	[Fact]
	public void ScreenshotIsSavedAndConfirmedInTheSystemLanguage()
	{
		Load("Standard");
		Press("camera");
		Assert.Equal("shutter", Assert.Single(audio.played).name);
		// The file is expected directly in home, four folders above persistentDataPath, with a
		// timestamped name.
		Assert.Matches(@"screenshot\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", Assert.Single(Directory.GetFiles(home)));
		Assert.DoesNotContain(Engine.controls, c => c.skin == "board");
		// The confirmation board appears only after a delay, not in the frame of the press.
		Wait(0.5f);
		Assert.Equal("Picture Saved", Engine.controls.Single(c => c.skin == "board").text);
		Press("button", "OK");
		Engine.Step();
		Assert.DoesNotContain(Engine.controls, c => c.skin == "board");

		Application.systemLanguage = SystemLanguage.Polish;
		Load("Standard");
		Press("camera");
		Wait(0.5f);
		Assert.Equal("Zapisano\nna telefonie", Engine.controls.Single(c => c.skin == "board").text);
	}

	[Fact]
	public void ScreenshotTextFollowsTheLanguage()
	{
		Assert.Equal("Zapisano\nna telefonie", Strings.getScreenShot("Polish"));
		Assert.Equal("Datei \ngespeichert", Strings.getScreenShot("German"));
		Assert.Equal("Picture Saved", Strings.getScreenShot("English"));
		// French gets the same text as English.
		Assert.Equal("Picture Saved", Strings.getScreenShot("French"));
	}

	[Fact]
	public void ExitSavesTheReturnAndLoadsMenuAndRealModeLoadsGame()
	{
		Load("Standard");
		Press("exit");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Reading prefs.txt shows the prefs were saved to disk, not only set.
		Assert.Contains("backFromGameplay=1", File.ReadAllLines(Path.Combine(Application.persistentDataPath, "prefs.txt")));

		Load("Standard");
		Press("button", "Start Real Mode");
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void OutfitFollowsWhatIsWorn()
	{
		PlayerPrefs.SetString("wearTop", "pinkTop");
		PlayerPrefs.SetString("wearShorts", "blueShorts");
		Load("Standard");
		AssertColor(Find<Renderer>("top").materials[0].color, 0.8f, 0.2f, 0.8f);
		AssertColor(Find<Renderer>("shorts").materials[0].color, 0.2f, 0.2f, 0.8f);
		// In the order of DressParts: with no dress worn, only bottom_basic and Plane_001 are
		// shown.
		Assert.Equal(new[] { false, false, false, true, true }, DressParts());

		PlayerPrefs.SetString("wearDress", "dress2");
		Load("Standard");
		Assert.Equal(new[] { false, true, false, false, false }, DressParts());
	}

	static bool[] DressParts()
	{
		Transform dress = GameObject.Find("dress").transform;
		return new[] { "suknia_1", "suknia_2", "suknia_3", "bottom_basic", "Plane_001" }.Select(p => dress.Find(p).active).ToArray();
	}
}
