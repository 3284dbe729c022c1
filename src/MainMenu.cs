/*
 * Runs the title screen. Start animates the titles, icons and rainbow; the rainbow's completion
 * triggers postRainbow for a second wave, and Start may slide in a rating dialog. Update turns the
 * Android back button into a native exit prompt, and the on* handlers load scenes or open a link,
 * logging each action to analytics.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.i_SceneNo = 1;
		GameObject.Find ("snow").GetComponent<Renderer>().sortingOrder = 40;
		iTween.MoveTo (GameObject.Find("title3"), iTween.Hash("y", 1.766124, "time", 0.5, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("title2"), iTween.Hash("y", 2.238353, "time", 0.6, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find("title1"), iTween.Hash("y", 2.503578, "time", 0.7, "easeType", iTween.EaseType.linear));

		iTween.RotateTo (GameObject.Find("pandaHead"), iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 5f, "easeType", iTween.EaseType.linear));	
		iTween.RotateTo (GameObject.Find("moreFun"), iTween.Hash("z", -13000f, "speed", 180f, "time", 3.5f, "easeType", iTween.EaseType.linear));	
		iTween.RotateTo (GameObject.Find("store"), iTween.Hash("z", -13000f, "speed", 180f, "time", 3.5f, "easeType", iTween.EaseType.linear));	
		// onComplete names postRainbow on this object, so that private method runs by name when
		// the rotation ends; renaming it breaks the chain.
		iTween.RotateTo (GameObject.Find("rainbowObj"), iTween.Hash("z", 180f, "speed", 120f, "time", 1.5f,"onComplete","postRainbow", "onCompleteTarget",this.gameObject));	

		
		// A missing key reads as 0, so the dialog is offered when the stored count is 0, 3, 6 and
		// so on.
		if(PlayerPrefs.GetInt("rating_dialog",0) % 3 == 0){
			StartCoroutine(ShowRateUsDialog());
		}
	}
	
	
	public IEnumerator ShowRateUsDialog(){
		// Once the player has chosen later in this run, the coroutine ends without showing the
		// dialog.
		if(!GameManager.Instance.onceLaterPressed){
			yield return new WaitForSeconds(1.0f);
			iTween.MoveTo (GameObject.Find("RatingDialog"), iTween.Hash("position", new Vector3(-0.1140528f,-0.2920271f,0f), "easeType", iTween.EaseType.easeInBounce, "time", 1.0f, "oncompletetarget", this.gameObject));
		}
	}



	// Update is called once per frame
	void Update () {
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape)) 
			{ 
				Debug.Log("hiiiii");
				AdsHandler.Instance.loadAndroidNative();
				// AdsHandler.obj is only set by loadAndroidNative, so the native object is fetched
				// before each call. The alert receives 'exitGame', the name of the method below,
				// and 'MainMenu'.
				AdsHandler.Instance.obj.Call("showAlert", "exitGame", "MainMenu", "Are you sure you want to exit ?");
			}
		}
	}
	
	
	/// <summary>
	/// Takes a single string, the form of the name passed to showAlert, and quits the application
	/// whatever the message.
	/// </summary>
	public void  exitGame(string message){
		Application.Quit();
	}
	
	
	private void postRainbow(){
		iTween.ScaleTo (GameObject.Find("title1wrd"), iTween.Hash("x", 12f, "y", 12f, "time", 0.5f, "easeType", iTween.EaseType.easeInElastic));
		iTween.ScaleTo (GameObject.Find("title2wrd"), iTween.Hash("x", 12f, "y", 12f, "time", 0.6f, "easeType", iTween.EaseType.easeInElastic));
		iTween.ScaleTo (GameObject.Find("title3wrd"), iTween.Hash("x", 12f, "y", 12f, "time", 0.7f, "easeType", iTween.EaseType.easeInElastic));
		GameObject.Find("butterFly").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("butterFly").AddComponent<CloudEffect>();
	}
	
	private void onMoreFun(){
		AdsHandler.Instance.LoadZalvozoMoreFun();
		AdsHandler.Instance.LogEventGoogleAnalytic("MoreFun Button Press");
	}
	
	private void onStore(){
		Application.LoadLevel(9);
		AdsHandler.Instance.LogScreenGoogleAnalytic("Store");
	}
	
	private void onPlay(){
		// Swaps the play button to its 'play_btn' sprite before the scene change.
		GameObject.Find("play").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("play").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("play_btn"));
		Application.LoadLevel(2);
		AdsHandler.Instance.LogEventGoogleAnalytic("Play Button Press");
	}
	
	private void onPlayDown(){
		
	}

}
