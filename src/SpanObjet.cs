/*
 * Spawns the Obstacle prefab once at start, then every FirstTime seconds through a chain of
 * coroutines that each start the next. cansel_Repeating ends the chain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpanObjet : MonoBehaviour {

	public GameObject Obstacle;
	public float FirstTime;
	public float SecondTime;

	// Use this for initialization
	void Start () {
		
		SpwanObstacle ();
	}

	void SpwanObstacle()
	{
		Instantiate (Obstacle, transform.position,transform.rotation);
		StartCoroutine (first_Call ());
	
	}
	IEnumerator first_Call()
	{
		yield return new WaitForSeconds (FirstTime);
		Instantiate (Obstacle,transform.position,transform.rotation);
		StartCoroutine (first_Call ());
	}

			public void cansel_Repeating()
	{
		StopAllCoroutines ();
	}


}
