/*
 * Handles a touch on a flavour button. The touched object's name is turned into a numeric id that
 * is stored in GameManager.Instance.flavorSelected, which candyMaker later reads to pick its
 * sprites and animations. A click sound then plays and the button pulses. Half a second later, a
 * scene is loaded based on that id and a saved PlayerPrefsX flag.
 */
using UnityEngine;
using System.Collections;

public class FlavourEventHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		GameManager.Instance.i_SceneNo = 2;

	}
	
	// Update is called once per frame
	void Update () {

	
	}
	 /// <summary>
	 /// Coroutine that takes the touched tk2dUIItem. A name that matches no case leaves the earlier
	 /// flavorSelected value unchanged.
	 /// </summary>
	 IEnumerator  TochEventHnadler( tk2dUIItem item)
	{

		switch (item.transform.name)
		{
		case "appleFlavour":
			GameManager.Instance.flavorSelected=4;
			break;
		case "bananaFlavour":
			GameManager.Instance.flavorSelected=12;
			break;
		case "grapesFlavour":
			GameManager.Instance.flavorSelected=15;
			break;
		case "grapesPeachFlavour":
			GameManager.Instance.flavorSelected=6;
			break;
		case "greenappleFlavour":
			GameManager.Instance.flavorSelected=10;
			break;
		case "mangoFlavour":
			GameManager.Instance.flavorSelected=3;
			break;
		case "orangeFlavour":
			GameManager.Instance.flavorSelected=1;
			break;
		case "orangeGrapesFlavour":
			GameManager.Instance.flavorSelected=9;
			break;
		case "peachFlavour":
			GameManager.Instance.flavorSelected=14;
			break;
		case "pearFlavour":
			GameManager.Instance.flavorSelected=2;
			break;
		case "pineAppleFlavor":
			GameManager.Instance.flavorSelected=7;
			break;
		case "plumCherryFlavour":
			GameManager.Instance.flavorSelected=5;
			break;
		case "raspberryFlavour":
			GameManager.Instance.flavorSelected=13;
			break;
		case "strawberryFlavour":
			GameManager.Instance.flavorSelected=11;
			break;
		case "watermelonFlavour":
			GameManager.Instance.flavorSelected=8;
			break;
			
				
		}
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		// Scales the button to 0.8 and back in a 0.2 s ping-pong loop; the 0.5 s wait below lets
		// it play before the scene changes.
		iTween.ScaleTo ( GameObject.Find (item.transform.name), iTween.Hash("x",0.8,"y",0.8,"loopType",iTween.LoopType.pingPong,"time",.2f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		// Ids below 10 always load scene 3. Ids from 10 up load scene 9 when pfc_unlock_flavor is
		// true and scene 3 otherwise; for example bananaFlavour (12) with the flag set loads scene
		// 9.
		if (GameManager.Instance.flavorSelected < 10) {

			Debug.Log ("lock hua " );
			Application.LoadLevel (3);
			AdsHandler.Instance.LogScreenGoogleAnalytic("Mold Scene");
		} else
		{
			if (PlayerPrefsX.GetBool ("pfc_unlock_flavor") == true) {

				Application.LoadLevel (9);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Store Scene");
			} else
			{
				Application.LoadLevel (3);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Mold Scene");
			}


		}
	}
}
