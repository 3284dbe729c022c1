/*
 * Shows the chosen flavor's ice in a juicer, starts its animation on the first button press, and
 * moves to the next scene once a per-frame counter fills.
 */
using UnityEngine;

public class juiceScene : MonoBehaviour {

	public tk2dSprite ice;

	bool isBtnPressed = false;
	float progress = 0;

	// Use this for initialization
	void Start () {	
		GameObject.Find ("snow").GetComponent<Renderer>().sortingOrder = 2;
		GameObject.Find ("snow2").GetComponent<Renderer>().sortingOrder = 2;
		// Sprite names are '000' plus the flavor number, so flavor 3 gives '0003'.
		ice.SetSprite(ice.Collection.GetSpriteIdByName("000"+GameManager.Instance.flavorSelected));
	}
	
	// Update is called once per frame
	void Update () {
		if(isBtnPressed){
			// Adds 0.01 per frame, so the switch comes after about 100 frames; the time depends on
			// frame rate.
			progress += 0.01f;
			if(progress >= 1.0f){
				Application.LoadLevel(4);
				AdsHandler.Instance.LogScreenGoogleAnalytic("Mold Scene");
			}
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape)) 
			{ 
				Debug.Log("hiiiii");
				Application.LoadLevel(2); 
			}
		}

	}
	
	private void onJuicerButton(){
		// The guard makes extra presses do nothing. The animator clip name is the bare flavor
		// number, for example '3'.
		if(!isBtnPressed){
			GameObject.Find("juicerSound").GetComponent<AudioSource>().Play();
			Destroy(GameObject.Find ("pressImg").GetComponent<BlinkEffect>());
			GameObject.Find ("presshand").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find ("pressImg").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			isBtnPressed = true;
			GameObject.Find("ice").GetComponent<tk2dSpriteAnimator>().Play (""+GameManager.Instance.flavorSelected);
		}
	}
}
