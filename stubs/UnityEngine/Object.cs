// Stand-in for the Unity engine: objects, components, scripts and the transform. Only what src/ and
// the host's part (Engine.cs) call; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class Object {
	string objectName;
	internal bool destroyed;

	public virtual string name {
		get { return objectName; }
		set { objectName = value; }
	}

	/// <summary>
	/// Takes effect at the end of the frame, as in the engine.
	/// </summary>
	public static void Destroy (Object obj) {
		if (obj) {
			Engine.destroying.Add (obj);
		}
	}

	public static void DontDestroyOnLoad (Object obj) {
		GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
		go.kept = true;
	}

	public static implicit operator bool (Object obj) {
		return !ReferenceEquals (obj, null) && !obj.destroyed;
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	public Transform transform;
	internal List<Component> components = new List<Component> ();
	internal bool active = true;
	internal bool kept;

	public GameObject (string name) {
		this.name = name;
		transform = new Transform ();
		transform.gameObject = this;
		components.Add (transform);
		Engine.objects.Add (this);
	}

	internal bool activeInHierarchy {
		get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive (bool value) {
		// Only the flag changes here: no OnEnable or OnDisable is called, unlike Unity.
		active = value;
	}

	public T GetComponent<T> () where T : Component {
		return (T)GetComponent (typeof (T));
	}

	internal Component GetComponent (Type type) {
		foreach (Component component in components) {
			if (type.IsInstanceOfType (component)) {
				return component;
			}
		}
		return null;
	}

	public T AddComponent<T> () where T : Component {
		return (T)AddComponent (typeof (T));
	}

	Component AddComponent (Type type) {
		foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true)) {
			if (!GetComponent (required.type)) {
				AddComponent (required.type);
			}
		}
		Component component = (Component)Activator.CreateInstance (type);
		component.gameObject = this;
		components.Add (component);
		// Awake runs at once, as in Unity, but no OnEnable follows it in this stub.
		Engine.Call (component, "Awake", null);
		return component;
	}

	/// <summary>
	/// Finds active objects only.
	/// </summary>
	public static GameObject Find (string name) {
		foreach (GameObject go in Engine.objects) {
			if (go.name == name && go.activeInHierarchy) {
				return go;
			}
		}
		return null;
	}

	/// <summary>
	/// Calls the method, private or not, on every script of this object.
	/// </summary>
	public void SendMessage (string methodName, object value = null) {
		// A method that no script has is skipped silently here. Unity, by default, logs an error
		// when no receiver is found.
		Engine.Deliver (this, methodName, value, false);
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform {
		get { return gameObject.transform; }
	}

	public override string name {
		get { return gameObject.name; }
		set { gameObject.name = value; }
	}

	public string tag {
		get { return gameObject.tag; }
	}

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T> ();
	}
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {
	internal bool started;

	public void StartCoroutine (IEnumerator routine) {
		Engine.StartCoroutine (this, routine);
	}

	public void Invoke (string methodName, float time) {
		StartCoroutine (Invoked (methodName, time));
	}

	IEnumerator Invoked (string methodName, float time) {
		yield return new WaitForSeconds (time);
		Engine.Call (this, methodName, null);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	internal Type type;

	public RequireComponent (Type type) {
		this.type = type;
	}
}

/// <summary>
/// World position is the parent's world position plus the local one; a new parent keeps the world
/// position. Rotation and scale are not passed down.
/// </summary>
public class Transform : Component {
	Transform parentTransform;
	internal List<Transform> children = new List<Transform> ();
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3 (1, 1, 1);
	public Quaternion rotation = Quaternion.identity;

	public Vector3 position {
		get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
		set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
	}

	public Transform parent {
		get { return parentTransform; }
		set {
			Vector3 world = position;
			if (parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			parentTransform = value;
			if (value != null) {
				value.children.Add (this);
			}
			position = world;
		}
	}

	public Vector3 eulerAngles {
		get { return rotation.eulerAngles; }
		set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
	}

	public Vector3 forward {
		get { return rotation * new Vector3 (0, 0, 1); }
	}

	public int childCount {
		get { return children.Count; }
	}

	public Transform GetChild (int index) {
		return children [index];
	}

	public bool IsChildOf (Transform other) {
		for (Transform t = this; t != null; t = t.parentTransform) {
			if (t == other) {
				return true;
			}
		}
		return false;
	}
}
}
