// The host's part, on the stand-in engine: registers the scenes (Scenes.cs), starts at scene 0 and
// plays the commands read from standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;

public class Program {
	public static void Main() {
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Step();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	public static void Do(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0 || word[0].StartsWith("#")) return;
		Console.WriteLine("> " + string.Join(" ", word));
		GameObject obj = word.Length > 1 ? GameObject.Find(word[1]) : null;
		if (!obj && Array.IndexOf(new[] { "tap", "hold", "release", "native", "show" }, word[0]) >= 0) {
			Console.WriteLine("  no object " + (word.Length > 1 ? word[1] : ""));
			return;
		}
		switch (word[0]) {
		case "tap": Press(obj, true, true); break;
		case "hold": Press(obj, true, false); break;
		case "release": Press(obj, false, true); break;
		case "click": Pointer(Number(word[1]), Number(word[2]), Number(word[1]), Number(word[2])); break;
		case "drag": Pointer(Number(word[1]), Number(word[2]), Number(word[3]), Number(word[4])); break;
		case "back":
			Input.escapeDown = Input.escape = true;
			Engine.Step();
			Input.escapeDown = false;
			if (word.Length > 1) Engine.Run(Number(word[1]));
			Input.escape = false;
			break;
		case "wait": Engine.Run(Number(word[1])); break;
		case "native":
			// As the Android side's UnitySendMessage(object, method, argument).
			obj.SendMessage(word[2], string.Join(" ", word, 3, word.Length - 3));
			Engine.Step();
			break;
		case "show": Show(obj); break;
		default: Console.WriteLine("  commands: tap, hold, release NAME; click X Y; drag X1 Y1 X2 Y2; back [S]; wait S; native OBJECT METHOD ARG; show NAME"); break;
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// A touch on a tk2d button (press, then release) or on a tk2dUIItem, and one frame.
	static void Press(GameObject obj, bool down, bool up) {
		tk2dButton button = obj.GetComponent<tk2dButton>();
		tk2dUIItem item = obj.GetComponent<tk2dUIItem>();
		if (button && down) button.Press();
		if (button && up) button.Release();
		if (item && up) item.Click();
		if (!button && !item) Console.WriteLine("  " + obj.name + " is no button");
		Engine.Step();
	}

	// The left button pressed at the first screen point, moved to the second and released there.
	static void Pointer(float x1, float y1, float x2, float y2) {
		Input.mousePosition = new Vector3(x1, y1, 0);
		Input.buttonDown = Input.button = true;
		Engine.Step();
		Input.buttonDown = false;
		for (int i = 1; i <= 10 && (x1 != x2 || y1 != y2); i++) {
			Input.mousePosition = new Vector3(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, 0);
			Engine.Step();
		}
		Input.button = false;
		Input.buttonUp = true;
		Engine.Step();
		Input.buttonUp = false;
	}

	static void Show(GameObject obj) {
		tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
		tk2dTextMesh text = obj.GetComponent<tk2dTextMesh>();
		AudioSource audio = obj.GetComponent<AudioSource>();
		Console.WriteLine("  " + obj.name + " at " + obj.transform.position
			+ (sprite ? " sprite " + sprite.spriteName + " colour " + sprite.color : "")
			+ (text ? " text " + text.text : "") + (audio ? (audio.isPlaying ? " playing" : " silent") : ""));
	}
}
