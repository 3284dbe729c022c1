/*
 * Runs the mold-choice screen. Start slides the mold list in from the left and keeps the lock
 * overlay only while a saved flag is set. The touch handler maps the touched object's name to
 * GameManager.moldSelected, gives brief feedback, then routes to the candy maker or the store.
 */
using UnityEngine;
using System.Collections;

public class MoldEventHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.i_SceneNo = 4;
		GameObject.Find ("snow").GetComponent<Renderer>().sortingOrder = 2;
		GameObject.Find ("snow2").GetComponent<Renderer>().sortingOrder = 2;
		
		// When 'pfc_unlock_candies_mold' reads false, the lock object is removed.
		if(!PlayerPrefsX.GetBool("pfc_unlock_candies_mold")){
			Destroy(GameObject.Find("lockObj"));
		}
		// Content starts at x = -22 and tweens to x ≈ -1.27 over 1.5 s, keeping its y.
		GameObject.Find("Content").transform.position = new Vector2(-22,GameObject.Find("Content").transform.position.y);
		iTween.MoveTo (GameObject.Find("Content"), iTween.Hash("x", -1.268885f, "time", 1.5f, "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape)) 
			{ 
				Debug.Log("hiiiii");
				Application.LoadLevel(3); 
			}
		}
	}
	
	
	private IEnumerator TochEventHnadler(tk2dUIItem item){
		Debug.Log ("ayaaa ");
		// Names outside this list leave moldSelected at its previous value.
		switch(item.transform.name){
		case "panda": GameManager.Instance.moldSelected = 1;
			break;
		case "candy1": GameManager.Instance.moldSelected = 2;
			break;
		case "candy2": GameManager.Instance.moldSelected = 3;
			break;
		case "candy3": GameManager.Instance.moldSelected = 4;
			break;
		case "candy4": GameManager.Instance.moldSelected = 5;
			break;
		case "candy5": GameManager.Instance.moldSelected = 6;
			break;
		}

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find(item.transform.name), iTween.Hash("x", 0.8, "y", 0.8, "loopType", iTween.LoopType.pingPong, "time", 0.2f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		// Molds 1 to 3 always open build index 5. Molds 4 to 6 go to index 9 while the saved flag
		// is true, matching the lock overlay kept in Start.
		if(GameManager.Instance.moldSelected < 4){
			Debug.Log("direct ");
			Application.LoadLevel(5);
			AdsHandler.Instance.LogScreenGoogleAnalytic("Candy Maker Scene");
		}else{
			if(PlayerPrefsX.GetBool("pfc_unlock_candies_mold")){
				Debug.Log("lock hua ");
				Application.LoadLevel(9);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Store Scene");
			}else{
				Debug.Log("indirect ");
				Application.LoadLevel(5);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Candy Maker Scene");
			}
		}
	}
}
