// Stand-in for the Unity engine: the UI image and button, the event system's selected object and
// scene loading.
using System;

namespace UnityEngine.UI {

public class Image : Behaviour {
	public Sprite sprite;
	float fill = 1;

	public float fillAmount {
		get { return fill; }
		set { fill = Mathf.Clamp (value, 0, 1); }
	}
}

public class Button : Behaviour {
}
}

namespace UnityEngine.EventSystems {

/// <summary>
/// The host sets the UI button being clicked.
/// </summary>
public class EventSystem {
	public static EventSystem current = new EventSystem ();
	public GameObject currentSelectedGameObject;
}
}

namespace UnityEngine.SceneManagement {

public enum LoadSceneMode { Single }

public struct Scene {
	public string name;
	public int buildIndex;
}

/// <summary>
/// A load takes effect at the end of the frame: the new scene becomes active, every object not
/// kept by DontDestroyOnLoad is destroyed, and sceneLoaded lets the host lay the new scene out.
/// </summary>
public static class SceneManager {
	static Scene active;
	static Scene? pending;
	public static event Action<Scene, LoadSceneMode> sceneLoaded;

	public static Scene GetActiveScene () {
		return active;
	}

	public static void LoadScene (int sceneBuildIndex) {
		pending = new Scene { name = "", buildIndex = sceneBuildIndex };
	}

	public static void LoadScene (string sceneName, LoadSceneMode mode = LoadSceneMode.Single) {
		pending = new Scene { name = sceneName, buildIndex = -1 };
	}

	internal static void Finish () {
		if (pending == null) {
			return;
		}
		active = pending.Value;
		pending = null;
		foreach (GameObject go in Engine.objects.ToArray ()) {
			if (go.transform.parent == null && !go.kept) {
				Engine.Remove (go);
			}
		}
		if (sceneLoaded != null) {
			sceneLoaded (active, LoadSceneMode.Single);
		}
	}
}
}
