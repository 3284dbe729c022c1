// Stand-in for the Unity engine (namespace UnityEngine): the objects, components and frame loop
// that the game's scripts use, run on a simulated clock of 60 frames a second that the host steps.
// Nothing is drawn: objects keep their state so that a run can print it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Removal is immediate here, so at once the object is gone from Find and compares equal to
		/// null. Unity instead destroys it at the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj) obj.Remove();
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).keep = true;
		}

		internal virtual void Remove() { destroyed = true; }

		// A destroyed object compares equal to null, as in the engine.
		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || !a && !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(obj => obj.name == name);
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		// Awake and OnEnable run at once, as when the engine adds a component.
		public T AddComponent<T>() where T : Component {
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			Engine.Send(component, "Awake", null);
			if (!component.destroyed) Engine.Send(component, "OnEnable", null);
			return component;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		// Calls the method of that name, public or not, on each script of the object; an
		// IEnumerator result starts as a coroutine.
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (Component component in components.ToArray())
				received |= Engine.Send(component, methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal override void Remove() {
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component component in components.ToArray()) component.Remove();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		/// <summary>
		/// Only OnDisable is sent, never OnDestroy, unlike Unity, which calls OnDestroy on each
		/// script as it is destroyed.
		/// </summary>
		internal override void Remove() {
			destroyed = true;
			gameObject.components.Remove(this);
			Engine.Send(this, "OnDisable", null);
			Engine.StopCoroutines(this);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class Renderer : Component { public int sortingOrder; }
	public class MeshRenderer : Renderer { }
	public class BoxCollider : Component { }
	public class Sprite : Object { }

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// Play only sets the flag, which stays true until Stop. In Unity, isPlaying turns false
		/// when a clip that does not loop ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// The host's side of the engine: the scenes by build index, and the frame loop.
	public static class Engine {
		public static readonly List<string> sceneNames = new List<string>();
		static readonly List<Action> sceneBuilders = new List<Action>();
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static int pendingLevel = -1;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int frame; }
		static readonly List<Routine> routines = new List<Routine>();

		public static void AddScene(string name, Action build) {
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		// Back to a new engine: every object gone, the clock and the input at rest.
		public static void Reset() {
			foreach (GameObject obj in objects.ToArray()) Object.Destroy(obj);
			routines.Clear();
			frame = 0;
			pendingLevel = -1;
			quit = false;
			Application.loadedLevelName = "";
			Input.buttonDown = Input.button = Input.buttonUp = Input.escapeDown = Input.escape = false;
		}

		// One frame: Start for scripts not yet started, Update, coroutines due, then a level load.
		public static void Step() {
			frame++;
			foreach (MonoBehaviour script in Scripts())
				if (!script.started && !script.destroyed) {
					script.started = true;
					Send(script, "Start", null);
				}
			foreach (MonoBehaviour script in Scripts())
				if (script.started && !script.destroyed) Send(script, "Update", null);
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.frame < frame && Time.time >= routine.until) Resume(routine);
			if (pendingLevel >= 0) Load();
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !quit; i--) Step();
		}

		static List<MonoBehaviour> Scripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in objects.ToArray())
				foreach (Component component in obj.components)
					if (component is MonoBehaviour) scripts.Add((MonoBehaviour)component);
			return scripts;
		}

		static void Load() {
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject obj in objects.ToArray())
				if (!obj.keep) Object.Destroy(obj);
			Application.loadedLevelName = sceneNames[level];
			Console.WriteLine("[scene] " + level + " " + sceneNames[level]);
			sceneBuilders[level]();
		}

		internal static bool Send(Component target, string methodName, object value) {
			MethodInfo method = target is MonoBehaviour ? target.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (method == null) return false;
			try {
				IEnumerator routine = method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value }) as IEnumerator;
				if (routine != null) StartCoroutine((MonoBehaviour)target, routine);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		internal static void StopCoroutines(Component owner) {
			routines.RemoveAll(routine => routine.owner == owner);
		}

		static void Resume(Routine routine) {
			bool more = false;
			try {
				more = routine.body.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e);
			}
			// Any yielded value other than WaitForSeconds, a nested IEnumerator included, waits
			// just one frame. Unity instead waits for a yielded coroutine to finish.
			WaitForSeconds wait = more ? routine.body.Current as WaitForSeconds : null;
			routine.frame = frame;
			routine.until = Time.time + (wait == null ? 0 : wait.seconds);
			if (!more) routines.Remove(routine);
		}
	}
}
