using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tests share the engine stand-in's state, so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty scene and lays out only the objects its script looks up.
public abstract class SceneTest {
	protected const float Tick = 1f / 60;

	protected SceneTest () {
		SceneManager.LoadScene (0);
		Engine.Frame (0);
	}

	protected static void Lay<T> (params string[] names) where T : Component {
		foreach (string name in names) {
			new GameObject (name).AddComponent<T> ();
		}
	}

	// Switched off, as the scene leaves it until a script turns it on.
	protected static void LayOff<T> (params string[] names) where T : Component {
		foreach (string name in names) {
			((dynamic)new GameObject (name).AddComponent<T> ()).enabled = false;
		}
	}

	protected static GameObject Put (string name, float x = 0, float y = 0) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	protected static T Add<T> (string name, float x = 0, float y = 0) where T : Component {
		return Put (name, x, y).AddComponent<T> ();
	}

	protected static T Child<T> (GameObject parent, string name) where T : Component {
		T component = new GameObject (name).AddComponent<T> ();
		component.transform.parent = parent.transform;
		return component;
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static bool Shown (string name) {
		return Get<SpriteRenderer> (name).enabled;
	}

	protected static bool Animating (string name) {
		return Get<Animator> (name).enabled;
	}

	protected static bool Playing (string name) {
		GameObject go = GameObject.Find (name);
		return go.GetComponent<AudioSource> () ? go.GetComponent<AudioSource> ().isPlaying : go.GetComponent<ParticleSystem> ().isPlaying;
	}

	protected static Sprite Art (string path) {
		return Resources.Load<Sprite> (path);
	}

	protected static Camera MainCamera () {
		Camera camera = Add<Camera> ("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		return camera;
	}

	// The pointer over world (x, y), seen by a camera at the origin.
	protected static void Point (float x, float y) {
		Input.mousePosition = new Vector3 (750 + x * 100, 500 + y * 100, 0);
	}

	protected static void Near (float x, float y, Vector3 actual) {
		Near (new Vector3 (x, y, 0), actual);
	}

	protected static void Near (Vector3 expected, Vector3 actual) {
		Assert.True (Vector3.Distance (expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	protected static void Angle (float expected, float actual) {
		Assert.True (Math.Abs (Math.IEEERemainder (expected - actual, 360)) < 0.1, "expected " + expected + ", was " + actual);
	}
}
