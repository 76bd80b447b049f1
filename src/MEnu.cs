/*
 * Runs the main menu. It keeps the stored sound toggle in step with AudioListener.volume and the
 * Sounder image, shows the coin total every frame, and switches to other panels or the Game scene
 * from button handlers. Start must run before the toggle methods because they use menuTransform.
 * The static flags outlive the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MEnu : MonoBehaviour {

	Transform menuTransform;
	public Sprite ON_Sounded;
	public Sprite Off_ClickSounded;
	/// <summary>
	/// Cleared once the balloon panel opens, so further presses do nothing until Balloons sets it
	/// true again.
	/// </summary>
	public static bool balloonchoi_bool = true;
	public static bool UIGameBool = true;
	public Text cointxt;
	public GameObject Loadingss;
	/// <summary>
	/// Blocks a second press of OnClickPlay while the Game scene loads.
	/// </summary>
	bool playbtnbool = true;
	int _Count;

	void Start () {
		Loadingss.SetActive (false);
		Time.timeScale = 1;

		menuTransform = gameObject.transform;
		// This order matters. On a first launch the unset toggle 0 is flipped to 1, so sound
		// starts on, and SoundSetAudioToggle then applies the stored value.
		SoundOnFirstLaunch ();
		SoundSetAudioToggle ();
	}
	void SoundOnFirstLaunch()
	{
		if  (PlayerPrefs.GetInt (GameManager.First_SoundCliker ) == 1)
		{
			PlayerPrefs.SetInt (GameManager.First_SoundCliker , 1);

		}
		else if (PlayerPrefs.GetInt (GameManager.First_SoundCliker ) == 0)
		{
			PlayerPrefs.SetInt (GameManager.First_SoundCliker , 1);
			OnClickAudioToggle ();
		}
		PlayerPrefs.Save ();
	}
	public void SoundSetAudioToggle()
	{
		if (PlayerPrefs.GetInt (GameManager.SoundToggleRise) == 1 ) {

			AudioListener.volume = 1;
			menuTransform.Find ("Sounder").GetComponent<Image> ().sprite = ON_Sounded;
		} else {
			AudioListener.volume = 0;
			menuTransform.Find ("Sounder").GetComponent<Image> ().sprite = Off_ClickSounded;
		}
	}
	/// <summary>
	/// Flips the stored value between 0 and 1. Any other stored value leaves volume, sprite and the
	/// key unchanged.
	/// </summary>
	public void OnClickAudioToggle()
	{
		if (PlayerPrefs.GetInt (GameManager.SoundToggleRise) == 1) {
			
			AudioListener.volume = 0;
			PlayerPrefs.SetInt (GameManager.SoundToggleRise, 0);
			menuTransform.Find ("Sounder").GetComponent<Image> ().sprite = Off_ClickSounded;
		} else if (PlayerPrefs.GetInt (GameManager.SoundToggleRise) == 0) {
			AudioListener.volume = 1;
			PlayerPrefs.SetInt (GameManager.SoundToggleRise, 1);
			menuTransform.Find ("Sounder").GetComponent<Image> ().sprite = ON_Sounded;

		}
		PlayerPrefs.Save ();
	}
	public void OnClickPlay()
	{
		if (playbtnbool) 
		{
			GameObject.Find ("adADS").GetComponent<AD_Balloons> ().ShowInterstitial ();
			Loadingss.SetActive (true);
			playbtnbool = false;
			gameObject.SetActive (false);
			SceneManager.LoadScene ("Game");
		}
	}
	public void OnRateus()
	{
		Application.OpenURL ("market://details?id=" + GameManager.RiseUS);
	}
	public void privacy_Policy()
	{
		Application.OpenURL ("http://privacy-policy.example/privacy.html");
	}
	public void balloon_Choice()
	{
		if (balloonchoi_bool) 
		{
			GameObject.Find ("adADS").GetComponent<AD_Balloons> ()._Ads ();
		GameObject.Find ("BalloonChoice").transform.GetChild (0).gameObject.SetActive (true);
		gameObject.SetActive (false);
		balloonchoi_bool = false;
		}
	}
	public void ON_UIGame()
	{
	
			GameObject.Find ("adADS").GetComponent<AD_Balloons> ().ShowInterstitial ();
		GameObject.Find ("UIGM").transform.GetChild (0).gameObject.SetActive (true);
		gameObject.SetActive (false);

	}
	public void ON_ClickRewarde()
	{
		GameObject.Find ("Reward Vid").transform.GetChild (0).gameObject.SetActive (true);
		gameObject.SetActive (false);
	}

	void Update () {

		cointxt.text = "$ " + PlayerPrefs.GetInt (GameManager.TotalCoin);
		// Counts Escape presses while the menu panel is shown. The second press opens the exit
		// panel under UIGM and resets the count.
		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "Menu" && GameObject.Find("Menu").transform.GetChild(0).gameObject.activeSelf) {
			_Count+= 1;
			if (_Count ==2) {
				GameObject.Find ("UIGM").transform.GetChild (0).gameObject.SetActive (true);
				gameObject.SetActive (false);
				_Count = 0;
			}
		}
	}


}
