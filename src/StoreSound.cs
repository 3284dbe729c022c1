/*
 * Plays the store music only when the recorded scene is 1; the close button reloads whichever
 * scene was recorded.
 */
using UnityEngine;

public class StoreSound : MonoBehaviour {
	GameObject storeSound;
	// Use this for initialization
	void Start () {
		storeSound = GameObject.Find("StoreSound");
		if(GameManager.Instance.i_SceneNo == 1)
		{
			storeSound.audio.Play();
		}
	}

	public void CrossButtonUp()
	{
		Application.LoadLevel(GameManager.Instance.i_SceneNo);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
