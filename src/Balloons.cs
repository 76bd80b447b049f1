/*
 * Drives the player's balloon. On start it shows the sprite picked through
 * GameManager.SelectedBalloonNumber. On touching an object tagged Obstacle it slows time, hides
 * the sprite, spawns three particle effects at GetPositionOBj, adds the run's score to the stored
 * coins and asks AD_Balloons for an ad. GameOver_back then clears the scores and the RiseCheck
 * flag after 1.5 seconds and loads the Menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Balloons : MonoBehaviour {

	/// <summary>
	/// Shared by all Balloons instances and kept across scene loads. 0 means the loss effects have
	/// not fired yet, and only GameOver_back sets it back to 0.
	/// </summary>
	static int RiseCheck = 0;
	public Sprite[] balloons;
	public GameObject GetPositionOBj;
	public GameObject OrangeParticle;
	public GameObject GreenParticle;
	public GameObject BlueParticle;


	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		print ("Other Object touch You Lose" + gameObject.name);
		// SelectedBalloonNumber n needs balloons to hold at least n+1 sprites. Values outside 0 to 8
		// keep the prefab's own sprite.
		if (GameManager.SelectedBalloonNumber == 0) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [0];
		}if (GameManager.SelectedBalloonNumber == 1) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [1];
		}if (GameManager.SelectedBalloonNumber == 2) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [2];
		}if (GameManager.SelectedBalloonNumber == 3) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [3];
		}if (GameManager.SelectedBalloonNumber == 4) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [4];
		}if (GameManager.SelectedBalloonNumber == 5) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [5];
		}if (GameManager.SelectedBalloonNumber == 6) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [6];
		}if (GameManager.SelectedBalloonNumber == 7) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [7];
		}if (GameManager.SelectedBalloonNumber == 8) 
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = balloons [8];
		}
	}


	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Obstacle") {
			print ("Other Object touch You Lose");
			// WaitForSeconds uses scaled time, so at 0.3 speed the 1.5 second wait in
			// GameOver_back lasts about 5 real seconds.
			Time.timeScale = 0.3f;
			if (RiseCheck == 0) {
				RiseCheck = 1;
				gameObject.GetComponent<AudioSource> ().Play ();
				gameObject.GetComponent<SpriteRenderer> ().enabled = false;
				Instantiate (OrangeParticle, GetPositionOBj.transform.position, GetPositionOBj.transform.rotation);
				Instantiate (BlueParticle, GetPositionOBj.transform.position, GetPositionOBj.transform.rotation);
				Instantiate (GreenParticle, GetPositionOBj.transform.position, GetPositionOBj.transform.rotation);
				// Setting GameOver stops playerScripts.LateUpdate from adding to score, so the
				// value banked next stays fixed.
				playerScripts.GameOver = true;
				GameOVerCheck ();
				GameObject.Find ("adADS").GetComponent<AD_Balloons> ()._Ads ();
			}

			// This call sits outside the RiseCheck guard, so each obstacle hit starts another
			// countdown to the menu.
			StartCoroutine (GameOver_back ());

		}
	}

	void GameOVerCheck()
	{
		// A missing key reads as 0. For example, 120 stored coins plus a score of 45 saves 165.
		PlayerPrefs.SetInt (GameManager.TotalCoin, PlayerPrefs.GetInt (GameManager.TotalCoin) + playerScripts.score);
		PlayerPrefs.Save ();
	}

	IEnumerator GameOver_back()
	{
		yield return new WaitForSeconds (1.5f);
		Time.timeScale = 1;
		// Both scores are static, so without this reset they would carry into the next run.
		playerScripts.score = 0;
		playerScripts.LevelScore = 0;
		RiseCheck = 0;
		// Lets MEnu.balloon_Choice open the balloon panel again after returning to the menu.
		MEnu.balloonchoi_bool = true;
		SceneManager.LoadScene ("Menu");


	}
}
