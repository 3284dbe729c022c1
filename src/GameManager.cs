using UnityEngine;

/// <summary>
/// Holds the player's choices and the dialog state across scene loads.
/// </summary>
public class GameManager{

	private static GameManager instance;

	public int i_SceneNo;
	public int flavorSelected;
	public int moldSelected;
	public int stickSelected;

	// 0 means nothing chosen for that decoration layer.
	public int selectedFun;
	public int selectedTopping;
	public int selectedCandies;
	public int selectedWallpaper;
	public int selectedAddon;

	public bool isDialogVisible;
	public bool b_IsDialogClicked;
	public string s_DialogObjectName;
	public bool eat;
	public bool onceLaterPressed;

	private GameManager(){
		// A true pfc_unlock_* pref means the item is still to be bought, so a new player starts
		// with every purchase locked.
		string[] locks = {"pfc_unlock_flavor", "pfc_unlock_candies_mold", "pfc_unlock_sticks", "pfc_unlock_toppings", "pfc_unlock_candies", "pfc_unlock_fun"};
		foreach(string key in locks){
			if(!PlayerPrefs.HasKey(key))
				PlayerPrefsX.SetBool(key, true);
		}
	}

	/// <summary>
	/// Created lazily on first access and kept for the life of the process.
	/// </summary>
	public static GameManager Instance{
		get{
			if(instance==null)
				instance=new GameManager();
			return instance;
		}
	}

	/// <summary>
	/// Clears the decoration choices and the dialog flags before the topping scene.
	/// </summary>
	public void loaddefaults(){
		selectedFun = 0;
		selectedTopping = 0;
		selectedCandies = 0;
		selectedWallpaper = 0;
		selectedAddon = 0;
		isDialogVisible = false;
		b_IsDialogClicked = false;
	}
}
