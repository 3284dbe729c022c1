/*
 * Plays a timed freezing animation for the candy the player built. Start picks sprites for the
 * mold, stick and frost overlay from GameManager's selections. A coroutine then runs the freezer
 * door, timer sound, needles, shaking watch and smoke in sequence, reveals the frost, resets
 * GameManager and loads the next scene. The frost overlay stays transparent until the coroutine's
 * last steps, and the waits add up to about seven seconds.
 */
using UnityEngine;
using System.Collections;

public class FreezingScene : MonoBehaviour {

	public tk2dSprite moldeditem;
	public tk2dSprite iceCreamStick;
	public tk2dSprite iceCreamIceEffect;

	// Use this for initialization
	void Start () {	
		// Higher sorting orders draw on top, so smoke2 (5) covers smoke (4), which covers both
		// snow layers (2).
		GameObject.Find ("snow").GetComponent<Renderer>().sortingOrder = 2;
		GameObject.Find ("snow2").GetComponent<Renderer>().sortingOrder = 2;
		
		GameObject.Find ("smoke").GetComponent<Renderer>().sortingOrder = 4;
		GameObject.Find ("smoke2").GetComponent<Renderer>().sortingOrder = 5;

		// Alpha 0 hides the frost overlay until postStart sets its alpha back to 1.
		iceCreamIceEffect.color = new Color(1f,1f,1f,0f);
		
		// Each case loads the mold's sprite collection from Resources and builds sprite names from
		// the selections. For example, moldSelected 3 with flavorSelected 2 loads candy2 and uses
		// 'candy2_2', stickSelected 1 gives 'stick1', and the overlay uses 'candy_2' (3 minus 1).
		// A moldSelected outside 1 to 6 matches no case and leaves the scene's sprites as they
		// are.
		switch(GameManager.Instance.moldSelected){
		case 1:	Debug.Log("panga hua           panda1 (" + GameManager.Instance.flavorSelected + ")"); 
				// The panda mold uses a parenthesized name, so flavor 4 gives 'panda1 (4)', and it
				// keeps the overlay at its scene position.
				moldeditem.Collection = Resources.Load("pandaCandy Data/pandaCandy", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("panda1 (" + GameManager.Instance.flavorSelected + ")"));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("panda 1"));
				break;
		case 2:	moldeditem.Collection = Resources.Load("candy1 Data/candy1", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy1_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
				break;
		// Molds 3 to 6 move the overlay to a per-mold position before setting its sprite.
		case 3: iceCreamIceEffect.transform.position = new Vector2(-0.02969822f,0.1711031f);
				moldeditem.Collection = Resources.Load("candy2 Data/candy2", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy2_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
				break;
		case 4: iceCreamIceEffect.transform.position = new Vector2(-0.004090019f,0.3311544f);
				moldeditem.Collection = Resources.Load("candy3 Data/candy3", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy3 _"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
				break;
		case 5: iceCreamIceEffect.transform.position = new Vector2(-0.05103936f,0.3119186f);
				moldeditem.Collection = Resources.Load("candy4 Data/candy4", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy4_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
				break;
		case 6: iceCreamIceEffect.transform.position = new Vector2(-0.02969822f,0.1711031f);
				moldeditem.Collection = Resources.Load("candy5 Data/candy5", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
				// Only this mold rescales the candy sprite.
				moldeditem.scale = new Vector2(0.5f,0.55f);
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy5_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				iceCreamIceEffect.SetSprite(iceCreamIceEffect.Collection.GetSpriteIdByName("candy_"+(GameManager.Instance.moldSelected-1)));
				break;
		};
		
		
		StartCoroutine(postStart());
	}
	
	// Update is called once per frame
	void Update () {
		// The Android back button leaves for build index 6 even mid-animation; the coroutine ends
		// when this object is destroyed by the scene change.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape)) 
			{ 
				Debug.Log("hiiiii");
				Application.LoadLevel(6); 
			}
		}
	}
	
	private IEnumerator postStart(){
		
		// Timeline: a 1 s pause, the door opens over 0.5 s, then 3.5 s of needles, watch shake and
		// smoke, a 1 s pause, the door closes and the frost appears, then 1 s before leaving.
		yield return new WaitForSeconds(1f);
		iTween.RotateTo (GameObject.Find("freezerDoor"), iTween.Hash("y", 0f, "speed", 80f, "time", 0.5f));
		GameObject.Find("timer").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("freezerDoor").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find ("smoke").particleSystem.Play();
		
		// These tweens and the 3.5 s wait below share one duration, so the needles finish as the
		// smoke stops.
		iTween.RotateTo (GameObject.Find("needle2"), iTween.Hash("z", -13000f, "speed", 180f, "time", 3.5f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find("needle1"), iTween.Hash("z", -725f, "speed", 50f, "time", 3.5f, "easeType", iTween.EaseType.linear));
		// The shake loops with no end, so it is stopped explicitly after the wait.
		iTween.ShakePosition (GameObject.Find("watch"), iTween.Hash("x", 0.05f, "y", 0.05, "loopType", iTween.LoopType.loop, "time", 2.00f, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds(3.5f);
		
		GameObject.Find ("smoke").particleSystem.Stop();
		
		iTween.Stop(GameObject.Find("needle2"));
		iTween.Stop(GameObject.Find("needle1"));
		iTween.Stop(GameObject.Find("watch"));
		
		yield return new WaitForSeconds(1);
		
		GameObject.Find("timer").GetComponent<AudioSource>().Stop();
		iTween.RotateTo (GameObject.Find("freezerDoor"), iTween.Hash("y", 281.4f, "speed", 80f, "time", 0.5f));

		iceCreamIceEffect.color = new Color(1f,1f,1f,1f);

		GameObject.Find("smoke2").particleSystem.Play();
		
		yield return new WaitForSeconds(1);

		// GameManager's state is reset before the scene load is requested; the analytics call
		// after LoadLevel still runs in this same step.
		GameManager.Instance.loaddefaults ();
		Application.LoadLevel(8);
		AdsHandler.Instance.LogScreenGoogleAnalytic("Topping Scene");
	}
}
