/*
 * Drives a selection screen: both snow sprites draw at sorting order 2, and Content starts at x
 * -61.5 and slides to about -1.27 over 1.5 s. On Android the back key removes bgSound and loads
 * scene 1.
 */
using UnityEngine;



public class SelectionScreen : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
		GameObject.Find ("snow").renderer.sortingOrder = 2;
		GameObject.Find ("snow2").renderer.sortingOrder = 2;
		GameObject.Find ("Content").transform.position = new Vector2 (-61.5f, GameObject.Find ("Content").transform.position.y);
				iTween.MoveTo (GameObject.Find ("Content"), iTween.Hash ("x", -1.268885f, "time", 1.5f, "easeType", iTween.EaseType.linear));
		// The lockObj object is removed only when pfc_unlock_flavor is false.
		if (PlayerPrefsX.GetBool ("pfc_unlock_flavor") == false) {
			Destroy(GameObject.Find("lockObj"));
				}


		}
	
		// Update is called once per frame
		void Update ()
		{

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
			Debug.Log("hiiiii");
			Destroy(GameObject.Find("bgSound"));
			Application.LoadLevel (1);
				}

		}
		
	

	
	
}
