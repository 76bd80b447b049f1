/*
 * Spawns the Obstacle prefab at this object's position and rotation after FirstTime seconds, then
 * every 4 seconds for as long as the object stays active. Each wait starts the next coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpanCircle : MonoBehaviour {

	public GameObject Obstacle;
	public float FirstTime;

	// Use this for initialization
	void Start () {

		StartCoroutine (first_Call ());
	}
	IEnumerator first_Call()
	{
		yield return new WaitForSeconds (FirstTime);
		Instantiate (Obstacle,transform.position,transform.rotation);
		StartCoroutine (second_Call ());
	}
	IEnumerator second_Call()
	{
		yield return new WaitForSeconds (4);
		Instantiate (Obstacle,transform.position,transform.rotation);
		StartCoroutine (second_Call ());
	}
}
