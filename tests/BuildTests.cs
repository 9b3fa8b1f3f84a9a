/*
 * Scene tests for the kite-building steps. Each test lays out named objects and components, lets
 * time pass only through Engine.Frame and Engine.Run, and delivers mouse, trigger and button
 * messages through Engine.Send. It then checks positions, sorting orders, animators, sounds and
 * scene loads by object name. Because the checks look objects up by string, every name a test lays
 * out has to match the name the tested script acts on. The order of sends and runs in a test is
 * the order its scenario needs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BuildTests : SceneTest {
	/// <summary>
	/// After 3.1 seconds scene35 must have parked the truck at (4.58, -0.43), stopped both tyre
	/// animators, enabled the front collider, raised the hand to sorting order 111 and swapped the
	/// van sound for the brake sound.
	/// </summary>
	[Fact]
	public void TruckDrivesInThenStopsAndBrakes () {
		MainCamera ();
		GameObject truck = new GameObject ("truck");
		Lay<Animator> ("tyre1", "tyre2");
		Lay<AudioSource> ("van (1)", "brake (1)");
		Lay<SpriteRenderer> ("hand");
		LayOff<BoxCollider> ("front");
		// The van sound is started by hand, so the later check that it is silent shows that
		// scene35 stopped it, not that it never played.
		Get<AudioSource> ("van (1)").Play ();
		Add<scene35> ("scene");
		Engine.Run (3.1f);
		Near (4.58f, -0.43f, truck.transform.localPosition);
		Assert.False (Animating ("tyre1") || Animating ("tyre2"));
		Assert.True (Get<BoxCollider> ("front").enabled);
		Assert.Equal (111, Get<SpriteRenderer> ("hand").sortingOrder);
		Assert.False (Playing ("van (1)"));
		Assert.True (Playing ("brake (1)"));
	}

	/// <summary>
	/// While held, Drag raises the sprite from order 5 to 100 and keeps it on the pointer. On
	/// release it restores order 5 and the start position.
	/// </summary>
	[Fact]
	public void DraggedBambooFollowsThePointerAndSnapsBack () {
		MainCamera ();
		Drag bamboo = Add<SpriteRenderer> ("bamboo", 1, 1).gameObject.AddComponent<Drag> ();
		bamboo.GetComponent<SpriteRenderer> ().sortingOrder = 5;
		// The circle starts well outside the -1..1 box so that its clamping can be seen: from (9,
		// -9) it must end at (1, -1), with each axis pulled to the nearer limit.
		bamboo.circle = new GameObject ("circle");
		bamboo.circle.transform.position = new Vector3 (9, -9, 3);
		bamboo.x_Min = bamboo.y_Min = -1;
		bamboo.x_Max = bamboo.y_Max = 1;
		// The press is made at the bamboo's own position (1, 1), so dragging the pointer to (3, 2)
		// is expected to put the bamboo exactly at (3, 2).
		Point (1, 1);
		Engine.Send (bamboo.gameObject, "OnMouseDown");
		Assert.Equal (100, bamboo.GetComponent<SpriteRenderer> ().sortingOrder);
		Point (3, 2);
		Engine.Send (bamboo.gameObject, "OnMouseDrag");
		Near (3, 2, bamboo.transform.position);
		Near (1, -1, bamboo.circle.transform.position);
		Engine.Send (bamboo.gameObject, "OnMouseUp");
		Assert.Equal (5, bamboo.GetComponent<SpriteRenderer> ().sortingOrder);
		Near (1, 1, bamboo.transform.position);
	}

	/// <summary>
	/// Each bamboo that enters the front trigger is hidden, loses its Drag and BoxCollider, and
	/// shows its matching b{i}_pos slot. Only the fourth starts the black animator, and 0.8 s later
	/// scene3.6 is the active scene.
	/// </summary>
	[Fact]
	public void FourthBambooOnTheTruckLoadsTheNextScene () {
		truck_collider front = Add<truck_collider> ("front");
		Lay<ParticleSystem> ("hit");
		Lay<AudioSource> ("button_coming (1)");
		Lay<SpriteRenderer> ("hand");
		LayOff<SpriteRenderer> ("b1_pos", "b2_pos", "b3_pos", "b4_pos");
		LayOff<Animator> ("black");
		for (int i = 1; i <= 4; i++) {
			Drag bamboo = Add<SpriteRenderer> ("b" + i).gameObject.AddComponent<Drag> ();
			bamboo.gameObject.tag = "truck_bamboo";
			Engine.Send (front.gameObject, "OnTriggerEnter", bamboo.GetComponent<BoxCollider> ());
			// A frame passes before the checks so that component removals made during the trigger
			// call have landed.
			Engine.Frame (Tick);
			Assert.False (bamboo.GetComponent<SpriteRenderer> ().enabled);
			Assert.True (Get<SpriteRenderer> ("b" + i + "_pos").enabled);
			Assert.Null (bamboo.GetComponent<Drag> ());
			Assert.Null (bamboo.GetComponent<BoxCollider> ());
			Assert.Equal (i == 4, Animating ("black"));
		}
		// Zero after four entries shows that the counter is reset once the set is complete, not
		// left at 4.
		Assert.Equal (0, front.counter);
		Engine.Run (0.8f);
		Assert.Equal ("scene3.6", SceneManager.GetActiveScene ().name);
	}

	/// <summary>
	/// The handle3 message to scene4 must start the wheel, enable the bamboo piece's collider,
	/// disable the handle's button, mirror its sprite and play the machine sound.
	/// </summary>
	[Fact]
	public void HandleStartsTheMachineAndFreesTheBamboo () {
		MainCamera ();
		Lay<AudioSource> ("machinee (1)", "button_coming (1)");
		Lay<SpriteRenderer> ("hand", "hand2", "yellow", "handle3");
		GameObject.Find ("handle3").AddComponent<tk2dButton> ();
		scene4 machine = Add<scene4> ("scene");
		machine.machine = new GameObject ("machine");
		machine.bamboo = new GameObject ("bamboo");
		// The wheel animator and piece collider start disabled, so the checks show the handle
		// switched them on.
		Child<Animator> (machine.machine, "wheel").enabled = false;
		Child<BoxCollider> (machine.bamboo, "piece").enabled = false;
		// One frame lets scene4 run its start-up before the handle message arrives.
		Engine.Frame (Tick);
		Engine.Send (machine.gameObject, "handle3");
		Assert.True (Animating ("wheel") && Get<BoxCollider> ("piece").enabled);
		Assert.False (Get<tk2dButton> ("handle3").enabled);
		Assert.True (Get<SpriteRenderer> ("handle3").flipX);
		Assert.True (Playing ("machinee (1)"));
	}

	/// <summary>
	/// Four cuts in a row. Each plays the cutting sound and particles, starts the stick animator
	/// within about a second, and by 4.1 s has revealed stick{i} and stopped. The fourth also
	/// starts kite_m, resets the counter, plays yee and, 1.1 s later, moves next to x 3.5.
	/// </summary>
	[Fact]
	public void EveryCutShowsTheNextStickAndTheFourthEndsTheStep () {
		GameObject bamboo = new GameObject ("bamboo"), stick = new GameObject ("stick");
		stick.AddComponent<Animator> ().enabled = false;
		for (int i = 0; i < 4; i++) {
			Child<SpriteRenderer> (stick, "stick" + i).enabled = false;
			Child<SpriteRenderer> (bamboo, "piece" + i).gameObject.AddComponent<BoxCollider> ().gameObject.tag = "bamboo";
		}
		Lay<SpriteRenderer> ("hand2");
		Add<SpriteRenderer> ("bamboo_pos").gameObject.AddComponent<Animator> ();
		Lay<AudioSource> ("cutting (1)", "yee (1)", "machinee (1)", "nice (1)");
		Lay<ParticleSystem> ("bamboo_particle");
		LayOff<Animator> ("kite_m");
		new GameObject ("next");
		bamboo_trigger trigger = Add<bamboo_trigger> ("bamboo_collider");
		trigger.bamboo = bamboo;
		trigger.stick = stick;
		for (int i = 0; i < 4; i++) {
			// The same piece collider is sent every time, so which stick appears can depend only
			// on how many cuts came before.
			Engine.Send (trigger.gameObject, "OnTriggerEnter", bamboo.transform.GetChild (0).GetComponent<BoxCollider> ());
			Assert.True (Playing ("cutting (1)") && Playing ("bamboo_particle"));
			// The 1.1 s run and the 3 s run split each cut: the stick must be animating partway
			// through and still at 4.1 s in total.
			Engine.Run (1.1f);
			Assert.True (Animating ("stick"));
			Engine.Run (3);
			Assert.True (Get<SpriteRenderer> ("stick" + i).enabled);
			Assert.False (Animating ("stick") || Playing ("cutting (1)"));
			Assert.Equal (i == 3, Animating ("kite_m"));
		}
		Assert.Equal (0, trigger.counter);
		Assert.True (Playing ("yee (1)"));
		Engine.Run (1.1f);
		Assert.Equal (3.5f, GameObject.Find ("next").transform.localPosition.x);
	}

	/// <summary>
	/// Drag1 puts the saw at the press point, keeps it on the pointer while dragging, and runs the
	/// cutter animation and sound only between press and release.
	/// </summary>
	[Fact]
	public void SawFollowsThePointerWhileHeld () {
		MainCamera ();
		GameObject saw = new GameObject ("saw");
		Lay<AudioSource> ("cutter (1)");
		Drag1 handle = Add<Drag1> ("mouse_down_sprite");
		handle.cutter_anime = Add<Animator> ("cutter").gameObject;
		handle.cutter_anime.GetComponent<Animator> ().enabled = false;
		Point (2, 1);
		Engine.Send (handle.gameObject, "OnMouseDown");
		Near (2, 1, saw.transform.position);
		Assert.True (Animating ("cutter") && Playing ("cutter (1)"));
		Point (3, -1);
		Engine.Send (handle.gameObject, "OnMouseDrag");
		Near (3, -1, saw.transform.position);
		Engine.Send (handle.gameObject, "OnMouseUp");
		Assert.False (Animating ("cutter") || Playing ("cutter (1)"));
	}

	[Fact]
	public void SixteenthCutEndsTheSawStep () {
		Lay<SpriteRenderer> ("dootted");
		Child<SpriteRenderer> (new GameObject ("ss"), "dotted line");
		Lay<BoxCollider> ("mouse_down_sprite");
		Lay<AudioSource> ("nice (1)", "yee (1)");
		Lay<ParticleSystem> ("Gud");
		LayOff<Animator> ("kite_m");
		new GameObject ("next");
		cutter_trigger saw = Add<cutter_trigger> ("saw");
		// This is declared outside the loop so that the final rotation check applies to the
		// sixteenth piece.
		BoxCollider piece = null;
		for (int i = 0; i < 16; i++) {
			piece = Add<SpriteRenderer> ("bamboo" + i).gameObject.AddComponent<BoxCollider> ();
			piece.gameObject.tag = "bamboo";
			Child<ParticleSystem> (piece.gameObject, "chips" + i);
			Engine.Send (saw.gameObject, "OnTriggerEnter", piece);
			Assert.False (piece.enabled);
			Assert.True (Playing ("chips" + i));
			Engine.Run (1.1f);
			Assert.Equal (6, piece.GetComponent<SpriteRenderer> ().sortingOrder);
			Assert.Equal (i == 15, Playing ("Gud"));
		}
		Engine.Run (2);
		Angle (-125, piece.transform.eulerAngles.z);
		Assert.Equal (3.5f, GameObject.Find ("next").transform.localPosition.x);
		Assert.True (Animating ("kite_m"));
		Assert.False (Get<BoxCollider> ("mouse_down_sprite").enabled);
	}

	/// <summary>
	/// Builds a tool with a disabled Animator, Mouse_Down and event_call, so the frame test can
	/// drive it both by mouse and by event name.
	/// </summary>
	static GameObject Tool (string name) {
		GameObject tool = new GameObject (name);
		tool.AddComponent<Animator> ().enabled = false;
		tool.AddComponent<Mouse_Down> ();
		tool.AddComponent<event_call> ();
		return tool;
	}

	[Fact]
	public void FrameStepsHandOnFromPaperToTheSticksAndToolsWorkWhileHeld () {
		MainCamera ();
		Lay<SpriteRenderer> ("arrow", "hand1", "hand2", "hand3");
		LayOff<SpriteRenderer> ("arrow (1)", "arrow (2)", "arrow (3)", "arrow (4)");
		Lay<Button> ("Button1");
		LayOff<Button> ("Button2", "Button3", "Button4", "Button5");
		Lay<AudioSource> ("button_coming (1)", "tracing_sound (1)");
		Lay<ParticleSystem> ("Hit_03", "pp");
		LayOff<Animator> ("kite_m", "stick2");
		Child<SpriteRenderer> (new GameObject ("GameObject"), "paper").gameObject.SetActive (false);
		scene5 frame = Add<scene5> ("scene");
		frame.tracer_pos = Put ("tracer_pos", 1, 2);
		frame.cutter_pos = Put ("cutter_pos", 2, 3);
		frame.glue_pos = Put ("glue_pos", 3, 4);
		// tools[i] lines up with steps[i] and ends[i]: tool2 is the tracer, tool3 the cutter and
		// tool4 the glue. Only tool3 gets tool3_events.
		GameObject[] tools = { Tool ("tool2"), Tool ("tool3"), Tool ("tool4") };
		tools [1].AddComponent<tool3_events> ();
		string[] steps = { "Tracer", "Cutter", "Glue" }, ends = { "tracer_complete", "Cutter_End_Cutting", "glue_complete" };
		Engine.Frame (Tick);
		Engine.Send (frame.gameObject, "Paper");
		Assert.True (!Shown ("arrow") && Shown ("arrow (1)"));
		Assert.True (!Get<Button> ("Button1").enabled && Get<Button> ("Button2").enabled);
		Assert.NotNull (GameObject.Find ("paper"));
		for (int i = 0; i < 3; i++) {
			Engine.Send (frame.gameObject, steps [i]);
			// For i = 0, Tracer must hide arrow (1) and disable Button2. The next pair, arrow (2)
			// and Button3, is checked only after the step's end event.
			Assert.False (Shown ("arrow (" + (i + 1) + ")") || Get<Button> ("Button" + (i + 2)).enabled);
			Engine.Run (1.1f);
			// The anchor name is rebuilt from the step: Tracer gives tracer_pos at (1, 2), where
			// tool2 must stand after 1.1 s.
			Near (GameObject.Find (steps [i].ToLower () + "_pos").transform.position, tools [i].transform.position);
			Assert.Equal (111, Get<SpriteRenderer> ("hand" + (i + 1)).sortingOrder);
			// The animator is enabled by hand so that the end event turning it off can be seen.
			tools [i].GetComponent<Animator> ().enabled = true;
			Engine.Send (tools [i], ends [i]);
			Assert.False (Animating (tools [i].name));
			Assert.True (Shown ("arrow (" + (i + 2) + ")") && Get<Button> ("Button" + (i + 3)).enabled);
		}
		// The ad count is read before Sticks_On, so the check after 1.1 s shows exactly one ad
		// counted.
		int ads = DorbeVan.unityAds;
		Engine.Send (frame.gameObject, "Sticks_On");
		Assert.Equal (-11, Get<SpriteRenderer> ("arrow (4)").sortingOrder);
		Assert.False (Get<Button> ("Button5").enabled);
		Assert.True (Animating ("stick2"));
		Engine.Run (1.1f);
		Assert.Equal (ads + 1, DorbeVan.unityAds);
		Engine.Send (tools [0], "OnMouseDown");
		Assert.True (Animating ("tool2") && Playing ("tracing_sound (1)"));
		Assert.Equal (-11, Get<SpriteRenderer> ("hand1").sortingOrder);
		Engine.Send (tools [0], "OnMouseUp");
		Assert.False (Animating ("tool2") || Playing ("tracing_sound (1)"));
		// dd and uu on scene5 must start and stop the tracer tool's animation just as a press and
		// release on the tool do.
		Engine.Send (frame.gameObject, "dd");
		Assert.True (Animating ("tool2"));
		Engine.Send (frame.gameObject, "uu");
		Assert.False (Animating ("tool2"));
		Engine.Send (tools [2], "OnMouseDown");
		Assert.False (Animating ("tool4"));
		// The glue tool does not animate on the press alone; after 0.6 s it must be turned to 130
		// degrees and animating. A quick press and release afterwards must bring it back to 0
		// within 0.7 s without animating.
		Engine.Run (0.6f);
		Angle (130, tools [2].transform.eulerAngles.z);
		Assert.True (Animating ("tool4"));
		Engine.Send (tools [2], "OnMouseUp");
		Assert.False (Animating ("tool4"));
		Engine.Send (tools [2], "OnMouseDown");
		Engine.Send (tools [2], "OnMouseUp");
		Engine.Run (0.7f);
		Angle (0, tools [2].transform.eulerAngles.z);
		Assert.False (Animating ("tool4"));
	}

	[Fact]
	public void TracingAndGlueRevealTheirOwnDotsAndCutPiecesFall () {
		GameObject trace = Add<shape_collider> ("trace_col").gameObject, glue = Add<shape_collider> ("glue_col").gameObject;
		foreach (string tag in new[] { "dot", "glue_dot" }) {
			BoxCollider dot = Add<BoxCollider> (tag);
			dot.gameObject.AddComponent<SpriteRenderer> ().enabled = false;
			dot.gameObject.tag = tag;
			Engine.Send (tag == "dot" ? glue : trace, "OnTriggerEnter", dot);
			Assert.True (dot.enabled);
			Engine.Send (tag == "dot" ? trace : glue, "OnTriggerEnter", dot);
			Assert.False (dot.enabled);
			Assert.True (Shown (tag));
		}
		Lay<AudioSource> ("air (1)");
		Lay<ParticleSystem> ("snake_effect1");
		GameObject piece = new GameObject ("p1");
		Engine.Send (Add<tool3_events> ("tool3").gameObject, "p1");
		Assert.True (Playing ("snake_effect1"));
		Engine.Run (0.6f);
		Assert.True (piece.transform.position.y < 0);
	}

	[Fact]
	public void HoldingTheButtonDrivesTheCameraToTheEndOfTheRide () {
		Camera camera = MainCamera ();
		Lay<AudioSource> ("van (1)", "yee (1)");
		LayOff<Animator> ("tyre1", "tyre2", "kite_m");
		Lay<ParticleSystem> ("stars_particle");
		new GameObject ("next");
		GameObject button = Add<SpriteRenderer> ("next_button").gameObject;
		button.transform.position = new Vector3 (3, 0, -10);
		button.AddComponent<Mouse_Down> ();
		Controller controller = button.AddComponent<Controller> ();
		Engine.Frame (Tick);
		Point (0, 4);
		Engine.Send (button, "OnMouseDown");
		Near (new Vector3 (0, 4, -10), controller.curPosition);
		Engine.Run (1);
		// The expected 5 is the distance from the button at (3, 0, -10) to the press at (0, 4,
		// -10): 3 across and 4 up, which gives 5.
		Assert.Equal (5f, controller.distance, 3);
		Assert.InRange (camera.transform.position.x, 3.9f, 4.1f);
		Assert.True (Animating ("tyre1") && Playing ("van (1)"));
		Engine.Send (button, "OnMouseUp");
		// The camera x is taken at release, so the check after 0.5 s shows that letting go stops
		// the drive at once.
		float stopped = camera.transform.position.x;
		Engine.Run (0.5f);
		Assert.Equal (stopped, camera.transform.position.x);
		Assert.False (Animating ("tyre1") || Playing ("van (1)"));
		Engine.Send (button, "OnMouseDown");
		Engine.Run (17);
		Assert.Equal (67.17f, camera.transform.position.x);
		Assert.False (Animating ("tyre1") || Animating ("tyre2"));
		Assert.True (Playing ("stars_particle") && Playing ("yee (1)"));
		Assert.False (button.GetComponent<SpriteRenderer> ().enabled || button.GetComponent<BoxCollider> ().enabled);
		Assert.Equal (70f, GameObject.Find ("next").transform.localPosition.x);
	}

	/// <summary>
	/// Each row drives one choice, either country, background or thread length, through its own
	/// next and back messages, with its own animator, image and art folders.
	/// </summary>
	[Theory]
	[InlineData ("next_country", "back_country", 6, "flag", "flag_ui", "flags/", "country_title", "country_title/")]
	[InlineData ("Next_Bg", "Back_Bg", 5, "bg", "bg_ui", "bgs/", "bg_ui", "bgs/")]
	[InlineData ("Next_Thread", "Back_Thread", 5, "thread", "thread_ui", "threads/", "text_thread", "thread_power/")]
	public void ChoicesShowAndKeepTheChoiceWithinTheirEnds (string next, string back, int last, string anime, string image, string folder, string title, string titles) {
		MainCamera ();
		GameObject parts = new GameObject ("Kite_Parts");
		Lay<Image> ("flag_ui", "country_title", "bg_ui", "text_thread", "thread_ui");
		Lay<AudioSource> ("clearmusic (1)", "button_coming (1)");
		Lay<ParticleSystem> ("glow", "glow1");
		scene5_country_selection choices = Add<scene5_country_selection> ("scene");
		choices.Flag_Anime = Add<Animator> ("flag").gameObject;
		choices.Bg_Anime = Add<Animator> ("bg").gameObject;
		choices.Thread_Anime = Add<Animator> ("thread").gameObject;
		GameManager manager = GameManager.Instance;
		manager.Country_Selected = manager.Bg_Selected = manager.Lengths_Selected = 3;
		Engine.Frame (Tick);
		// Start-up must move Kite_Parts to (10, 10).
		Near (10, 10, parts.transform.position);
		// The animator is disabled and given the pop state, so the next press must re-enable it
		// and clear that state.
		Get<Animator> (anime).enabled = false;
		Get<Animator> (anime).Play ("pop");
		Engine.Send (choices.gameObject, next);
		// The three selections set to 3 here must have been replaced at start-up. After one next
		// they sum to 4, and the stepped choice shows art 2.
		Assert.Equal (4, manager.Country_Selected + manager.Bg_Selected + manager.Lengths_Selected);
		Assert.Same (Art (folder + 2), Get<Image> (image).sprite);
		Assert.Same (Art (titles + 2), Get<Image> (title).sprite);
		Assert.True (Animating (anime) && Get<Animator> (anime).state == null);
		for (int i = 0; i < 7; i++) {
			Engine.Send (choices.gameObject, next);
		}
		// Seven more presses go past the end. Going by the sums, subtracting 2 for the two
		// untouched choices leaves the stepped one held at last: 6 for countries, 5 for
		// backgrounds and threads.
		Assert.Equal (last, manager.Country_Selected + manager.Bg_Selected + manager.Lengths_Selected - 2);
		for (int i = 0; i < 7; i++) {
			Engine.Send (choices.gameObject, back);
		}
		Assert.True (Playing ("glow1"));
		// Seven backs are more than enough to reach the lower end, where the sum must return to 3.
		Assert.Equal (3, manager.Country_Selected + manager.Bg_Selected + manager.Lengths_Selected);
	}

	[Fact]
	public void DecoratingSlidesTheChosenGroupOutAndDressesTheKite () {
		MainCamera ();
		foreach (string group in new[] { "Colors", "Tails", "Threads" }) {
			Put (group + "_back_pos", -9, 0);
			Child<SpriteRenderer> (new GameObject (group), group + "1");
		}
		Put ("pos1", 1, 1);
		Child<SpriteRenderer> (new GameObject ("Sticks"), "stick1");
		Child<SpriteRenderer> (GameObject.Find ("Sticks"), "stick2");
		Lay<SpriteRenderer> ("kite", "emoji", "tail", "thread");
		Lay<AudioSource> ("air (1)", "button (1)");
		Lay<ParticleSystem> ("Gud");
		scene6 decorate = Add<scene6> ("scene");
		decorate.Glow = Add<ParticleSystem> ("Glow").gameObject;
		decorate.Kite = new GameObject ("kite frame");
		Engine.Frame (Tick);
		Engine.Send (decorate.gameObject, "Kite_Tail");
		Engine.Run (0.5f);
		Engine.Send (decorate.gameObject, "Kite_Threads");
		Engine.Run (1.1f);
		Near (-9, 0, GameObject.Find ("Colors1").transform.position);
		Near (-9, 0, GameObject.Find ("Tails1").transform.position);
		Near (1, 1, GameObject.Find ("Threads1").transform.position);
		// Kite selection 3 with colour 2 is expected to pick the art kite3/2.
		GameManager.Instance.Kite_Selection = 3;
		EventSystem.current.currentSelectedGameObject = Add<Button> ("colour 2", 5, 5).gameObject;
		Engine.Send (decorate.gameObject, "Kite_Color_Change", 2);
		Near (5, 5, decorate.Glow.transform.position);
		Assert.True (Playing ("Glow"));
		Assert.NotNull (decorate.Kite.GetComponent<iTween> ());
		Assert.Null (GameObject.Find ("stick1") ?? GameObject.Find ("stick2"));
		Assert.Same (Art ("kite3/2"), Get<SpriteRenderer> ("kite").sprite);
		string[] changes = { "Kite_Emoji_Change", "Kite_Tail_Change", "Kite_Thread_Change" }, parts = { "emoji", "tail", "thread" }, folders = { "emojis/", "tails/", "threads/" };
		for (int i = 0; i < 3; i++) {
			Engine.Send (decorate.gameObject, changes [i], 4);
			Assert.Same (Art (folders [i] + 4), Get<SpriteRenderer> (parts [i]).sprite);
		}
		Assert.False (Playing ("Gud"));
		Engine.Run (5);
		Assert.True (Playing ("Gud"));
	}
}
