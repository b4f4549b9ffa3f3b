// Plain stand-in for the ad service's plug-in (ads are not rebuilt here): it shows no ad, it only
// logs that ads start with the two ad unit ids.
using UnityEngine;

public static class AdMob
{
	public static void init(string bannerUnitId, string interstitialUnitId)
	{
		Debug.Log("ads start: " + bannerUnitId + ", " + interstitialUnitId);
	}
}
