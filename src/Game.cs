using UnityEngine;

public class Game : MonoBehaviour
{
	
	// Use this for initialization
	void Start()
	{
	
	
	
		// Set only once, so later runs can tell the first-run promo has already been marked.
		if(!PlayerPrefs.HasKey("first_promo")){
			
			PlayerPrefs.SetInt("first_promo",1);
		}
	}
	
	// Update is called once per frame
	void Update()
	{
	
	
	}


	
	void OnGUI()
	{

		GUI.matrix = Utils.resizeScreen();
		

	}
	
	
}
