/*
 * Tests for the menu scripts. Each builds only the objects a script looks up, moves time forward
 * with Engine.Run or Engine.Frame, sends messages with Engine.Send, and then checks transforms,
 * enabled flags, the active scene, the recorded URL and the ad counters. Static state such as
 * GameManager.Instance, Application.openedURL and the ad counters carries over from test to test,
 * so each test reads or resets it before it asserts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void TitleBouncesInAndItsLinksAskForTheEmptyAddress () {
		Camera camera = MainCamera ();
		GameObject title = new GameObject ("kite_title");
		scene menu = Add<scene> ("scene");
		Engine.Run (1.1f);
		Assert.Equal (1.5f, camera.aspect);
		Near (-2.84f, 1.94f, title.transform.localPosition);
		foreach (string link in new[] { "Rate_Us", "More" }) {
			// Resetting before each send means the assertion sees only what this link recorded. An
			// empty string, not null, shows that the link opened an address.
			Application.openedURL = null;
			Engine.Send (menu.gameObject, link);
			Assert.Equal ("", Application.openedURL);
		}
	}

	[Theory]
	[InlineData (3, 3, "")]
	[InlineData (-1, -1, "scene5.4")]
	[InlineData (-2, -1, "scene6.4")]
	[InlineData (-3, 0, "")]
	public void PlayButtonLoadsItsSceneOnRelease (int number, int index, string name) {
		// The selection is set before the first frame, so the button reads a known kite choice.
		GameManager.Instance.Kite_Selection = 4;
		Next_Button_config button = Add<Next_Button_config> ("play");
		button.Scene_Number = number;
		// This frame runs the button's setup before the press arrives.
		Engine.Frame (Tick);
		Engine.Send (button.gameObject, "OnMouseDown");
		Engine.Send (button.gameObject, "OnMouseUp");
		// The load takes effect on the next frame, so the scene is checked only after it.
		Engine.Frame (Tick);
		Assert.Equal (index, SceneManager.GetActiveScene ().buildIndex);
		Assert.Equal (name, SceneManager.GetActiveScene ().name);
		// Only for -3 is the button's object expected to survive, since the active scene stays at
		// index 0 there. In the other rows the loaded scene is expected to replace it.
		Assert.Equal (number == -3, (bool)GameObject.Find ("play"));
	}

	[Fact]
	public void StoreButtonKeepsAnEditorButtonAndOpensItsAddressOnPress () {
		MainCamera ();
		NextBack_Buttons2 store = Add<NextBack_Buttons2> ("more");
		tk2dButton editorSet = Add<tk2dButton> ("rate");
		// The test expects this second script to leave targetObject pointing at the button's own
		// object.
		editorSet.gameObject.AddComponent<NextBack_Buttons2> ();
		Engine.Frame (Tick);
		Assert.Same (editorSet.gameObject, editorSet.targetObject);
		Application.openedURL = null;
		Engine.Send (store.gameObject, "OnMouseDown");
		Assert.Equal (store.sceneNumber, Application.openedURL);
	}

	[Fact]
	public void KiteChoiceSlidesThePanelWithinItsEndsAndLoadsTheNextSceneAfterAChoice () {
		MainCamera ();
		LayOff<Button> ("left_button", "right_button");
		Lay<Animator> ("kite_m");
		Lay<AudioSource> ("air (1)", "click (1)");
		Lay<ParticleSystem> ("glow", "glow (1)");
		scene2 choice = Add<scene2> ("scene");
		// The test assigns the panel and buttons directly, because the script reads them from its
		// fields.
		Transform panel = (choice.selection_panel = new GameObject ("selection_panel")).transform;
		Button left = (choice.Left_Button = GameObject.Find ("left_button")).GetComponent<Button> ();
		Button right = (choice.Right_Button = GameObject.Find ("right_button")).GetComponent<Button> ();
		Engine.Run (1.1f);
		Assert.Equal (-981f, panel.localPosition.x);
		Assert.True (left.enabled && right.enabled);
		// Buttons are expected off during the slide and back on once it ends. One Right_Selection
		// moves the panel from -981 to -531, a step of 450.
		Engine.Send (choice.gameObject, "Right_Selection");
		Assert.False (left.enabled || right.enabled);
		Engine.Run (0.6f);
		Assert.Equal (-531f, panel.localPosition.x);
		Assert.True (left.enabled && right.enabled);
		// At 2169, the right end, a Right_Selection leaves the panel in place and keeps the right
		// button off. -981 is the left end in the same way.
		panel.localPosition = new Vector3 (2169, -11, 0);
		Engine.Send (choice.gameObject, "Right_Selection");
		Engine.Run (1);
		Assert.Equal (2169f, panel.localPosition.x);
		Assert.True (left.enabled && !right.enabled);
		panel.localPosition = new Vector3 (-981, -11, 0);
		Engine.Send (choice.gameObject, "Left_Selection");
		Engine.Run (1);
		Assert.Equal (-981f, panel.localPosition.x);
		Assert.True (!left.enabled && right.enabled);
		// This object exists only so the test can check that back removes it.
		new GameObject ("bg (1)");
		Engine.Send (choice.gameObject, "back");
		Engine.Send (choice.gameObject, "Kite_Selection", 3);
		Engine.Frame (Tick);
		Assert.Null (GameObject.Find ("bg (1)"));
		Assert.Equal (3, GameManager.Instance.Kite_Selection);
		Assert.True (Animating ("kite_m"));
		Engine.Run (1.6f);
		Assert.Equal (2, SceneManager.GetActiveScene ().buildIndex);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void AdsAskForTheBannerThenTheFlaggedFullScreenAds (bool hide) {
		ShowAdsss ads = Add<ShowAdsss> ("ads");
		ads.right_bottom = !hide;
		ads.hide = hide;
		ads.unity = ads.android = ads.chartbost = true;
		// The counters are static, so the assertions compare against the values read here.
		int unity = DorbeVan.unityAds, chartboost = DorbeVan.chartboostAds;
		int shown = AdmobScript.instance.interstitialsShown, requested = AdmobScript.instance.interstitialsRequested;
		// The first frame places the banner. The full-screen ads are counted only on the second
		// frame, and the interstitial request only after about 2 seconds.
		Engine.Frame (Tick);
		Assert.Equal (!hide, DorbeVan.bannerShown);
		Assert.Equal (hide ? DorbeVan.TeldetixAdPostion.LEFT_TOP : DorbeVan.TeldetixAdPostion.RIGHT_BOTTOM, DorbeVan.bannerPosition);
		Assert.Equal (unity, DorbeVan.unityAds);
		Engine.Frame (Tick);
		Assert.Equal (unity + 1, DorbeVan.unityAds);
		Assert.Equal (chartboost + 1, DorbeVan.chartboostAds);
		Assert.Equal (shown + 1, AdmobScript.instance.interstitialsShown);
		Assert.Equal (requested, AdmobScript.instance.interstitialsRequested);
		Engine.Run (2.1f);
		Assert.Equal (requested + 1, AdmobScript.instance.interstitialsRequested);
	}

	[Fact]
	public void EffectsSwingBackAndForthWithoutEnd () {
		JallyEffect jelly = Add<JallyEffect> ("play");
		jelly.RotateEffectZ = 10;
		jelly.transform.eulerAngles = new Vector3 (0, 0, 30);
		Add<LeftArrowEffect> ("arrow", 1, 0);
		// The arrow starts at x 1, is expected at 1.2 after 31 ticks, and is back at 1 after 30
		// more.
		Engine.Run (31 * Tick);
		Near (1.2f, 0, GameObject.Find ("arrow").transform.position);
		Engine.Run (30 * Tick);
		Near (1, 0, GameObject.Find ("arrow").transform.position);
		Engine.Run (120 * Tick);
		Near (new Vector3 (0.85f, 1.2f, 1), jelly.transform.localScale);
		// 40 is the starting 30 plus RotateEffectZ of 10. Angle compares modulo 360.
		Angle (40, jelly.transform.eulerAngles.z);
		Engine.Run (180 * Tick);
		Near (new Vector3 (1, 1, 1), jelly.transform.localScale);
	}

	[Fact]
	public void MusicSurvivesASceneLoad () {
		BgSoundScript music = Add<BgSoundScript> ("music");
		Engine.Frame (Tick);
		// The copy is added after the first script has had a frame. Only the first is expected to
		// survive the load.
		Add<BgSoundScript> ("copy");
		SceneManager.LoadScene (1);
		Engine.Frame (Tick);
		Assert.Same (music.gameObject, GameObject.Find ("music"));
		Assert.Null (GameObject.Find ("copy"));
		// The music object outlives scene loads, so it is destroyed here and flushed with a zero
		// frame. This keeps it out of the next test.
		Object.Destroy (music.gameObject);
		Engine.Frame (0);
	}
}
