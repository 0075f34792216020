/*
 * Runs a clothing shop with one main menu and three category screens for tops, shorts and dresses,
 * all drawn by OnGUI and chosen by four screen flags. Start must run before OnGUI, because it
 * reads owned and worn items from Memory and fills the skin lists that OnGUI indexes. In each
 * category, parallel arrays share one index for the item key, skin, price and owned flag. Clicking
 * an unowned item buys it if the coins in PlayerPrefs cover the price, and then puts it on.
 * Clicking an owned item puts it on. A top or shorts clears the worn dress, and a dress clears the
 * worn top and shorts.
 */
using System;
using System.Collections;
using UnityEngine;

public class Shop : MonoBehaviour
{
	//Styles
	public GUISkin buttonShorts; 
	public GUISkin buttonTops;
	public GUISkin buttonDress;
	public GUISkin exit;

	/// <summary>
	/// Start adds these skins to skinTop in this order, so the order must match strTop.
	/// </summary>
	public GUISkin whiteTop;
	public GUISkin pinkTop;
	public GUISkin redTop;
	public GUISkin greenTop;
	public GUISkin blueTop;
	public GUISkin blackTop;

	public GUISkin whiteShorts;
	public GUISkin pinkShorts;
	public GUISkin redShorts;
	public GUISkin greenShorts;
	public GUISkin blueShorts;
	public GUISkin blackShorts;

	public GUISkin dress1;
	public GUISkin dress2;
	public GUISkin dress3;

	/// <summary>
	/// These overlay skins draw the worn-item check mark, the coin icon, and the price label that
	/// has text but no picture.
	/// </summary>
	public GUISkin coin;
	public GUISkin check;
	public GUISkin none;
	public AudioClip coinsAudio;

	/// <summary>
	/// These sizes are computed once, from the screen size when the component is created. Buttons
	/// are square and use buttonWidth for both sides.
	/// </summary>
	float buttonWidth = Screen.width * 0.28f;
	float buttonHeight = Screen.height * 0.23f;

	string language = string.Empty;

	/// <summary>
	/// OnGUI draws the screens whose flags are set. Each navigation click clears one flag and sets
	/// another, so one screen is shown at a time.
	/// </summary>
	bool mainScreen = true;
	bool topsScreen;
	bool shortsScreen;
	bool dressScreen;

	/// <summary>
	/// These lists hold GUISkins as plain objects, and OnGUI casts them back by index.
	/// </summary>
	ArrayList skinTop;
	ArrayList skinShorts;
	ArrayList skinDress;

	/// <summary>
	/// These keys are passed to Memory and stored as the worn value. Index i here matches index i
	/// in the skin list, the price array and the owned array.
	/// </summary>
	string[] strTop = new string[]{"whiteTop", "pinkTop", "redTop", "greenTop", "blueTop", "blackTop"};
	int[] idTop;
	/// <summary>
	/// Prices are in coins. Index i is the price of strTop[i], so redTop costs 25.
	/// </summary>
	int[] prizeTop = new int[]{10, 20, 25, 30, 35, 40};
	/// <summary>
	/// 1 means owned and 0 means not owned. OnGUI tests only for 0.
	/// </summary>
	int[] ownTop;

	string[] strShorts = new string[]{"whiteShorts", "pinkShorts", "redShorts", "greenShorts", "blueShorts", "blackShorts"};
	int[] idShorts;
	int[] prizeShorts = new int[]{10, 20, 25, 30, 35, 40};
	int[] ownShorts;

	string[] strDress = new string[]{"dress1", "dress2", "dress3"};
	int[] idDress;
	int[] prizeDress = new int[]{60, 80, 100};
	int[] ownDress;

	/// <summary>
	/// Each holds the key of the worn item, or "none" after the other kind of clothing was put on.
	/// </summary>
	string wearTop;
	string wearShorts;
	string wearDress;

	/// <summary>
	/// Loads ownership and worn items, then builds the skin lists in the same order as the key
	/// arrays.
	/// </summary>
	void Start () {
		language = Application.systemLanguage.ToString();
		ownTop = new int[strTop.Length];
		for(int i = 0;i<strTop.Length;i++){
			// The first top is always treated as owned and is never looked up in Memory, so it
			// never shows a price.
			if(i == 0) ownTop[i] = 1;
			else ownTop[i] = Memory.getOwnedTop(strTop[i]);
		}

		ownShorts = new int[strShorts.Length];
		for(int i = 0;i<strShorts.Length;i++){
			if(i == 0) ownShorts[i] = 1;
			else ownShorts[i] = Memory.getOwnedShorts(strShorts[i]);
		}

		ownDress = new int[strDress.Length];
		for(int i = 0;i<strDress.Length;i++){
			// No dress is free: every dress's ownership comes from Memory.
			ownDress[i] = Memory.getOwnedDress(strDress[i]);
		}
		
		// These values are compared with the key arrays by string equality to decide where the
		// check mark goes.
		wearTop = Memory.getWearTop();
		wearShorts = Memory.getWearShorts();
		wearDress = Memory.getWearDress();

		skinTop = new ArrayList();
		skinTop.Add(whiteTop);
		skinTop.Add (pinkTop);
		skinTop.Add (redTop);
		skinTop.Add (greenTop);
		skinTop.Add (blueTop);
		skinTop.Add (blackTop);

		skinShorts = new ArrayList();
		skinShorts.Add(whiteShorts);
		skinShorts.Add (pinkShorts);
		skinShorts.Add (redShorts);
		skinShorts.Add (greenShorts);
		skinShorts.Add (blueShorts);
		skinShorts.Add (blackShorts);

		skinDress = new ArrayList();
		skinDress.Add(dress1);
		skinDress.Add (dress2);
		skinDress.Add (dress3);
	}

	void Update(){
		// Writes the worn top to the log every frame.
		Debug.Log(wearTop);
	}

	/// <summary>
	/// Immediate-mode GUI: GUI.Button returns true in the pass where the click happens, so
	/// purchases and navigation take effect inside drawing. The screen blocks are checked in order,
	/// so a screen switched on from the main screen is drawn in that same pass.
	/// </summary>
	void OnGUI () {

		if(mainScreen){

			GUI.skin = exit;
			// The exit button is a square one tenth of the screen height, placed one thirtieth of
			// the height from the top-left corner.
			if(GUI.Button(new Rect(Screen.height/30, Screen.height/30, Screen.height/10, Screen.height/10), string.Empty)){
				// Stores backFromGameplay as 1 and saves it before the Menu scene is loaded.
				PlayerPrefs.SetInt("backFromGameplay", 1);
				PlayerPrefs.Save();
				Application.LoadLevel("Menu");
			}

			GUI.skin = buttonTops;
			// The three category buttons share one row a quarter of the way down the screen, at
			// about 3%, 36% and 69% of the screen width.
			if(GUI.Button(new Rect(Screen.width/32, Screen.height/4, buttonWidth, buttonWidth),string.Empty)){
				mainScreen = false;
				topsScreen = true;
			}

			GUI.skin = buttonShorts;
			if(GUI.Button(new Rect(Screen.width/2.77f, Screen.height/4, buttonWidth, buttonWidth),string.Empty)){
				mainScreen = false;
				shortsScreen = true;
			}

			GUI.skin = buttonDress;
			if(GUI.Button(new Rect(Screen.width/1.45f, Screen.height/4, buttonWidth, buttonWidth),string.Empty)){
				mainScreen = false;
				dressScreen = true;
			}
		}

		if(topsScreen){

			GUI.skin = exit;
			if(GUI.Button(new Rect(Screen.height/30, Screen.height/30, Screen.height/10, Screen.height/10), string.Empty)){
				topsScreen = false;
				mainScreen = true;
			}
			
			for(int i = 0;i<strTop.Length;i++){
				// Items 0 to 2 form the top row at y = 0. Items 3 to 5 go in the next row at half
				// the screen height.
				if(i<=2){
					GUI.skin = (GUISkin)skinTop[i];
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth, 0, buttonWidth, buttonWidth),string.Empty)){
						
						// Coins are read fresh from PlayerPrefs at each click, with 0 used when no
						// value is stored.
						if(ownTop[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							// Buys only if the balance stays at or above zero. With 30 coins,
							// redTop at 25 succeeds and leaves 5, while blackTop at 40 does
							// nothing.
							if(coins - prizeTop[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedTop(strTop[i]);
								ownTop[i] = 1;
								coins -= prizeTop[i];
								PlayerPrefs.SetInt("coins", coins);
								// Saves right away, so the new balance is written before anything
								// else happens.
								PlayerPrefs.Save();
								
								// A purchase also puts the top on and sets the dress to "none", in
								// Memory and in the field.
								Memory.setWearTop(strTop[i]);
								wearTop = strTop[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						} else{
							// Clicking the top already worn does nothing. Any other owned top is
							// put on and the dress is cleared.
							if(strTop[i] != wearTop){
								Memory.setWearTop(strTop[i]);
								wearTop = strTop[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						}
					}

					// The check mark sits half a button in from the item's left edge, near the
					// bottom of the button.
					if(strTop[i] == wearTop){
						GUI.skin = check;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
					}

					// Unowned items get a coin icon a fifth of a button in, plus a price label as
					// wide as the button.
					if(ownTop[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth, buttonWidth - buttonWidth/9, buttonWidth, buttonWidth/5), string.Empty+prizeTop[i]);
					}
				} else{
					GUI.skin = (GUISkin)skinTop[i];
					// The second row subtracts 3 button widths so the columns line up. For
					// example, i = 4 gives Screen.width/10 + buttonWidth, the same x as i = 1.
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height/2, buttonWidth, buttonWidth),string.Empty)){
						
						if(ownTop[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							if(coins - prizeTop[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedTop(strTop[i]);
								ownTop[i] = 1;
								coins -= prizeTop[i];
								PlayerPrefs.SetInt("coins", coins);
								PlayerPrefs.Save();
								
								Memory.setWearTop(strTop[i]);
								wearTop = strTop[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						} else{
							if(strTop[i] != wearTop){
								Memory.setWearTop(strTop[i]);
								wearTop = strTop[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						}
					}

					if(strTop[i] == wearTop){
						GUI.skin = check;
						// Second-row overlays are placed from the bottom of the screen, at
						// Screen.height - buttonWidth/4.8, not from the button's own y.
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2) - 3*buttonWidth, Screen.height - buttonWidth/4.8f,  buttonWidth/5,buttonWidth/5), string.Empty);
					}

					if(ownTop[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5) - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth, buttonWidth/5), string.Empty+prizeTop[i]);
					}
				}
			}
		}
		// The shorts screen works the same way as the tops screen, using the shorts arrays and the
		// worn shorts.
		if(shortsScreen){

			GUI.skin = exit;
			if(GUI.Button(new Rect(Screen.height/30, Screen.height/30, Screen.height/10, Screen.height/10), string.Empty)){
				shortsScreen = false;
				mainScreen = true;
			}

			for(int i = 0;i<strShorts.Length;i++){
				if(i<=2){
					GUI.skin = (GUISkin)skinShorts[i];
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth, 0, buttonWidth, buttonWidth),string.Empty)){
						
						if(ownShorts[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							if(coins - prizeShorts[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedShorts(strShorts[i]);
								ownShorts[i] = 1;
								coins -= prizeShorts[i];
								PlayerPrefs.SetInt("coins", coins);
								PlayerPrefs.Save();
								
								Memory.setWearShorts(strShorts[i]);
								wearShorts = strShorts[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						} else{
							if(strShorts[i] != wearShorts){
								Memory.setWearShorts(strShorts[i]);
								wearShorts = strShorts[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						}
					}

					if(strShorts[i] == wearShorts){
						GUI.skin = check;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
					}

					if(ownShorts[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth, buttonWidth - buttonWidth/9, buttonWidth, buttonWidth/5), string.Empty+prizeShorts[i]);
					}
				} else{
					GUI.skin = (GUISkin)skinShorts[i];
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height/2, buttonWidth, buttonWidth),string.Empty)){
						
						if(ownShorts[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							if(coins - prizeShorts[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedShorts(strShorts[i]);
								ownShorts[i] = 1;
								coins -= prizeShorts[i];
								PlayerPrefs.SetInt("coins", coins);
								PlayerPrefs.Save();
								
								Memory.setWearShorts(strShorts[i]);
								wearShorts = strShorts[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						} else{
							if(strShorts[i] != wearShorts){
								Memory.setWearShorts(strShorts[i]);
								wearShorts = strShorts[i];
								Memory.setWearDress("none");
								wearDress = "none";
							}
						}
					}

					if(strShorts[i] == wearShorts){
						GUI.skin = check;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2) - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth/5,buttonWidth/5), string.Empty);
					}

					if(ownShorts[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5) - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth, buttonWidth/5), string.Empty+prizeShorts[i]);
					}
				}
			}
		}
		// The dress screen works like the other two, but it has 3 dresses, so every index takes
		// the first-row branch.
		if(dressScreen){

			GUI.skin = exit;
			if(GUI.Button(new Rect(Screen.height/30, Screen.height/30, Screen.height/10, Screen.height/10), string.Empty)){
				dressScreen = false;
				mainScreen = true;
			}

			for(int i = 0;i<strDress.Length;i++){
				if(i<=2){
					GUI.skin = (GUISkin)skinDress[i];
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth, 0, buttonWidth, buttonWidth),string.Empty)){
						
						if(ownDress[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							if(coins - prizeDress[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedDress(strDress[i]);
								ownDress[i] = 1;
								coins -= prizeDress[i];
								PlayerPrefs.SetInt("coins", coins);
								PlayerPrefs.Save();
								
								// Putting on a dress sets both the top and the shorts to "none",
								// so no check mark shows on those screens afterwards.
								Memory.setWearDress(strDress[i]);
								wearDress = strDress[i];
								Memory.setWearTop("none");
								Memory.setWearShorts("none");
								wearTop = "none";
								wearShorts = "none";
							}
						} else{
							if(strDress[i] != wearDress){
								Memory.setWearDress(strDress[i]);
								wearDress = strDress[i];
								Memory.setWearTop("none");
								Memory.setWearShorts("none");
								wearTop = "none";
								wearShorts = "none";
							}
						}
					}
					
					// The check mark uses the same first-row position as on the tops screen.
					if(strDress[i] == wearDress){
						GUI.skin = check;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
					}
					
					if(ownDress[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5), buttonWidth - buttonWidth/9, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth, buttonWidth - buttonWidth/9, buttonWidth, buttonWidth/5), string.Empty+prizeDress[i]);
					}
				} else{
					GUI.skin = (GUISkin)skinDress[i];
					if(GUI.Button(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height/2, buttonWidth, buttonWidth),string.Empty)){
						
						if(ownDress[i] == 0){
							int coins = PlayerPrefs.GetInt("coins", 0);
							if(coins - prizeDress[i] >= 0){
								audio.PlayOneShot(coinsAudio);
								Memory.setOwnedDress(strDress[i]);
								ownDress[i] = 1;
								coins -= prizeDress[i];
								PlayerPrefs.SetInt("coins", coins);
								PlayerPrefs.Save();
								
								Memory.setWearDress(strDress[i]);
								wearDress = strDress[i];
								Memory.setWearTop("none");
								Memory.setWearShorts("none");
								wearTop = "none";
								wearShorts = "none";
							}
						} else{
							if(strDress[i] != wearDress){
								Memory.setWearDress(strDress[i]);
								wearDress = strDress[i];
							}
						}
					}
					
					if(strDress[i] == wearDress){
						GUI.skin = check;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/2) - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth/5,buttonWidth/5), string.Empty);
					}
					
					if(ownDress[i] == 0){
						GUI.skin = coin;
						GUI.Box(new Rect(Screen.width/10 + (i*buttonWidth + buttonWidth/5) - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth/5,buttonWidth/5), string.Empty);
						GUI.skin = none;
						GUI.Box(new Rect(Screen.width/10 + i*buttonWidth - 3*buttonWidth, Screen.height - buttonWidth/4.8f, buttonWidth, buttonWidth/5), string.Empty+prizeDress[i]);
					}
				}
			}
		}
	}
}
