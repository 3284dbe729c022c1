// Stand-in for 2D Toolkit (tk2d): sprites keep which sprite of which collection they show, their
// colour, scale and bounds, with nothing drawn; buttons and UI items send their messages when the
// host presses them.
using System.Collections.Generic;
using UnityEngine;

// A blank placeholder collection: each sprite name asked for becomes a blank sprite of 1x1 unit.
public class tk2dSpriteCollectionData : Object {
	public readonly List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name) {
		if (!spriteNames.Contains(name)) spriteNames.Add(name);
		return spriteNames.IndexOf(name);
	}
}

public class tk2dSprite : MonoBehaviour {
	public tk2dSpriteCollectionData Collection;
	public string spriteName = "";
	public Color color = new Color(1, 1, 1, 1);
	public Vector3 scale = new Vector3(1, 1, 1);

	public void SetSprite(int newSpriteId) { spriteName = Collection.name + "/" + Collection.spriteNames[newSpriteId]; }

	// Local bounds, centred on the object: the 1x1-unit sprite times its scale.
	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(scale.x, scale.y, 0)); }
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool Playing;
	public string clip = "";

	public void Play() { Playing = true; }
	public void Play(string name) { clip = name; Playing = true; }
	public void Stop() { Playing = false; }
	public void StopAndResetFrame() { Playing = false; }
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}

// Pressing sends downMessageName to targetObject; releasing sends upMessageName, then messageName.
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName = "", downMessageName = "", upMessageName = "";

	public void Press() { Send(downMessageName); }

	public void Release() {
		Send(upMessageName);
		Send(messageName);
	}

	void Send(string message) {
		if (message != "") targetObject.SendMessage(message);
	}
}

// A click sends message to target, with the item itself as the argument.
public class tk2dUIItem : MonoBehaviour {
	public GameObject target;
	public string message = "";

	public void Click() { target.SendMessage(message, this); }
}
