/*
 * Rotates the GameObject to the z angle with an ease-out-back iTween. After time seconds it sends
 * postActionName as a message to targetObject.
 */
using UnityEngine;
using System.Collections;

public class DhakanEffect : MonoBehaviour
{
	public float angle;
	public float speed;
	public float time;
	public GameObject targetObject;
	public string postActionName;

	void Start ()
	{

		iTween.RotateTo (gameObject, iTween.Hash ("z", angle, "speed", speed, "time", time, "easeType", iTween.EaseType.easeOutBack));
	
		StartCoroutine (postActionCall ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	IEnumerator postActionCall ()
	{
		yield return new WaitForSeconds (time);
		// The message is skipped when there is no target or when the name is empty.
		if (targetObject && !postActionName.Equals (string.Empty)) {
			targetObject.SendMessage (postActionName);
		}
	}
}
