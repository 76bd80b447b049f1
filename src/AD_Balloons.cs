/*
 * Initializes ads when the script starts; each public method shows its placement's ad only when
 * the ad service reports it ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AD_Balloons : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
	}
	public void _Ads()
	{
		if (Advertisement.IsReady ("video")) 
		{
			Advertisement.Show ("video");
		}
	}
	public void ShowInterstitial()
	{
		if (Advertisement.IsReady ("interstitial")) 
		{
			Advertisement.Show ("interstitial");
		}
	}
}
