using UnityEngine;
 
/// <summary>
/// Empty placeholder behaviour with no effect at runtime.
/// </summary>
public class MenuAnimation : MonoBehaviour {
 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
