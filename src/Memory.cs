/*
 * Static wrappers over PlayerPrefs for clothing. Ownership is an int flag keyed by the item name
 * itself, 1 when owned and 0 when absent. The worn top, shorts and dress are strings under fixed
 * keys.
 */
using System;
using UnityEngine;

public class Memory
{
	public Memory()
	{
	}
	
	public static void setOwnedTop(string top){
		
		// Every setter calls PlayerPrefs.Save at once, writing the change to storage immediately.
		PlayerPrefs.SetInt(top, 1);
		
		PlayerPrefs.Save();
	}
	
	public static int getOwnedTop(string top){
		
		return PlayerPrefs.GetInt(top,0);
	}
	
	public static void setWearTop(string top){
		
		PlayerPrefs.SetString("wearTop", top);
		
		PlayerPrefs.Save();
	}
	
	public static string getWearTop(){
		
		// The defaults whiteTop, whiteShorts and none match the names that the ColorSetter classes
		// switch on.
		return PlayerPrefs.GetString("wearTop","whiteTop");
	}
	
	public static void setOwnedShorts(string shorts){
		
		PlayerPrefs.SetInt(shorts, 1);
		
		PlayerPrefs.Save();
	}
	
	public static int getOwnedShorts(string shorts){
		
		return PlayerPrefs.GetInt(shorts,0);
	}
	
	public static void setWearShorts(string shorts){
		
		PlayerPrefs.SetString("wearShorts", shorts);
		
		PlayerPrefs.Save();
	}
	
	public static string getWearShorts(){
		
		return PlayerPrefs.GetString("wearShorts","whiteShorts");
	}
	
	public static void setOwnedDress(string dress){
		
		PlayerPrefs.SetInt(dress, 1);
		
		PlayerPrefs.Save();
	}
	
	public static int getOwnedDress(string dress){
		
		return PlayerPrefs.GetInt(dress,0);
	}
	
	public static void setWearDress(string dress){
		
		PlayerPrefs.SetString("wearDress", dress);
		
		PlayerPrefs.Save();
	}
	
	public static string getWearDress(){
		
		return PlayerPrefs.GetString("wearDress","none");
	}
	
	
	
}
