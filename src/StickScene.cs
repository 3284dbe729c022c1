/*
 * Stick selection screen. It records 6 as the return scene, slides Content in from x = -41.5 to
 * about -1.27 over 1.5 s, and maps the Android back key to level 5.
 */
using UnityEngine;

public class StickScene : MonoBehaviour {
    private bool once;
	// Use this for initialization
	void Start () {
		GameManager.Instance.i_SceneNo = 6;
		GameObject.Find("snow").renderer.sortingOrder = 2;
		GameObject.Find ("snow2").renderer.sortingOrder = 2;
		GameObject.Find ("Content").transform.position = new Vector2(-41.5f, GameObject.Find ("Content").transform.position.y);
		iTween.MoveTo(GameObject.Find("Content"),iTween.Hash("x",-1.268885f,"time",1.5f,"easeType",iTween.EaseType.easeInBack));
	}
	
	// Update is called once per frame
	void Update () {
    if(Application.platform == RuntimePlatform.Android ){
            if (Input.GetKeyDown (KeyCode.Escape)) { 
                // once stops repeated presses from queuing more loads before level 5 appears.
                if(!once){
                    once = true;
                    Debug.Log("hiiiii");
                    Application.LoadLevel(5);
                }
			} 
		}
	}
}
