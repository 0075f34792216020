/*
 * Shows only the worn dress at Start by deactivating child objects found by name, using
 * Memory.getWearDress, which falls back to "none".
 */
using UnityEngine;

public class ColorSetterDress : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		switch (Memory.getWearDress()) {
		case "none":
			// "none" hides all three dress children; dressN hides the other two plus bottom_basic
			// and Plane_001; an unknown value hides nothing.
			transform.Find("suknia_1").active=false;
			transform.Find("suknia_2").active=false;
			transform.Find("suknia_3").active=false;
			
			break;
		case "dress1":
			transform.Find("suknia_2").active=false;
			transform.Find("suknia_3").active=false;
			transform.Find("bottom_basic").active=false;
			transform.Find("Plane_001").active=false;
			break;
		case "dress2":
			transform.Find("suknia_1").active=false;
			transform.Find("suknia_3").active=false;
			transform.Find("bottom_basic").active=false;
			transform.Find("Plane_001").active=false;
			break;
		case "dress3":
			transform.Find("suknia_1").active=false;
			transform.Find("suknia_2").active=false;
			transform.Find("bottom_basic").active=false;
			transform.Find("Plane_001").active=false;
			break;
	
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
}
