/*
 * Holds the PlayerPrefs key strings, each built by prefixing RiseUS, and the chosen balloon index
 * used by the other scripts. On start it reads a first-run flag. Only when that flag reads 0
 * (unset) does it set the flag to 1 and store 1 under each of the eight All_Rise keys, so later
 * starts leave those values as they are.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static string RiseUS = "com.rise.goup.bellevia";


	public static string		audioManager = RiseUS + "Riseaudio";
	public static string Rise_CURR_LEVEL = RiseUS+ ".RiseLevelCUrrent";
	public static string Rise_MAX_LEVEL = RiseUS+ ".RiseLevelMAx";
	public static string RiseStoreScore = RiseUS+ ".RiseFirstScore";
	public static string RiseFirstClickStore = RiseUS+ ".ClickFirstRise1";
	public static string SoundToggleRise = RiseUS+ ".maintainAudioRise";
	public static string First_SoundCliker = RiseUS+ ".RiseAllsoundcheckstatus";
	public static string All_Rise2 = RiseUS+ "Rise_all_2";
	public static string All_Rise3 = RiseUS+ "Rise_all_3";
	public static string All_Rise4 = RiseUS+ "Rise_all_4";
	public static string All_Rise5 = RiseUS+ "Rise_all_5";
	public static string All_Rise6 = RiseUS+ "Rise_all_6";
	public static string All_Rise7 = RiseUS+ "Rise_all_7";
	public static string All_Rise8 = RiseUS+ "Rise_all_8";
	public static string All_Rise9 = RiseUS+ "Rise_all_9";


	/// <summary>
	/// Read by Balloons.Start to choose a sprite. It is static, so it lasts while the app runs but
	/// is not saved.
	/// </summary>
	public static int SelectedBalloonNumber = 0;
	public static string TotalCoin = RiseUS+ "Rise_Go_UP_Total coin Strore";


	// Use this for initialization
	void Start () {
		
		OnClickAud ();
	}
	public void OnClickAud()
	{
	// A stored value other than 0 or 1 falls through both branches and stays as it is.
	if  (PlayerPrefs.GetInt (RiseFirstClickStore) == 1)
		{
			PlayerPrefs.SetInt (RiseFirstClickStore, 1);

		}
	else if (PlayerPrefs.GetInt (RiseFirstClickStore) == 0)
		{
			PlayerPrefs.SetInt (RiseFirstClickStore, 1);
			UnlockAll ();
		}
		PlayerPrefs.Save ();
	}
	void UnlockAll()
	{
		PlayerPrefs.SetInt (All_Rise2, 1);
		PlayerPrefs.SetInt (All_Rise3, 1);
		PlayerPrefs.SetInt (All_Rise4, 1);
		PlayerPrefs.SetInt (All_Rise5, 1);
		PlayerPrefs.SetInt (All_Rise6, 1);
		PlayerPrefs.SetInt (All_Rise7, 1);
		PlayerPrefs.SetInt (All_Rise8, 1);
		PlayerPrefs.SetInt (All_Rise9, 1);
		PlayerPrefs.Save ();

	}
}
