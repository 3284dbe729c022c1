// Stand-in for PlayerPrefsX: booleans kept in PlayerPrefs as 1 or 0; one never saved is false.
using UnityEngine;

public class PlayerPrefsX {
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name, 0) == 1; }
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }
}
