/*
 * Scales lengths by the ratio of the real screen size to 480x800, and writes false to the
 * pfc_unlock_* prefs, which is the value that opens an item; GameManager starts each missing key
 * at true.
 */
using UnityEngine;

/// <summary>
/// Scales lengths of the 480x800 design screen to the real screen, and grants the store's unlocks.
/// </summary>
public class Utils {

	public static float getX(float x){
		// Example: 240 on a 1080-pixel-wide screen gives 240 * 1080 / 480 = 540.
		return x * Screen.width / 480f;
	}

	public static float getY(float y){
		return y * Screen.height / 800f;
	}

	public static void unlockFlavors(){
		PlayerPrefsX.SetBool("pfc_unlock_flavor", false);
	}

	public static void unlockMold(){
		PlayerPrefsX.SetBool("pfc_unlock_candies_mold", false);
	}

	public static void unlockSticks(){
		PlayerPrefsX.SetBool("pfc_unlock_sticks", false);
	}

	public static void unlockToppings(){
		PlayerPrefsX.SetBool("pfc_unlock_toppings", false);
	}

	public static void unlockCandies(){
		PlayerPrefsX.SetBool("pfc_unlock_candies", false);
	}

	public static void unlockFun(){
		PlayerPrefsX.SetBool("pfc_unlock_fun", false);
	}

	/// <summary>
	/// Clears all six keys that GameManager creates.
	/// </summary>
	public static void unlockAll(){
		unlockFlavors();
		unlockMold();
		unlockSticks();
		unlockToppings();
		unlockCandies();
		unlockFun();
	}
}
