/*
 * Runs the splash animation as a chain of iTween callbacks. The rainbow rotates, then postRainbow
 * starts the butterfly and drops the candy, postMoveCandy starts the panda's eyes and flings the
 * candy away, and postDoneAll loads level 1. Start also counts app launches in PlayerPrefs.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("zzz").renderer.sortingOrder = 40;
		GameObject.Find("snow").renderer.sortingOrder = 40;
		// The launch counter is kept under rating_dialog; a missing key reads as 0, so the first
		// launch stores 1 and the second stores 2.
		int noOfTimesAppLaunched = PlayerPrefs.GetInt("rating_dialog",0);
		noOfTimesAppLaunched++;
		PlayerPrefs.SetInt("rating_dialog",noOfTimesAppLaunched);
		// The callbacks are named by string on this object, so renaming one of them ends the chain
		// before the scene change.
		iTween.RotateTo(GameObject.Find("rainbowObj"),iTween.Hash("z", 180f, 
		                                                    "speed", 120f, "time", 1.5f,
		                                                    "onComplete", "postRainbow",  
		                                                    "onCompleteTarget", gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void postRainbow()
	{
		GameObject.Find("butterFly").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("butterFly").AddComponent<CloudEffect>();
		iTween.MoveTo(GameObject.Find("candy"),iTween.Hash("y",-0.74f,"time",0.5,
		                                                 "easeType",iTween.EaseType.easeInBack,
		                                                 "onComplete","postMoveCandy","onCompleteTarget",gameObject));
	}

	void postMoveCandy()
	{
		GameObject.Find ("pandaEyes").GetComponent<tk2dSpriteAnimator>().Play ();
		iTween.MoveTo(GameObject.Find("candy"),iTween.Hash("x",-3.4f,"y",-2.95f,"time",1.0,"easeType",iTween.EaseType.easeInBack,
		                                                   "onComplete","postDoneAll","onCompleteTarget",gameObject));
		iTween.RotateTo(GameObject.Find("candy"),iTween.Hash("z", 1390f, "speed", 80f, "time", 0.5f, "easeType", iTween.EaseType.easeInBack));
	}

	void postDoneAll()
	{
		Application.LoadLevel(1);
	}
}
