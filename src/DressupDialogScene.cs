using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The dress-up dialog of the topping scene: shows the 15 choices of the dialog that ToppineScene
/// opens, and dresses the kept layer of the treat with the one touched.
/// </summary>
public class DressupDialogScene : MonoBehaviour {

	static GameObject item;
	List<GameObject> choices = new List<GameObject>();

	// Topping sheets and sprite names by mould, as ToppineScene.Start loads them.
	static string[] toppingSheets = {"pandaCandyToppingScene", "candy1ToppingScene", "candy2ToppingScene", "candy3ToppingScene", "candy4ToppingScene", "candy5ToppingScene"};
	static string[] toppingNames = {"Panda 1_ ", "Candy 1_ ", "Candy 2_  ", "Candy 3_ ", "Candy 4_ ", "Candy 1_ "};

	/// <summary>
	/// Keeps the layer that the next choice dresses.
	/// </summary>
	public static void itemPosition(GameObject layer){
		item = layer;
	}

	void Update () {
		if(GameManager.Instance.b_IsDialogClicked){
			GameManager.Instance.b_IsDialogClicked = false;
			GameManager.Instance.isDialogVisible = true;
			// Five columns by three rows below the treat, each button showing its choice.
			for(int n = 1; n <= 15; n++){
				GameObject choice = new GameObject("choice" + n);
				choice.transform.position = new Vector2(-1.8f + (n - 1) % 5 * 0.9f, -1.9f - (n - 1) / 5 * 0.85f);
				tk2dSprite sprite = choice.AddComponent<tk2dSprite>();
				sprite.scale = new Vector2(0.8f, 0.8f);
				dress(sprite, n);
				Dialogbtn button = choice.AddComponent<Dialogbtn>();
				button.nameOfParent = n;
				button.TouchDown_Click_Event_with_int_params += onChoice;
				choices.Add(choice);
			}
		}
	}

	void onChoice(int n){
		string dialog = GameManager.Instance.s_DialogObjectName;
		// Choices 10 to 15 of toppings, candies and fun are sold in the store while still locked.
		if(n >= 10 && (dialog == "toppings" || dialog == "candies" || dialog == "fun") && PlayerPrefsX.GetBool("pfc_unlock_" + dialog)){
			Application.LoadLevel(9);
			AdsHandler.Instance.LogScreenGoogleAnalytic("Store Scene");
		}else{
			switch(dialog){
			case "candies": GameManager.Instance.selectedCandies = n;
				break;
			case "fun": GameManager.Instance.selectedFun = n;
				break;
			case "toppings": GameManager.Instance.selectedTopping = n;
				break;
			case "addons": GameManager.Instance.selectedAddon = n;
				break;
			case "wallpaper": GameManager.Instance.selectedWallpaper = n;
				break;
			}
			dress(item.GetComponent<tk2dSprite>(), n);
			if(dialog == "addons"){
				gameObject.SendMessage("addonEvent");
			}
		}
		foreach(GameObject choice in choices){
			Destroy(choice);
		}
		choices.Clear();
		GameManager.Instance.isDialogVisible = false;
	}

	/// <summary>
	/// Gives the sprite choice n of the open dialog, from the same sheet and name as
	/// ToppineScene.Start, at full alpha. Addons keep the collection of the addon layer.
	/// </summary>
	void dress(tk2dSprite sprite, int n){
		string sheet = null;
		string spriteName = null;
		switch(GameManager.Instance.s_DialogObjectName){
		case "candies": sheet = "candies";
			spriteName = "Candies_img_ (" + n + ")";
			break;
		case "fun": sheet = "funToppingScene";
			spriteName = "Fun_img_ (" + n + ")";
			break;
		case "toppings": sheet = toppingSheets[GameManager.Instance.moldSelected - 1];
			spriteName = toppingNames[GameManager.Instance.moldSelected - 1] + n;
			break;
		case "addons": spriteName = "sc_itm_addons (" + n + ")";
			break;
		case "wallpaper": sheet = n < 9 ? "backGround1" : "backGround2";
			spriteName = "sc_itm_bg (" + n + ")";
			break;
		}
		sprite.Collection = sheet == null ? item.GetComponent<tk2dSprite>().Collection : Resources.Load(sheet + " Data/" + sheet, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
		sprite.SetSprite(sprite.Collection.GetSpriteIdByName(spriteName));
		sprite.color = new Color(1, 1, 1, 1);
	}
}
