/*
 * Creates the two planet objects under the scene object named ImageTarget, showing only the first
 * one, then draws three image buttons each frame that pick which planet is active or quit the
 * application.
 */
using UnityEngine;

public class PlanetChooser : MonoBehaviour {
	
	public GameObject mars,jupiter;
	
	public GameObject mPlanet,jPlanet;
	
	/// <summary>
	/// Both sizes come from screen height, so buttons stay square; at 1000 px height each is 230,
	/// drawn at half size, 115.
	/// </summary>
	private float buttonWidth = Screen.height * 0.23f;
	private float buttonHeight = Screen.height * 0.23f;
	
	public GUISkin marsSkin,jupiterSkin, exit;
	
	// Use this for initialization
	void Start () {
		mPlanet = Instantiate (mars) as GameObject;
		mPlanet.transform.parent = GameObject.Find("ImageTarget").transform;
		// Adds to the existing scale and position rather than replacing them.
		mPlanet.transform.localScale += new Vector3(0.4F,0.4F,0.4F);
		mPlanet.transform.localPosition += new Vector3(0.0F,0.3F,0.0F);
		
		jPlanet = Instantiate(jupiter) as GameObject;
		jPlanet.transform.parent = GameObject.Find("ImageTarget").transform;
		jPlanet.transform.localScale += new Vector3(0.6F,0.6F,0.6F);
		jPlanet.transform.localPosition += new Vector3(0.0F,0.4F,0.0F);
		// Starts hidden so only Mars shows.
		jPlanet.active = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnGUI()
	{
		// Each skin is set just before its button, so the empty-label button draws that skin's
		// image.
		GUI.skin = marsSkin;
			if(GUI.Button(new Rect(buttonWidth/20, buttonWidth/20, buttonWidth/2 , buttonHeight/2 ),string.Empty))
			{
				mPlanet.active = true;
				jPlanet.active = false;
			}
		GUI.skin = jupiterSkin;		
			// Top at 0.7 of buttonWidth, below the first button's bottom edge at 0.55.
			if(GUI.Button(new Rect(buttonWidth/20, buttonWidth/2 + buttonWidth/5, buttonWidth/2 , buttonHeight/2 ),string.Empty))
			{
				mPlanet.active = false;
				jPlanet.active = true;
			}
		GUI.skin= exit;
			// Screen.width minus the button width puts this button flush with the right edge.
			if(GUI.Button(new Rect(Screen.width - buttonWidth/2, buttonWidth/20, buttonWidth/2 , buttonHeight/2 ),string.Empty))            
			{
				Application.Quit();
			}
	}
}
