/*
 * At Start, tints this renderer's first material from the top name in Memory.getWearTop, which
 * defaults to "whiteTop".
 */
using UnityEngine;

public class ColorSetterTop : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// A name matching no case leaves the colour unchanged; each listed tint uses alpha 0.1.
		switch (Memory.getWearTop()) {
		case "whiteTop":
			renderer.materials[0].color = new Color(0.8f,0.8f,0.8f,0.1f);
			break;
		case "pinkTop":
			renderer.materials[0].color = new Color(0.8f,0.2f,0.8f,0.1f);
			break;
		case "redTop":
			renderer.materials[0].color = new Color(0.8f,0.2f,0.2f,0.1f);
			break;
		case "blackTop":
			renderer.materials[0].color = new Color(0.2f,0.2f,0.2f,0.1f);
			break;
		case "blueTop":
			renderer.materials[0].color = new Color(0.2f,0.2f,0.8f,0.1f);
			break;
		case "greenTop":
			renderer.materials[0].color = new Color(0.2f,0.8f,0.2f,0.1f);
			break;
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
}
