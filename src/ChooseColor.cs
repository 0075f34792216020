/*
 * Colours a three-material renderer at Start. Base and parts colours come from packed RGB ints in
 * PlayerPrefs or, when either key is missing, from a random palette. They are then assigned to
 * materials by the stadium string.
 */
using UnityEngine;

public class ChooseColor : MonoBehaviour
{
	private int baseColor;
	private int partsColor;

	private int baseR;
	private int baseG;
	private int baseB;

	private int partsR;
	private int partsG;
	private int partsB;

	void Start()
	{
		extractColors();
	}

	void Update()
	{
	}


	private void extractColors()
	{
		if (PlayerPrefs.HasKey("baseColor") && PlayerPrefs.HasKey("partsColor")) {
			baseColor = PlayerPrefs.GetInt ("baseColor");
			partsColor = PlayerPrefs.GetInt ("partsColor");

			// Unpacks 0xRRGGBB, e.g. 0x3366CC gives R 51, G 102 and B 204; bits above the low 24
			// are dropped.
			baseR = (baseColor & 0xFF0000) >> 16;
			baseG = (baseColor & 0x00FF00) >> 8;
			baseB = (baseColor & 0x0000FF);
			
			Debug.Log ("baseR:" + baseR);
			Debug.Log ("baseG:" + baseG);
			Debug.Log ("baseB:" + baseB);

			partsR = (partsColor & 0xFF0000) >> 16;
			partsG = (partsColor & 0x00FF00) >> 8;
			partsB = (partsColor & 0x0000FF);
			
			Debug.Log ("partsR:" + partsR);
			Debug.Log ("partsG:" + partsG);
			Debug.Log ("partsB:" + partsB);
			
		}else{
			
			// Float Range results are truncated by the cast, so r1 and g1 fall in 150–255, r2 and
			// r3 in 30–50, and b1 and b2 in 120–200.
			int r1=(int)Random.Range(150f,255f);
			int r2=(int)Random.Range(30f,50f);
			int r3=(int)Random.Range(30f,50f);
			
			
			int g1=(int)Random.Range(150f,255f);
			
			
			
			int b1=(int)Random.Range(120f,200f);
			int b2=(int)Random.Range(120f,200f);
			
			// mix (0 to 2) picks which base channel gets the bright r1; the random colours are not
			// written back, so every Start picks anew.
			int mix=Random.Range(0,3);
			
			Debug.Log ("mix:"+mix);
			
			
			if(mix==0){
				
				baseR=r1;
				baseG=r2;
				baseB=r3;
				
				partsR=b1;
				partsG=b2;
				partsB=g1;
				
				
				
				
			}
			else if(mix==1){
				
				baseR=r2;
				baseG=r1;
				baseB=r3;
				
				partsR=g1;
				partsG=b1;
				partsB=b2;
				
				
				
			}
			
			else if(mix==2){
				
				baseR=r2;
				baseG=r3;
				baseB=r1;
				
				partsR=g1;
				partsG=b1;
				partsB=b2;
				
				
				
				
			}
			
			
		}

		// BABY and TEEN put base on material 0 and parts on material 1, ADULT swaps them, and any
		// other value runs all three through Utils.Lighten. Dividing by 255 maps a channel to 0–1,
		// e.g. 51 becomes 0.2, and alpha is 0.1 throughout.
		if (PlayerPrefs.GetString("stadium").Equals("BABY") || PlayerPrefs.GetString("stadium").Equals("TEEN"))
		{
			renderer.materials[0].color = new Color((float)(baseR / 255d), (float)(baseG / 255d), (float)(baseB / 255d), 0.1f);
			
			renderer.materials[1].color = new Color((float)(partsR / 255d), (float)(partsG / 255d), (float)(partsB / 255d), 0.1f);
			
			renderer.materials[2].color = new Color(1f, 1f, 1f, 0.1f);
		}
		else if (PlayerPrefs.GetString("stadium").Equals("ADULT"))
		{
			renderer.materials[1].color = new Color((float)(baseR / 255d), (float)(baseG / 255d), (float)(baseB / 255d), 0.1f);
			
			renderer.materials[0].color = new Color((float)(partsR / 255d), (float)(partsG / 255d), (float)(partsB / 255d), 0.1f);
			
			renderer.materials[2].color = new Color(1f, 1f, 1f, 0.1f);
		}
		else
		{
			renderer.materials[0].color = Utils.Lighten(new Color((float)(baseR / 255d), (float)(baseG / 255d), (float)(baseB / 255d), 0.1f), 0.001f);
			
			renderer.materials[1].color = Utils.Lighten(new Color((float)(partsR / 255d), (float)(partsG / 255d), (float)(partsB / 255d), 0.1f), 0.001f);

			renderer.materials[2].color = Utils.Lighten(new Color(1f, 1f, 1f, 0.1f), 0.001f);
		}
	}
}
