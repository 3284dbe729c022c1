/*
 * Turns a tk2dSprite into a button by polling the mouse every frame. A press inside the sprite's
 * screen rectangle raises TouchDown_Click_Event, and a release inside it raises the int event with
 * nameOfParent.
 */
using UnityEngine;

public class Dialogbtn : MonoBehaviour {
	
	tk2dSprite sprite;
	public int nameOfParent;

	public Sprite texture1;
	public Sprite texture2;

	GameObject obj;

	MeshRenderer render;
	public event System.Action TouchDown_Click_Event;
	public event System.Action<int> TouchDown_Click_Event_with_int_params;
	iTween.EaseType easeType;
	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}
	
	// Update is called once per frame
	void Update () {

		Vector2 mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		
		
		if(Input.GetMouseButtonDown(0))
		{
			if(createRect().Contains(mousePosition))
			{
				if(TouchDown_Click_Event != null)
					TouchDown_Click_Event();
				
				
			}
			
		}else if(Input.GetMouseButtonUp(0))
		{
			if(createRect().Contains(mousePosition))
			{
				if(TouchDown_Click_Event_with_int_params != null)
					TouchDown_Click_Event_with_int_params(nameOfParent);
				
			}
		}
		
	
	}
	
	Rect createRect()
	{

		// Centres a screen rect on the sprite's projected position, with y flipped to a top-left
		// origin to match mousePosition. Width and height are the bounds times 100, passed through
		// Utils.getX and Utils.getY, and half of each offsets the corner.
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x*100f)/2, 
		                Screen.height  - Camera.main.WorldToScreenPoint(transform.position).y - Utils.getY(sprite.GetBounds().size.y*100f)/2,
		                Utils.getX(sprite.GetBounds().size.x*100),
		                Utils.getY(sprite.GetBounds().size.y*100));
	}


}
