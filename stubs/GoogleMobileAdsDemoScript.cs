// Stand-in for the AdMob ad service's interstitial script (not rebuilt here): showing the ad logs a line.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial()
	{
		Debug.Log("AdMob interstitial shows");
	}
}
