/*
 * At Start, tints this renderer's first material from the shorts name in Memory.getWearShorts,
 * which defaults to "whiteShorts".
 */
using UnityEngine;

public class ColorSetterShorts : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// A name matching no case leaves the material colour unchanged; each listed tint uses
		// alpha 0.1.
		switch (Memory.getWearShorts()) {
		case "whiteShorts":
			renderer.materials[0].color = new Color(0.8f,0.8f,0.8f,0.1f);
			break;
		case "pinkShorts":
			renderer.materials[0].color = new Color(0.8f,0.2f,0.8f,0.1f);
			break;
		case "redShorts":
			renderer.materials[0].color = new Color(0.8f,0.2f,0.2f,0.1f);
			break;
		case "blackShorts":
			renderer.materials[0].color = new Color(0.2f,0.2f,0.2f,0.1f);
			break;
		case "blueShorts":
			renderer.materials[0].color = new Color(0.2f,0.2f,0.8f,0.1f);
			break;
		case "greenShorts":
			renderer.materials[0].color = new Color(0.2f,0.8f,0.2f,0.1f);
			break;
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
}
