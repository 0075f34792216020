// Stand-in for the ad service: an ad is not shown here, only logged.
using UnityEngine;

public static class AirScript
{
	public static void showCachedAirSmartWallAd()
	{
		Debug.Log("AirScript: the cached smart wall ad would show now");
	}
}
