// The start: plays the engine's part for the game's opening. It lays out the title scene and the
// kite choice scene with the objects their scripts look up, runs frames and delivers the presses
// and clicks a player makes; the game's own scripts do the rest.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program {
	/// <summary>
	/// Adds a T at once, so its Awake has already run before the caller sets any field on it.
	/// </summary>
	static GameObject Lay<T> (string name) where T : Component {
		GameObject go = new GameObject (name);
		go.AddComponent<T> ();
		return go;
	}

	static void LayTitle () {
		// Camera.main finds a camera only by this tag, and only while that camera is active and
		// enabled.
		Lay<Camera> ("Main Camera").tag = "MainCamera";
		new GameObject ("kite_title");
		Lay<scene> ("scene");
		Lay<BgSoundScript> ("music").AddComponent<AudioSource> ().Play ();
		ShowAdsss ads = Lay<ShowAdsss> ("ads").GetComponent<ShowAdsss> ();
		ads.bottom_center = ads.unity = true;
		GameObject play = Lay<BoxCollider> ("play");
		play.AddComponent<Next_Button_config> ().Scene_Number = 1;
	}

	static void LayKiteChoice () {
		Lay<Camera> ("Main Camera").tag = "MainCamera";
		Lay<Animator> ("kite_m");
		foreach (string name in new[] { "air (1)", "click (1)" }) {
			Lay<AudioSource> (name);
		}
		foreach (string name in new[] { "glow", "glow (1)" }) {
			Lay<ParticleSystem> (name);
		}
		scene2 choice = Lay<scene2> ("scene").GetComponent<scene2> ();
		choice.selection_panel = new GameObject ("selection_panel");
		choice.Left_Button = Lay<Button> ("left_button");
		choice.Right_Button = Lay<Button> ("right_button");
	}

	static void Main () {
		// This handler runs after every root object not kept by DontDestroyOnLoad has been
		// removed. The music lookup therefore shows whether the title's music survived, and build
		// index 1 gets the kite scene's objects laid out fresh.
		SceneManager.sceneLoaded += (scene, mode) => {
			Console.WriteLine ("scene loaded: build index " + scene.buildIndex + "; music object still there: " + (bool)GameObject.Find ("music"));
			if (scene.buildIndex == 1) {
				LayKiteChoice ();
			}
		};
		LayTitle ();
		// 1.1 s at 1/60 s a frame is 66 frames; the first of them runs every Start.
		Engine.Run (1.1f);
		Console.WriteLine ("title at " + GameObject.Find ("kite_title").transform.localPosition + ", camera aspect " + Camera.main.aspect);
		Console.WriteLine ("ads asked for: banner at " + DorbeVan.bannerPosition + ", Unity ads " + DorbeVan.unityAds);
		Console.WriteLine ("press and release the play button");
		Engine.Send (GameObject.Find ("play"), "OnMouseDown");
		Engine.Send (GameObject.Find ("play"), "OnMouseUp");
		// A load asked for by the press takes effect only at the end of a frame, so this one frame
		// completes it.
		Engine.Frame (1f / 60);
		Engine.Run (1.1f);
		GameObject panel = GameObject.Find ("selection_panel");
		Console.WriteLine ("kite panel at x " + panel.transform.localPosition.x);
		Console.WriteLine ("click the right arrow");
		EventSystem.current.currentSelectedGameObject = GameObject.Find ("right_button");
		Engine.Send (GameObject.Find ("scene"), "Right_Selection");
		Engine.Run (0.6f);
		Console.WriteLine ("kite panel at x " + panel.transform.localPosition.x);
		Console.WriteLine ("click kite 3");
		Engine.Send (GameObject.Find ("scene"), "Kite_Selection", 3);
		Console.WriteLine ("GameManager Kite_Selection " + GameManager.Instance.Kite_Selection);
		// Runs at most 600 frames (ten seconds) waiting for build index 2. A load by name gives
		// index -1, so only a load by index ends the loop early.
		for (int frame = 0; frame < 600 && SceneManager.GetActiveScene ().buildIndex != 2; frame++) {
			Engine.Frame (1f / 60);
		}
	}
}
