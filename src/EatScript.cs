using UnityEngine;

/// <summary>
/// Added by ToppineScene.onEat: each press takes a bite of the treat, and the third bite finishes
/// it and brings in the last dialog. The stick stays.
/// </summary>
public class EatScript : MonoBehaviour {

	int bites;

	void Update () {
		if(GameManager.Instance.eat && Input.GetMouseButtonDown(0)){
			bites++;
			ToppineScene scene = GetComponent<ToppineScene>();
			// Each bite takes a third of the full alpha from the candy and its layers.
			foreach(tk2dSprite sprite in new tk2dSprite[]{scene.moldeditem, scene.fun.GetComponent<tk2dSprite>(), scene.toppings.GetComponent<tk2dSprite>(), scene.candies.GetComponent<tk2dSprite>()}){
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, Mathf.Max(0f, sprite.color.a - 1f / 3f));
			}
			if(bites == 3){
				GameManager.Instance.eat = false;
				GameManager.Instance.isDialogVisible = true;
				iTween.MoveTo(GameObject.Find("lastDialog"), iTween.Hash("x", -5.17f, "time", 0.5f, "easeType", iTween.EaseType.linear));
			}
		}
	}
}
