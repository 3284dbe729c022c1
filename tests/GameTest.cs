using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test begins from a fresh engine, new singletons and empty prefs, on the scenes of the start,
// plays the start's commands and reads what the run prints.
public abstract class GameTest {
	readonly StringWriter output = new StringWriter();

	static GameTest() {
		Scenes.Register();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "candy-test-prefs.txt");
	}

	protected GameTest() {
		Engine.Reset();
		foreach (System.Type type in new[] { typeof(GameManager), typeof(AdsHandler) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		PlayerPrefs.DeleteAll();
		GoogleIAB.answerPaid = false;
		System.Console.SetOut(output);
	}

	protected string Printed { get { return output.ToString(); } }
	protected static GameManager Game { get { return GameManager.Instance; } }
	protected static int Level { get { return Engine.sceneNames.IndexOf(Application.loadedLevelName); } }
	protected static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	protected static tk2dSprite Sprite(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>(); }

	protected static void Play(params string[] commands) {
		foreach (string command in commands) Program.Do(command);
	}

	// Loads a scene as the start loads scene 0.
	protected static void Load(int level) {
		Application.LoadLevel(level);
		Engine.Step();
	}

	// From the menu, as a player goes: mango, panda mould, stick 3.
	static readonly string[] path = { "tap play", "tap mangoFlavour", "wait 1", "tap juicer", "wait 2", "tap panda", "wait 1",
		"hold machineLever", "wait 1", "tap stick3", "wait 1", "wait 8" };

	protected static void WalkTo(int level) {
		Load(1);
		for (int i = 0; i < path.Length && Level != level; i++) Play(path[i]);
		Assert.Equal(level, Level);
	}
}
