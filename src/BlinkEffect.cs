/*
 * Makes a tk2dSprite blink forever by switching its alpha between 0 and 1. A coroutine holds each
 * state for a random 0 to 1 second, then starts itself again.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour
{
	float time;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	IEnumerator blinkEffect ()
	{
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		StartCoroutine (blinkEffect ());
	}
}
