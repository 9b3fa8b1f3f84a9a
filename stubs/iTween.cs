// Stand-in for the iTween tweening library: a tween is a component on the object it moves, stepped
// each frame by the engine stand-in at an even pace whatever the ease. Only what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutBounce, easeOutSine, easeInOutBack }
	public enum LoopType { pingPong }

	string kind;
	Hashtable args;
	bool local;
	string loop;
	float time, elapsed;
	// From the start through each target; a shake keeps its start and swings by amount.
	Vector3[] points;
	Vector3 amount;

	/// <summary>
	/// Keys match without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", args);
	}

	public static void ShakeRotation (GameObject target, Hashtable args) {
		Launch (target, "shake", args);
	}

	/// <summary>
	/// Ends every tween on the object where it stands.
	/// </summary>
	public static void Stop (GameObject target) {
		foreach (Component component in target.components) {
			if (component is iTween) {
				((iTween)component).enabled = false;
				Destroy (component);
			}
		}
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.Begin ();
	}

	/// <summary>
	/// Only these keys are read. The delay, the ease type, oncompleteparams and the start and
	/// update callbacks that iTween takes are ignored, so a tween here starts at once and moves at
	/// an even pace.
	/// </summary>
	void Begin () {
		local = args.ContainsKey ("islocal") && (bool)args ["islocal"];
		loop = args.ContainsKey ("looptype") ? args ["looptype"].ToString ().ToLower () : null;
		Vector3 from = Current ();
		List<Vector3> path = new List<Vector3> { from };
		string key = kind == "scale" ? "scale" : "position";
		if (args ["path"] is Vector3[]) {
			path.AddRange ((Vector3[])args ["path"]);
		} else if (args [key] is Vector2) {
			path.Add ((Vector2)args [key]);
		} else if (args [key] is Vector3) {
			path.Add ((Vector3)args [key]);
		} else if (kind == "shake") {
			amount = new Vector3 (Number ("x", 0), Number ("y", 0), Number ("z", 0));
			path.Add (from);
		} else {
			Vector3 to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
			path.Add (kind == "rotate" ? new Vector3 (Turn (from.x, to.x), Turn (from.y, to.y), Turn (from.z, to.z)) : to);
		}
		points = path.ToArray ();
		time = args.ContainsKey ("speed") ? Length () / Number ("speed", 1) : Number ("time", 1);
	}

	float Number (string key, float fallback) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : fallback;
	}

	/// <summary>
	/// The nearest way round to an angle.
	/// </summary>
	static float Turn (float from, float to) {
		float delta = (to - from) % 360;
		return from + (delta > 180 ? delta - 360 : delta < -180 ? delta + 360 : delta);
	}

	Vector3 Current () {
		if (kind == "move") {
			return local ? transform.localPosition : transform.position;
		}
		return kind == "scale" ? transform.localScale : transform.eulerAngles;
	}

	void Apply (Vector3 value) {
		if (kind == "move" && local) {
			transform.localPosition = value;
		} else if (kind == "move") {
			transform.position = value;
		} else if (kind == "scale") {
			transform.localScale = value;
		} else {
			transform.eulerAngles = value;
		}
	}

	float Length () {
		float length = 0;
		for (int i = 1; i < points.Length; i++) {
			length += Vector3.Distance (points [i - 1], points [i]);
		}
		return length;
	}

	Vector3 At (float t) {
		float distance = t * Length ();
		for (int i = 1; i < points.Length; i++) {
			float segment = Vector3.Distance (points [i - 1], points [i]);
			if (distance < segment) {
				return points [i - 1] + (points [i] - points [i - 1]) * (distance / segment);
			}
			distance -= segment;
		}
		return points [points.Length - 1];
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = time > 0 ? elapsed / time : 1;
		if (loop == "loop") {
			t %= 1;
		} else if (loop == "pingpong") {
			t %= 2;
			t = t > 1 ? 2 - t : t;
		} else if (t >= 1) {
			Apply (points [points.Length - 1]);
			enabled = false;
			Destroy (this);
			if (args.ContainsKey ("oncomplete")) {
				GameObject receiver = args.ContainsKey ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : gameObject;
				receiver.SendMessage ((string)args ["oncomplete"]);
			}
			return;
		}
		// A shake here swings on a sine of 40 radians a second and dies away in a straight line
		// over its time, whereas iTween's shakes are random.
		Apply (kind == "shake" ? points [0] + amount * ((1 - t) * (float)Math.Sin (elapsed * 40)) : At (t));
	}
}

/// <summary>
/// Stand-in for iTween's path: a named path and its nodes, laid out in the scene.
/// </summary>
public class iTweenPath : MonoBehaviour {
	static List<iTweenPath> paths = new List<iTweenPath> ();
	public string pathName;
	public Vector3[] nodes;

	void Awake () {
		paths.Add (this);
	}

	public static Vector3[] GetPath (string requestedName) {
		foreach (iTweenPath path in paths) {
			if (path && path.pathName == requestedName) {
				return path.nodes;
			}
		}
		return null;
	}
}
