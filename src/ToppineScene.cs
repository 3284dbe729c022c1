/*
 * Builds the finished-treat screen from the choices stored on GameManager.Instance and handles its
 * button messages. Start hides each layer whose selection is 0 by making it fully transparent.
 * Otherwise it loads a tk2d sprite collection from Resources and picks a sprite by a name built
 * from the selection number. It then sets the mold sprite and stick, and slides in a share dialog
 * while that dialog has been shown fewer than three times. While isDialogVisible is true, the item
 * handlers and onEat do nothing.
 */
using UnityEngine;


public class ToppineScene : MonoBehaviour
{
	public tk2dSprite moldeditem;
	public tk2dSprite iceCreamStick;
	
	public GameObject fun;
	public GameObject toppings;
	public GameObject candies;
	public GameObject addons;
	public GameObject wallpaper;
	
	// Use this for initialization
	void Start ()
	{
		// Cleared on every entry to this scene; onEat sets it back to true.
		GameManager.Instance.eat=false;	
		// A selection of 0 means none, so the sprite stays in the scene but gets alpha 0. For
		// example, selectedFun 3 instead looks up "Fun_img_ (3)" in the funToppingScene
		// collection.
		if (GameManager.Instance.selectedFun ==0) {
						fun.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				} else {
						fun.GetComponent<tk2dSprite> ().Collection = Resources.Load ("funToppingScene Data/funToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
						fun.GetComponent<tk2dSprite> ().SetSprite (fun.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Fun_img_ (" + GameManager.Instance.selectedFun + ")"));
				}


				if (GameManager.Instance.selectedTopping == 0) {
						toppings.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				} else {
						// The topping art depends on the mold. Each mold number from 1 to 6 loads
						// its own collection and appends selectedTopping to a prefix, so mold 2
						// with topping 4 looks up "Candy 1_ 4" in candy1ToppingScene. Any other
						// mold number leaves the sprite unchanged and still visible.
						switch (GameManager.Instance.moldSelected) {
						case 1:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("pandaCandyToppingScene Data/pandaCandyToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Panda 1_ " + GameManager.Instance.selectedTopping));
								break;
						case 2:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candy1ToppingScene Data/candy1ToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candy 1_ " + GameManager.Instance.selectedTopping));
								break;
						case 3:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candy2ToppingScene Data/candy2ToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								// This prefix has two spaces before the number, and sprite names
								// are matched exactly.
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candy 2_  " + GameManager.Instance.selectedTopping));
								break;
						case 4:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candy3ToppingScene Data/candy3ToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candy 3_ " + GameManager.Instance.selectedTopping));
								break;
						case 5:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candy4ToppingScene Data/candy4ToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candy 4_ " + GameManager.Instance.selectedTopping));
								break;
						case 6:
								toppings.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candy5ToppingScene Data/candy5ToppingScene", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
								toppings.GetComponent<tk2dSprite> ().SetSprite (toppings.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candy 1_ " + GameManager.Instance.selectedTopping));
								break;
						}
				}
				
				if (GameManager.Instance.selectedCandies == 0) {
						candies.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				} else {
						candies.GetComponent<tk2dSprite> ().Collection = Resources.Load ("candies Data/candies", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
						candies.GetComponent<tk2dSprite> ().SetSprite (candies.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Candies_img_ (" + GameManager.Instance.selectedCandies + ")"));
				}
				
				// Wallpaper has no hidden state: 0 keeps the sprite the scene already has. Numbers
				// below 9 use backGround1 and 9 or more use backGround2, with the same naming. For
				// example, 12 loads backGround2 and looks up "sc_itm_bg (12)".
				if (GameManager.Instance.selectedWallpaper != 0) {

						if(GameManager.Instance.selectedWallpaper<9){

						wallpaper.GetComponent<tk2dSprite> ().Collection = Resources.Load ("backGround1 Data/backGround1", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
						}else{
						
							wallpaper.GetComponent<tk2dSprite> ().Collection = Resources.Load ("backGround2 Data/backGround2", typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
						}
						wallpaper.GetComponent<tk2dSprite> ().SetSprite (wallpaper.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sc_itm_bg (" + GameManager.Instance.selectedWallpaper + ")"));
					
				}
				// Addons reuse the collection already assigned to the sprite, so nothing is loaded
				// from Resources here.
				if (GameManager.Instance.selectedAddon == 0) {
						addons.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				} else {
						addons.GetComponent<tk2dSprite> ().SetSprite (addons.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sc_itm_addons (" + GameManager.Instance.selectedAddon + ")"));
				}
		GameManager.Instance.i_SceneNo=8;
		// PlayerPrefs stores how often the share dialog has been shown, defaulting to 0. The
		// "Count" label shows 3 minus that number, so 1 showing gives "2".
		int timesShown = PlayerPrefs.GetInt ("facebook_dialog", 0);
		
		int timesLeft = 3 - timesShown;
		
		GameObject.Find ("Count").GetComponent<tk2dTextMesh> ().text = "" +timesLeft;

		
		
		// Below three showings the dialog slides on screen and isDialogVisible is set. That blocks
		// the item handlers and onEat until onCross clears it.
		if (PlayerPrefs.GetInt ("facebook_dialog", 0) < 3) {
			GameManager.Instance.isDialogVisible=true;
			
			iTween.MoveTo (GameObject.Find ("Facebookshare"), iTween.Hash ("x", -5.17,"time",0.5f, "easeType", iTween.EaseType.linear));

		
		}
		GameObject.Find ("snow").renderer.sortingOrder=2;
		GameObject.Find ("snow2").renderer.sortingOrder=2;
		

		// The mold picks the base collection, and the flavor number is appended to a prefix for
		// that mold, so mold 3 with flavor 2 gives "candy2_2". Every case sets the stick to
		// "stick" plus stickSelected from the stick's own collection. Molds 1, 5 and 6 also
		// reposition layers.
		switch (GameManager.Instance.moldSelected)
		{
			case 1:
				moldeditem.Collection=Resources.Load("pandaCandy Data/pandaCandy",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("panda1 ("+GameManager.Instance.flavorSelected+")"));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				
				// These fixed positions replace the scene layout for mold 1. Mold 5 uses the same
				// fun position but puts toppings lower, at y 1.05.
				GameObject.Find("fun").transform.position=new Vector2(0.07707357f,0.1141197f);
				GameObject.Find("toppings").transform.position=new Vector2(0.1387325f,1.35f);
				break;
			case 2:
				moldeditem.Collection=Resources.Load("candy1 Data/candy1",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy1_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				break;
			case 3:
				moldeditem.Collection=Resources.Load("candy2 Data/candy2",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy2_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				break;
			case 4:
				moldeditem.Collection=Resources.Load("candy3 Data/candy3",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy3 _"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				break;
			case 5:
					
				moldeditem.Collection=Resources.Load("candy4 Data/candy4",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy4_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				
				GameObject.Find("fun").transform.position=new Vector2(0.07707357f,0.1141197f);
				GameObject.Find("toppings").transform.position=new Vector2(0.1387325f,1.05f);
				
				break;
			case 6:
				moldeditem.Collection=Resources.Load("candy5 Data/candy5",typeof(tk2dSpriteCollectionData))as tk2dSpriteCollectionData;
				// Only mold 6 rescales the mold sprite, to 0.9 by 0.95. It also puts toppings and
				// candies at the same point.
				moldeditem.scale=new Vector2(0.9f,0.95f);
				moldeditem.SetSprite(moldeditem.Collection.GetSpriteIdByName("candy5_"+GameManager.Instance.flavorSelected));
				iceCreamStick.SetSprite(iceCreamStick.Collection.GetSpriteIdByName("stick"+GameManager.Instance.stickSelected));
				GameObject.Find("toppings").transform.position=new Vector2(0.1387325f,2.12f);
				GameObject.Find("candies").transform.position=new Vector2(0.1387325f,2.12f);
				break;
		}
	}

	void Update ()
	{
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Debug.Log ("hiiiii");
				// On Android the back key returns to scene 7 when it is pressed.
				Application.LoadLevel (7);
			}
		}


	}
	
	/// <summary>
	/// Every item handler follows this pattern: while no dialog is visible, flag a dialog click,
	/// store the chosen layer's name in s_DialogObjectName, and pass the layer object to
	/// DressupDialogScene.itemPosition.
	/// </summary>
	void onCandies ()
	{
		if (!GameManager.Instance.isDialogVisible) {
			GameManager.Instance.b_IsDialogClicked = true;
			GameManager.Instance.s_DialogObjectName = "candies";
			DressupDialogScene.itemPosition (candies);
		}
	}
	
	void onFun ()
	{
		if (!GameManager.Instance.isDialogVisible) {
			GameManager.Instance.b_IsDialogClicked = true;
			GameManager.Instance.s_DialogObjectName = "fun";
			DressupDialogScene.itemPosition (fun);
		}
	}
	
	void onToppings ()
	{
		if (!GameManager.Instance.isDialogVisible) {
			GameManager.Instance.b_IsDialogClicked = true;
			GameManager.Instance.s_DialogObjectName = "toppings";
			DressupDialogScene.itemPosition (toppings);
		}
	}
	
	/// <summary>
	/// Switches to eating mode. It removes the tk2dButton from addonsImg and the Drag and
	/// BoxCollider components from candies and fun, sets eat, and adds EatScript to this object.
	/// </summary>
	void onEat ()
	{
		Debug.Log ("agyaaaa");
		if (!GameManager.Instance.isDialogVisible) {
		
			Destroy (GameObject.Find ("addonsImg").GetComponent<tk2dButton> ());
			
			Destroy (GameObject.Find ("candies").GetComponent<Drag> ());
			Destroy (GameObject.Find ("candies").GetComponent<BoxCollider> ());
			
			Destroy (GameObject.Find ("fun").GetComponent<Drag> ());
			Destroy (GameObject.Find ("fun").GetComponent<BoxCollider> ());
			
			GameManager.Instance.eat=true;
			gameObject.AddComponent<EatScript> ();
			
			// Tweens the addons and walpapers panels in x and the toopings, candy, funBtn and eAT
			// buttons up to y 5.18. It then brings capture, restart, home and fb to x 2.13.
			// Durations step from 0.5 to 0.8 seconds, so each group moves one after another.
			iTween.MoveTo (GameObject.Find ("addons"), iTween.Hash ("x", -2.98f, "time", 0.5f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("walpapers"), iTween.Hash ("x", -3.2f, "time", 0.6f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("toopings"), iTween.Hash ("y", 5.18f, "time", 0.5f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("candy"), iTween.Hash ("y", 5.18f, "time", 0.6f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("funBtn"), iTween.Hash ("y", 5.18f, "time", 0.7f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("eAT"), iTween.Hash ("y", 5.18f, "time", 0.8f, "easeType", iTween.EaseType.linear));
			
			
			iTween.MoveTo (GameObject.Find ("capture"), iTween.Hash ("x", 2.13f, "time", 0.5f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("restart"), iTween.Hash ("x", 2.13f, "time", 0.6f, "easeType", iTween.EaseType.linear));
			
			iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ("x", 2.13f, "time", 0.7f, "easeType", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("fb"), iTween.Hash ("x",2.13f, "time", 0.8f, "easeType", iTween.EaseType.linear));
		}
	}
	
	void onHome ()
	{
		// The object named bgSound is destroyed before scene 1 loads. onRestart loads scene 2 and
		// leaves it in place.
		Destroy (GameObject.Find ("bgSound"));
		Application.LoadLevel (1);
	}
	
	void onRestart ()
	{
		Application.LoadLevel (2);
	}
	
	void onCross ()
	{
		// Both close handlers clear isDialogVisible, which lets the item handlers and onEat run
		// again, and slide their dialog to x 15.17.
		GameManager.Instance.isDialogVisible = false;
		iTween.MoveTo (GameObject.Find ("Facebookshare"), iTween.Hash ("x", 15.17, "time", 0.5f, "easeType", iTween.EaseType.linear));
	}
	
	void onCross1 ()
	{
		GameManager.Instance.isDialogVisible = false;
		iTween.MoveTo (GameObject.Find ("lastDialog"), iTween.Hash ("x", 15.17, "time", 0.5f, "easeType", iTween.EaseType.linear));
	}
	
	void onAddons ()
	{
		if (!GameManager.Instance.isDialogVisible) {
			GameManager.Instance.b_IsDialogClicked = true;
			GameManager.Instance.s_DialogObjectName = "addons";
			DressupDialogScene.itemPosition (addons);
		}
	}
	
	void onWallpaper ()
	{
		if (!GameManager.Instance.isDialogVisible) {
			GameManager.Instance.b_IsDialogClicked = true;
			GameManager.Instance.s_DialogObjectName = "wallpaper";
			DressupDialogScene.itemPosition (wallpaper);
		}
	}
	
	/// <summary>
	/// The addon sound plays only when an addon is selected and the source is not already playing,
	/// so repeated calls do not restart it.
	/// </summary>
	void addonEvent ()
	{
		if (GameManager.Instance.selectedAddon != 0) {
			if (!GameObject.Find ("addonSound").GetComponent<AudioSource> ().isPlaying) {
				GameObject.Find ("addonSound").GetComponent<AudioSource> ().Play ();
			}
		}

	}
}
