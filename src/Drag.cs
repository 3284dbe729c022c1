using UnityEngine;

/// <summary>
/// Lets the player move a decoration layer: a press on its sprite picks it up, and it follows the
/// pointer until the button is released.
/// </summary>
public class Drag : MonoBehaviour {

	bool dragging;

	void Update () {
		Vector3 pointer = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		if(Input.GetMouseButtonDown(0)){
			Bounds bounds = GetComponent<tk2dSprite>().GetBounds();
			dragging = new Rect(transform.position.x + bounds.min.x, transform.position.y + bounds.min.y, bounds.size.x, bounds.size.y).Contains(pointer);
		}
		if(dragging && Input.GetMouseButton(0)){
			// The layer keeps its own depth.
			transform.position = new Vector3(pointer.x, pointer.y, transform.position.z);
		}else{
			dragging = false;
		}
	}
}
