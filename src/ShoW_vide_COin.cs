/*
 * Runs a panel that fills loadingBar over loadingTime seconds and then requests a rewarded video
 * through Unity Ads. Watching the video to the end adds 500 to the coin total under
 * GameManager.TotalCoin. If no video is ready, it shows LoadingMSG and returns to the menu after
 * 1.5 seconds. OnNoclick resets the bar and the count so the cycle can start again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class ShoW_vide_COin : MonoBehaviour {
	public float loadingTime;
	public Image loadingBar;
	public static int coin;
	public GameObject LoadingMSG;
	int videocount;
	private string totalCoinKey = "TotalCoin";

	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		coin = PlayerPrefs.GetInt (GameManager.TotalCoin, 0);
		loadingBar.fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (loadingBar.fillAmount <= 1) 
		{
			// For example, with loadingTime 3 the bar gains about a third per second and is full
			// after roughly 3 seconds.
			loadingBar.fillAmount += 1.0f / loadingTime * Time.deltaTime;
		}
		if (loadingBar.fillAmount==1) {

			// Image.fillAmount is clamped to 1, so once the bar is full this runs every frame.
			// ShowADS_count acts only when the count is exactly 1, so the ad is requested once per
			// cycle.
			videocount += 1;
			ShowADS_count ();
		}


	}
	void ShowADS_count()
	{
		if (videocount == 1) 
		{
			ShowRewardedAd (); 
			print ("Display video");
		}
	}
	public void OnNoclick()
	{
		GameObject.Find ("Menu").transform.GetChild (0).gameObject.SetActive (true);

		loadingBar.fillAmount = 0;
		videocount = 0;
		gameObject.SetActive (false);

	}
	public void Yes_Clickbtn()
	{
		ShowRewardedAd (); 
	}
	void AddRewardCoins()
	{
		// Reached only after a finished video. For example, 200 stored coins become 700, and then
		// the panel closes.
		PlayerPrefs.SetInt (GameManager.TotalCoin, PlayerPrefs.GetInt (GameManager.TotalCoin) + 500);
		PlayerPrefs.Save ();
		OnNoclick ();


	}
	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
			LoadingMSG.SetActive (false);
			print ("FAlse");

		}
		else
		{

			LoadingMSG.SetActive (true);
			print ("true");
			StartCoroutine (BackToMM ());
		}
	}
	IEnumerator BackToMM()
	{
		yield return new WaitForSeconds (1.5f);
		print ("Back To MM");
		OnNoclick ();
		StopAllCoroutines ();

	}
	void HandleShowResult(ShowResult result)
	{
		// Skipped and Failed results give no coins and leave the panel open.
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("The ad was successfully shown.");
			
		AddRewardCoins ();
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break;
		}
	}
}
