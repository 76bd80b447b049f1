/*
 * Moves the player's Rigidbody2D to the pointer's world position each frame and shows score and
 * LevelScore in two Text fields. Score goes up by one every frame until GameOver is set, so it
 * grows faster at higher frame rates.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerScripts : MonoBehaviour {

	public Rigidbody2D rb;
	public Text scortxt;
	public Text LvLtxt;
	public static int score = 0;
	public static int LevelScore;

	public static bool GameOver;

	bool flag; 
	Vector2 screenPoint;
	Vector2 offset;

	// Use this for initialization
	void Start () {
		GameOver = false;

		Time.timeScale = 1;
		 rb.GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
	Vector2 mousePos	= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Assigning position moves the body straight to the pointer instead of moving it through
		// physics forces.
		rb.position = mousePos;
	}
	void LateUpdate()
	{
		if (!GameOver) {
			score++;
		}
		scortxt.text = string.Empty + score;
		LvLtxt.text = string.Empty + LevelScore;
	}
}
