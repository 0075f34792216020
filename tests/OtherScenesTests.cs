/*
 * Checks the Shop, Game and Planets scenes through SceneTest. Prefs are seeded before Load so the
 * scene starts from them, buttons are pressed by skin, and results are read from PlayerPrefs,
 * Memory, renderer colours, transforms, GUI.matrix and Engine.quit. Each Press runs one frame; an
 * extra Engine.Step after an exit lets Engine.controls hold the screen the exit led to.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop, the model's colours, the planets and real mode.</summary>
public class OtherScenesTests : SceneTest
{
	[Fact]
	public void BuyingTakesThePriceOnlyWhenCoinsCoverIt()
	{
		PlayerPrefs.SetInt("coins", 100);
		PlayerPrefs.SetString("wearDress", "dress1");
		Load("Shop");
		Press("buttonTops");
		Press("pinkTop");
		// 100 - 80: the pink top costs 20, and buying it also takes off the dress and plays the
		// coin sound.
		Assert.Equal(80, PlayerPrefs.GetInt("coins"));
		Assert.Equal(1, Memory.getOwnedTop("pinkTop"));
		Assert.Equal("pinkTop", Memory.getWearTop());
		Assert.Equal("none", Memory.getWearDress());
		Assert.Equal("coinsAudio", Assert.Single(Find<AudioSource>("Shop").played).name);

		PlayerPrefs.SetInt("coins", 10);
		Press("redTop");
		// 10 coins do not cover the red top, so coins, ownership and what is worn all stay
		// unchanged.
		Assert.Equal(10, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, Memory.getOwnedTop("redTop"));
		Assert.Equal("pinkTop", Memory.getWearTop());
	}

	[Fact]
	public void ADressTakesOffTopAndShortsAndOwnedItemsAreWornFree()
	{
		PlayerPrefs.SetInt("coins", 100);
		PlayerPrefs.SetInt("pinkTop", 1);
		PlayerPrefs.SetString("wearTop", "pinkTop");
		Load("Shop");
		Press("buttonDress");
		Press("dress1");
		// The dress costs 60 (100 - 40) and clears both the top and the shorts worn.
		Assert.Equal(40, PlayerPrefs.GetInt("coins"));
		Assert.Equal("dress1", Memory.getWearDress());
		Assert.Equal("none", Memory.getWearTop());
		Assert.Equal("none", Memory.getWearShorts());

		Press("exit");
		Engine.Step();
		Press("buttonTops");
		Press("pinkTop");
		// The pink top was seeded as owned, so wearing it again costs nothing.
		Assert.Equal(40, PlayerPrefs.GetInt("coins"));
		Assert.Equal("pinkTop", Memory.getWearTop());
		Assert.Equal("none", Memory.getWearDress());

		Press("exit");
		Engine.Step();
		Press("buttonDress");
		Press("dress1");
		Assert.Equal(40, PlayerPrefs.GetInt("coins"));
		Assert.Equal("dress1", Memory.getWearDress());
	}

	[Fact]
	public void ShopExitsGoBackThenToMenu()
	{
		Load("Shop");
		Press("buttonShorts");
		Press("exit");
		Engine.Step();
		Assert.Contains(Engine.controls, c => c.skin == "buttonTops");
		Assert.DoesNotContain(Engine.controls, c => c.skin == "whiteShorts");
		Press("exit");
		Assert.Equal(1, PlayerPrefs.GetInt("backFromGameplay"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	static Material[] Model(string stadium, bool saved)
	{
		PlayerPrefs.DeleteAll();
		if (saved) {
			PlayerPrefs.SetInt("baseColor", 0x3366CC);
			PlayerPrefs.SetInt("partsColor", 0xCC6633);
		}
		PlayerPrefs.SetString("stadium", stadium);
		Load("Game");
		return Find<Renderer>("model").materials;
	}

	[Fact]
	public void ModelTakesSavedColoursByStadiumOrARandomPalette()
	{
		Material[] baby = Model("BABY", true);
		// 0x3366CC splits into 51, 102 and 204, which over 255 give 0.2, 0.4 and 0.8; ADULT swaps
		// the two saved colours.
		AssertColor(baby[0].color, 0.2f, 0.4f, 0.8f);
		AssertColor(baby[1].color, 0.8f, 0.4f, 0.2f);
		AssertColor(baby[2].color, 1, 1, 1);

		Material[] adult = Model("ADULT", true);
		AssertColor(adult[0].color, 0.8f, 0.4f, 0.2f);
		AssertColor(adult[1].color, 0.2f, 0.4f, 0.8f);

		Material[] other = Model("CHILD", true);
		AssertColor(other[0].color, 0.201f, 0.401f, 0.801f);
		AssertColor(other[2].color, 250 / 255f, 250 / 255f, 250 / 255f);
		Assert.Equal(0.1f, other[0].color.a);

		// With nothing saved the colour is random, so only its sorted channels are bounded: two in
		// 30 to 50, one in 150 to 255.
		Color random = Model("BABY", false)[0].color;
		float[] channels = { random.r * 255, random.g * 255, random.b * 255 };
		System.Array.Sort(channels);
		Assert.InRange(channels[0], 30, 50);
		Assert.InRange(channels[1], 30, 50);
		Assert.InRange(channels[2], 150, 255);
	}

	[Fact]
	public void PlanetsStandOnTheMarkerAndSwitch()
	{
		Load("Planets");
		Transform marker = GameObject.Find("ImageTarget").transform;
		// These are found as direct children of the marker, so the clones must have been parented
		// to it.
		Transform mars = marker.Find("mars(Clone)");
		Transform jupiter = marker.Find("jupiter(Clone)");
		Assert.True(mars.active);
		Assert.False(jupiter.active);
		Assert.Equal(1.4f, mars.localScale.x, 3);
		Assert.Equal(0.3f, mars.localPosition.y, 3);
		Assert.Equal(1.6f, jupiter.localScale.y, 3);
		Assert.Equal(0.4f, jupiter.localPosition.y, 3);

		Press("jupiterSkin");
		Assert.False(mars.active);
		Assert.True(jupiter.active);
		Press("marsSkin");
		Assert.True(mars.active);
		Assert.False(jupiter.active);
		Press("exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RealModeMarksThePromoOnceAndScalesTheGui()
	{
		Load("Game");
		Assert.Equal(1, PlayerPrefs.GetInt("first_promo"));
		Assert.Equal(1, GUI.matrix.m00);
		Assert.Equal(1, GUI.matrix.m11);
		Screen.width = 2560;
		Screen.height = 1080;
		Engine.Step();
		// 2560 / 1280 = 2 across and 1080 / 720 = 1.5 down, measured against the 1280 by 720 set
		// in SceneTest.
		Assert.Equal(2, GUI.matrix.m00);
		Assert.Equal(1.5f, GUI.matrix.m11);

		PlayerPrefs.SetInt("first_promo", 0);
		Load("Game");
		// A stored 0 survives the second Load, while the first Load from cleared prefs wrote 1.
		Assert.Equal(0, PlayerPrefs.GetInt("first_promo"));
	}
}
