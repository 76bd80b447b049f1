using UnityEngine;

public class Balloons_Chooser : MonoBehaviour {

	/// <summary>
	/// Each balloon's button passes its number, 0 to 8, which Balloons.Start shows in the next game.
	/// </summary>
	public void OnBalloonclick(int number)
	{
		GameManager.SelectedBalloonNumber = number;
		GameObject.Find ("Menu").transform.GetChild (0).gameObject.SetActive (true);
		gameObject.SetActive (false);
	}
}
