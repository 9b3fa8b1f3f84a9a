// Stand-in for the Unity engine: the built-in components and static services that src/ calls. Each
// keeps what was done where a caller can read it back; nothing is drawn, played or opened.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine {

/// <summary>
/// An orthographic view: 100 screen pixels to a world unit, screen point (750, 500) at the
/// camera's x and y.
/// </summary>
public class Camera : Behaviour {
	public float aspect;

	public static Camera main {
		get {
			foreach (GameObject go in Engine.objects) {
				Camera camera = go.GetComponent<Camera> ();
				if (go.tag == "MainCamera" && go.activeInHierarchy && camera && camera.enabled) {
					return camera;
				}
			}
			return null;
		}
	}

	public Vector3 ScreenToWorldPoint (Vector3 position) {
		Vector3 eye = transform.position;
		return new Vector3 (eye.x + (position.x - 750) / 100, eye.y + (position.y - 500) / 100, eye.z + position.z);
	}
}

/// <summary>
/// The host sets the pointer, the axes and a release, which lasts one frame.
/// </summary>
public static class Input {
	public static Vector3 mousePosition;
	public static Dictionary<string, float> axes = new Dictionary<string, float> ();
	public static bool mouseButtonUp;

	public static float GetAxis (string axisName) {
		float value;
		axes.TryGetValue (axisName, out value);
		return value;
	}

	public static bool GetMouseButtonUp (int button) {
		return button == 0 && mouseButtonUp;
	}
}

public static class Cursor {
	public static bool visible = true;
}

public static class Time {
	public static float deltaTime;
}

public static class Debug {
	public static void Log (object message) {
		Console.WriteLine (message);
	}
}

public class Sprite : Object {
}

/// <summary>
/// Bounds: a 1 x 1 unit box scaled by localScale, centred on the position.
/// </summary>
public class Renderer : Component {
	public bool enabled = true;

	public Bounds bounds {
		get {
			Vector3 half = new Vector3 (transform.localScale.x / 2, transform.localScale.y / 2, 0);
			return new Bounds { min = transform.position - half, max = transform.position + half };
		}
	}
}

public class SpriteRenderer : Renderer {
	public Sprite sprite;
	public int sortingOrder;
	public Color color = new Color (1, 1, 1, 1);
	public bool flipX;
}

public class LineRenderer : Renderer {
	Vector3[] positions = new Vector3[2];

	public void SetPosition (int index, Vector3 position) {
		positions [index] = position;
	}

	public Vector3 GetPosition (int index) {
		return positions [index];
	}
}

public class Collider : Component {
	public bool enabled = true;
}

public class BoxCollider : Collider {
}

public class Collider2D : Component {
}

/// <summary>
/// Moved by its velocity each frame, with gravity pulling it down where the scene leaves it on.
/// </summary>
public class Rigidbody : Component {
	public Vector3 velocity;
	public bool useGravity = true;
}

/// <summary>
/// state is the state last played; Rebind goes back to the first, null.
/// </summary>
public class Animator : Behaviour {
	public string state;

	public void Play (string stateName) {
		state = stateName;
	}

	public void Rebind () {
		state = null;
	}
}

public class ParticleSystem : Component {
	public bool isPlaying;

	public void Play () {
		isPlaying = true;
	}

	public void Stop () {
		isPlaying = false;
	}
}

public class AudioSource : Behaviour {
	public bool isPlaying;

	public void Play () {
		isPlaying = true;
	}

	public void Stop () {
		isPlaying = false;
	}
}

/// <summary>
/// Loads the placeholder art under Resources beside the assembly, one Sprite for each path.
/// </summary>
public static class Resources {
	static Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite> ();

	public static T Load<T> (string path) where T : Object {
		Sprite sprite;
		if (!loaded.TryGetValue (path, out sprite)) {
			if (File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png"))) {
				sprite = new Sprite { name = Path.GetFileName (path) };
			}
			loaded [path] = sprite;
		}
		return sprite as T;
	}
}

public static class Application {
	/// <summary>
	/// The last address asked for; nothing is opened here.
	/// </summary>
	public static string openedURL;

	public static void OpenURL (string url) {
		openedURL = url;
		Debug.Log ("open " + url);
	}

	public static void LoadLevel (int index) {
		SceneManager.LoadScene (index);
	}

	public static void LoadLevel (string name) {
		SceneManager.LoadScene (name);
	}

	public static int loadedLevel {
		get { return SceneManager.GetActiveScene ().buildIndex; }
	}
}
}
