// Stand-in for the Unity engine: the host's part. Not Unity's API: it runs the frames and delivers
// the presses, drags, contacts, clicks and animation events that a scene would, for the example and
// the tests.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

public static class Engine {
	const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	internal static List<GameObject> objects = new List<GameObject> ();
	internal static List<Object> destroying = new List<Object> ();
	static List<Routine> routines = new List<Routine> ();
	static double time;
	static int frame;

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public double due;
		public int frame;
	}

	/// <summary>
	/// One frame: Start, FixedUpdate and the rigidbodies, Update, the coroutines and Invokes that are
	/// due, LateUpdate, then the Destroys and a scene load that was asked for. Destroys asked for by
	/// events between frames belong to the frame before, so they are done first.
	/// </summary>
	public static void Frame (float deltaTime) {
		Sweep ();
		Time.deltaTime = deltaTime;
		time += deltaTime;
		frame++;
		foreach (MonoBehaviour script in Scripts ()) {
			if (!script.started) {
				script.started = true;
				Call (script, "Start", null);
			}
		}
		Each ("FixedUpdate");
		foreach (GameObject go in objects.ToArray ()) {
			Rigidbody body = go.GetComponent<Rigidbody> ();
			if (body && go.activeInHierarchy) {
				body.velocity = body.velocity + new Vector3 (0, body.useGravity ? -9.81f : 0, 0) * deltaTime;
				go.transform.position = go.transform.position + body.velocity * deltaTime;
			}
		}
		Each ("Update");
		foreach (Routine routine in routines.ToArray ()) {
			if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) {
				routines.Remove (routine);
			} else if (routine.frame < frame && routine.due <= time + 0.00001) {
				Step (routine);
			}
		}
		Each ("LateUpdate");
		Sweep ();
		Input.mouseButtonUp = false;
		SceneManager.Finish ();
	}

	/// <summary>
	/// Frames of 1/60 s until that much game time has passed.
	/// </summary>
	public static void Run (float seconds) {
		for (double end = time + seconds - 0.00001; time < end;) {
			Frame (1f / 60);
		}
	}

	/// <summary>
	/// An engine event to the enabled scripts of an active object.
	/// </summary>
	public static void Send (GameObject target, string message, object arg = null) {
		Deliver (target, message, arg, true);
	}

	internal static void Deliver (GameObject target, string message, object arg, bool enabledOnly) {
		if (enabledOnly && !target.activeInHierarchy) {
			return;
		}
		foreach (Component component in target.components.ToArray ()) {
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null && (script.enabled || !enabledOnly)) {
				Call (script, message, arg);
			}
		}
	}

	/// <summary>
	/// Calls a method by name, private or not; one that returns IEnumerator runs as a coroutine.
	/// </summary>
	internal static void Call (Component target, string method, object arg) {
		MethodInfo info = target.GetType ().GetMethod (method, Methods);
		if (info == null) {
			return;
		}
		object[] args = info.GetParameters ().Length == 0 ? null : new object[] { arg };
		IEnumerator routine = info.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
		if (routine != null) {
			StartCoroutine ((MonoBehaviour)target, routine);
		}
	}

	internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
		Step (new Routine { owner = owner, body = body });
	}

	static void Step (Routine routine) {
		routines.Remove (routine);
		if (routine.body.MoveNext ()) {
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.due = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			routines.Add (routine);
		}
	}

	static List<MonoBehaviour> Scripts () {
		List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		foreach (GameObject go in objects.ToArray ()) {
			foreach (Component component in go.components) {
				MonoBehaviour script = component as MonoBehaviour;
				if (script != null && script.enabled && go.activeInHierarchy) {
					scripts.Add (script);
				}
			}
		}
		return scripts;
	}

	static void Each (string message) {
		foreach (MonoBehaviour script in Scripts ()) {
			if (script.started && script.enabled && script && script.gameObject.activeInHierarchy) {
				Call (script, message, null);
			}
		}
	}

	static void Sweep () {
		foreach (Object obj in destroying.ToArray ()) {
			Remove (obj);
		}
		destroying.Clear ();
	}

	internal static void Remove (Object obj) {
		obj.destroyed = true;
		Component component = obj as Component;
		if (component != null) {
			component.gameObject.components.Remove (component);
			return;
		}
		GameObject go = (GameObject)obj;
		foreach (Transform child in go.transform.children.ToArray ()) {
			Remove (child.gameObject);
		}
		go.transform.parent = null;
		objects.Remove (go);
	}
}
}
