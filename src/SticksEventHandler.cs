/*
 * Handles taps on the sticks. The tapped item's name picks a stick number in GameManager, then a
 * click sound and a pulse play. After half a second the next scene loads, chosen by the stick
 * number and the pfc_unlock_sticks flag. Start removes lockObj depending on that same flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SticksEventHandler : MonoBehaviour {
	static Dictionary<string,int> cz;
	void Start () {
		if(!PlayerPrefsX.GetBool("pfc_unlock_sticks"))
		{
			Destroy(GameObject.Find("lockObj"));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator TochEventHnadler(tk2dUIItem item)
	{
		// Names stick1 to stick15 map to 1 to 15; any other name leaves the previous selection
		// unchanged.
		switch(item.transform.name)
		{
		case "stick1":
			GameManager.Instance.stickSelected = 1;
			break;
		case "stick2":
			GameManager.Instance.stickSelected = 2;
			break;
		case "stick3":
			GameManager.Instance.stickSelected = 3;
			break;
		case "stick4":
			GameManager.Instance.stickSelected = 4;
			break;
		case "stick5":
			GameManager.Instance.stickSelected = 5;
			break;
		case "stick6":
			GameManager.Instance.stickSelected = 6;
			break;
		case "stick7":
			GameManager.Instance.stickSelected = 7;
			break;
		case "stick8":
			GameManager.Instance.stickSelected = 8;
			break;
		case "stick9":
			GameManager.Instance.stickSelected = 9;
			break;
		case "stick10":
			GameManager.Instance.stickSelected = 10;
			break;
		case "stick11":
			GameManager.Instance.stickSelected = 11;
			break;
		case "stick12":
			GameManager.Instance.stickSelected = 12;
			break;
		case "stick13":
			GameManager.Instance.stickSelected = 13;
			break;
		case "stick14":
			GameManager.Instance.stickSelected = 14;
			break;
		case "stick15":
			GameManager.Instance.stickSelected = 15;
			break;
		}
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find(item.transform.name),iTween.Hash("x",0.8,"y",0.8,"loopType",iTween.LoopType.pingPong,"time",0.2f,"easeType",iTween.EaseType.easeInBack));
		// The half-second wait lets the click and the pulse show before the level loads.
		yield return new WaitForSeconds(0.5f);
		// Sticks 1 to 9 always load level 7. For 10 to 15 the unlock flag chooses between level 9
		// and level 7; for example, stick 12 with the flag set loads 9.
		if(GameManager.Instance.stickSelected < 10)
		{
			Debug.Log("lock hua ");
			Application.LoadLevel(7);
			AdsHandler.Instance.LogScreenGoogleAnalytic("Freezing  Scene");
		}else {
			if ( PlayerPrefsX.GetBool("pfc_unlock_sticks") ) {
				Application.LoadLevel ( 9 );
				AdsHandler.Instance.LogScreenGoogleAnalytic("Store Scene");
			}
			else
			{
				Application.LoadLevel(7);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Freezing  Scene");
			}
		}
	}
}
