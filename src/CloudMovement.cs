using UnityEngine;

public class CloudMovement : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Drifts slowly across the scene once and then stops.
		iTween.MoveTo (gameObject, iTween.Hash ("x", 12.78f, "easeType", iTween.EaseType.linear, "time", 30f));
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
