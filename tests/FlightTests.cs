/*
 * Tests for the flight scenes. They cover how scene8 dresses the kite and moves between scenes,
 * pointer and arrow-key kite control within a Boundary, the rival's steering, the fight power bars
 * in matching_script, and the event_call round-end handlers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FlightTests : SceneTest {
	[Fact]
	public void FlightSceneDressesTheKiteOnlyWithItsKeptParts () {
		GameManager.Instance.Country_Selected = 4;
		GameManager.Instance.Bg_Selected = 2;
		Lay<SpriteRenderer> ("kite", "emoji", "tail", "kite1", "emoji1", "tail1", "opponent_flag", "bg");
		Get<SpriteRenderer> ("kite").sprite = Art ("kite2/1");
		Get<SpriteRenderer> ("emoji").sprite = Art ("emojis/3");
		Get<SpriteRenderer> ("tail").sprite = Art ("tails/2");
		Add<scene8> ("scene");
		Engine.Frame (Tick);
		Assert.Null (Get<SpriteRenderer> ("kite1").sprite ?? Get<SpriteRenderer> ("bg").sprite);
		new GameObject ("Kite_Parts");
		Add<scene8> ("scene");
		Engine.Frame (Tick);
		foreach (string part in new[] { "kite", "emoji", "tail" }) {
			Assert.Same (Get<SpriteRenderer> (part).sprite, Get<SpriteRenderer> (part + "1").sprite);
		}
		Assert.Same (Art ("flags/4"), Get<SpriteRenderer> ("opponent_flag").sprite);
		Assert.Same (Art ("backgrounds/2"), Get<SpriteRenderer> ("bg").sprite);
	}

	[Fact]
	public void HomeDropsTheKeptPartsAndReplayReloads () {
		// Scene 8 is loaded first so that replay has an index to reload. home must then go to
		// scene 0 and destroy the kept Kite_Parts and bg (1).
		SceneManager.LoadScene (8);
		GameObject flight = Add<scene8> ("scene").gameObject;
		Engine.Frame (Tick);
		Object.DontDestroyOnLoad (new GameObject ("Kite_Parts"));
		Object.DontDestroyOnLoad (new GameObject ("bg (1)"));
		Engine.Send (flight, "replay");
		Engine.Frame (Tick);
		Assert.Equal (8, SceneManager.GetActiveScene ().buildIndex);
		Assert.Null (GameObject.Find ("scene"));
		Engine.Send (Add<scene8> ("scene").gameObject, "home");
		Engine.Frame (Tick);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Assert.Null (GameObject.Find ("Kite_Parts") ?? GameObject.Find ("bg (1)"));
	}

	[Fact]
	public void KiteFollowsThePointerInsideItsBoxUntilReleased () {
		Camera camera = MainCamera ();
		PlayerController player = Add<PlayerController> ("kite");
		player.rigidbody = player.gameObject.AddComponent<Rigidbody> ();
		player.rigidbody.useGravity = false;
		player.boundary = new Boundary { xMin = -2, xMax = 2, zMin = -1, zMax = 1.5f };
		player.line1 = Add<LineRenderer> ("line");
		player.line_position = Put ("reel", -3, -3).transform;
		player.Line_Pos_Object = Child<SpriteRenderer> (player.gameObject, "knot").gameObject;
		camera.gameObject.AddComponent<CompleteCameraController> ().player = player.gameObject;
		Engine.Frame (Tick);
		Near (-3, -3, player.line1.GetPosition (0));
		Engine.Send (player.gameObject, "OnMouseDown");
		Point (1, 1);
		Engine.Frame (Tick);
		Near (1, 1, player.transform.position);
		Near (new Vector3 (1, 1, -10), camera.transform.position);
		Point (5, 4);
		Engine.Frame (Tick);
		Near (2, 1.5f, player.transform.position);
		// Another frame passes before the line's end is checked at the clamped point.
		Engine.Frame (Tick);
		Near (2, 1.5f, player.line1.GetPosition (1));
		Input.mouseButtonUp = true;
		Engine.Frame (Tick);
		Point (-1, 0);
		Engine.Frame (Tick);
		Assert.Equal (2f, player.transform.position.x);
	}

	[Fact]
	public void ArrowKeysMoveTheKiteWithinItsBox () {
		scene1 kite = Add<scene1> ("kite");
		kite.rigidbody = kite.gameObject.AddComponent<Rigidbody> ();
		kite.boundary = new Boundary { xMin = -5, xMax = 5, zMin = -5, zMax = 5 };
		kite.line1 = Add<LineRenderer> ("line");
		kite.line_position = kite.transform;
		Input.axes ["Horizontal"] = 1;
		// Axis 1 for 0.1 s moves x by 1, which means 10 units per second. The following second
		// would carry the kite past 5, but the boundary holds it there.
		Engine.Frame (0.1f);
		Assert.Equal (1f, kite.transform.position.x, 3);
		Engine.Run (1);
		Input.axes ["Horizontal"] = 0;
		Engine.Frame (0.1f);
		Assert.Equal (5f, kite.transform.position.x);
	}

	[Fact]
	public void RivalTurnsTowardTheKiteAndFliesOn () {
		Enemies rival = Add<Enemies> ("rival");
		rival.target = Put ("kite", 10, 0).transform;
		rival.line1 = Add<LineRenderer> ("line");
		rival.line_position = Put ("reel", 0, -4).transform;
		Engine.Frame (0.1f);
		Near (0, -4, rival.line1.GetPosition (0));
		// In the first 0.1 s the rival moves 0.3 from the origin, which is 3 units per second.
		Assert.Equal (0.3f, Vector3.Distance (new Vector3 (0, 0, 0), rival.transform.position), 3);
		Engine.Run (3);
		Assert.True (rival.transform.position.x > 3 && rival.transform.forward.x > 0.9f);
		Vector3 at = rival.transform.position;
		Engine.Frame (Tick);
		// The line's end point, checked one frame later, must equal where the rival was before
		// that frame.
		Near (at.x, at.y, rival.line1.GetPosition (1));
	}

	/// <summary>
	/// Sets up a fight at (4, 4) with both kite controllers disabled, plus two lines, two kites and
	/// one particle object per side.
	/// </summary>
	static matching_script LayFight () {
		Lay<Image> ("power1", "power2");
		Lay<AudioSource> ("ow (1)", "losing_sound (1)", "clap (1)", "nice (1)");
		LayOff<Animator> ("box_lose", "box_win");
		matching_script fight = Add<matching_script> ("fight", 4, 4);
		fight.check = new GameObject ("check");
		fight.Player = Add<PlayerController> ("player").gameObject;
		fight.Enemy = Add<Enemies> ("enemy").gameObject;
		fight.Player.GetComponent<PlayerController> ().enabled = fight.Enemy.GetComponent<Enemies> ().enabled = false;
		fight.line_renderer1 = new GameObject ("line1");
		fight.line_renderer2 = new GameObject ("line2");
		fight.Player_Kite = new GameObject ("player kite");
		fight.Enemy_Kite = new GameObject ("enemy kite");
		fight.particle1 = Add<ParticleSystem> ("particle1").gameObject;
		fight.particle2 = Add<ParticleSystem> ("particle2").gameObject;
		return fight;
	}

	[Fact]
	public void OnlyHitsFromUnderCheckCountAndFourEmptyTheHitSidesBar () {
		matching_script fight = LayFight ();
		// stray is tagged player but is not under check, so it must leave power1 full; only
		// colliders under check count.
		Collider2D stray = Add<Collider2D> ("stray"), player = Child<Collider2D> (fight.check, "player hit"), enemy = Child<Collider2D> (fight.check, "enemy hit");
		stray.gameObject.tag = player.gameObject.tag = "player";
		enemy.gameObject.tag = "enemy";
		Engine.Send (fight.gameObject, "OnTriggerEnter2D", stray);
		Assert.Equal (1f, Get<Image> ("power1").fillAmount);
		int ads = DorbeVan.unityAds;
		for (int i = 1; i <= 4; i++) {
			Assert.False (Animating ("box_win"));
			Engine.Send (fight.gameObject, "OnTriggerEnter2D", enemy);
			// Each enemy hit takes a quarter off power2: 0.75, 0.5, 0.25, then 0, and the fourth
			// hit starts box_win.
			Assert.Equal (1 - 0.25f * i, Get<Image> ("power2").fillAmount);
		}
		Assert.True (Animating ("box_win") && Playing ("particle1"));
		Near (4, 4, fight.particle1.transform.position);
		Assert.Equal (ads + 1, DorbeVan.unityAds);
		// 0.6 s after the win, the enemy must have lost its Enemies script and its line, and its
		// kite must sit at (0, 5) scaled to zero. The player keeps its controller and a full
		// power1.
		Engine.Run (0.6f);
		Assert.Null (fight.Enemy.GetComponent<Enemies> ());
		Assert.Null (GameObject.Find ("line2"));
		Near (0, 5, fight.Enemy_Kite.transform.position);
		Near (new Vector3 (0, 0, 1), fight.Enemy_Kite.transform.localScale);
		Assert.True (fight.Player.GetComponent<PlayerController> () && Get<Image> ("power1").fillAmount == 1);
		for (int i = 0; i < 4; i++) {
			// Four hits on the player's side empty that bar and must start box_lose, the losing
			// sound and particle2.
			Engine.Send (fight.gameObject, "OnTriggerEnter2D", player);
		}
		Assert.True (Animating ("box_lose") && Playing ("losing_sound (1)") && Playing ("particle2"));
		Near (4, 4, fight.particle2.transform.position);
		Engine.Frame (Tick);
		Assert.Null (fight.Player.GetComponent<PlayerController> ());
		Assert.Null (GameObject.Find ("line1"));
	}

	[Fact]
	public void RoundEndEventsShowTheButtonsAndBringTheNextStepIn () {
		Lay<SpriteRenderer> ("home", "replay", "bg_placed");
		Lay<ParticleSystem> ("toolparticles", "new_hit", "Gud", "Hit_03");
		Lay<AudioSource> ("yee (1)", "nice (1)", "button_coming (1)");
		Put ("rate");
		Put ("more");
		Put ("next");
		GameObject board = Add<event_call> ("board").gameObject;
		board.AddComponent<Animator> ();
		board.AddComponent<Image> ().sprite = Art ("bgs/3");
		tk2dButton home = GameObject.Find ("home").AddComponent<tk2dButton> ();
		Button replay = GameObject.Find ("replay").AddComponent<Button> ();
		foreach (string end in new[] { "lose", "status" }) {
			Get<SpriteRenderer> ("home").enabled = Get<SpriteRenderer> ("replay").enabled = home.enabled = replay.enabled = false;
			Engine.Send (board, end);
			Assert.True (Shown ("home") && Shown ("replay") && home.enabled && replay.enabled);
			Assert.Equal (end == "status", Playing ("toolparticles") && Playing ("yee (1)"));
		}
		Engine.Send (board, "play");
		Assert.False (board.GetComponent<Animator> ().enabled);
		Assert.NotNull (board.GetComponent<JallyEffect> ());
		Engine.Send (board, "Stick");
		Assert.True (Playing ("nice (1)") && Playing ("Gud") && Playing ("Hit_03"));
		Engine.Send (board, "bg_select");
		Assert.Same (Art ("bgs/3"), Get<SpriteRenderer> ("bg_placed").sprite);
		Engine.Run (1.1f);
		Near (1.68f, -2.63f, GameObject.Find ("rate").transform.localPosition);
		Near (-1.46f, -2.63f, GameObject.Find ("more").transform.localPosition);
		Assert.Equal (3.5f, GameObject.Find ("next").transform.localPosition.x);
	}
}
