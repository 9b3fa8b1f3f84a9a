/*
 * Tests for Drag_Config. Press builds an item at (5, 5) with sorting order 3 and down and up
 * sprites, then presses it. Area makes scaled target zones whose Animator being enabled marks them
 * as active, and DragTo moves the pointer and sends OnMouseDrag. Each test checks what a given
 * tool name does inside and outside its Rects, and what release restores.
 */
using UnityEngine;
using Xunit;

public class DragConfigTests : SceneTest {
	static Drag_Config Press (string name, params GameObject[] rects) {
		Drag_Config item = Add<SpriteRenderer> (name, 5, 5).gameObject.AddComponent<Drag_Config> ();
		item.GetComponent<SpriteRenderer> ().sortingOrder = 3;
		item.Rects = rects;
		item.On_Mouse_Down_Sprite = Art ("emojis/1");
		item.On_Mouse_Up_Sprite = Art ("emojis/2");
		Point (5, 5);
		Engine.Send (item.gameObject, "OnMouseDown");
		return item;
	}

	static GameObject Area (string name, float x, float size) {
		GameObject area = Add<SpriteRenderer> (name, x, 0).gameObject;
		area.transform.localScale = new Vector3 (size, size, 1);
		area.AddComponent<Animator> ().enabled = false;
		return area;
	}

	static bool On (GameObject area) {
		return area.GetComponent<Animator> ().enabled;
	}

	static void DragTo (Drag_Config item, float x, float y) {
		Point (x, y);
		Engine.Send (item.gameObject, "OnMouseDrag");
	}

	[Fact]
	public void BrushBubblesOnlyInsideItsRectAndDropsBackAsItWas () {
		MainCamera ();
		LayOff<Animator> ("mouth_bubbles");
		Lay<SpriteRenderer> ("hand (2)", "teeth_brush_pos_indication");
		Lay<AudioSource> ("rub (1)");
		// The brush tool must switch to the down sprite at order 100 when pressed. It bubbles and
		// rubs only while inside the mouth, and on release it returns to (5, 5) at order 3 with
		// the up sprite.
		Drag_Config brush = Press ("teeth_brush_pos", Area ("mouth", 0, 2));
		brush.gameObject.tag = "tool";
		Assert.Equal (100, brush.GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.Same (brush.On_Mouse_Down_Sprite, brush.GetComponent<SpriteRenderer> ().sprite);
		DragTo (brush, 0.5f, 0.5f);
		Assert.True (Animating ("mouth_bubbles") && Playing ("rub (1)"));
		Assert.Equal (-11, Get<SpriteRenderer> ("hand (2)").sortingOrder);
		DragTo (brush, 3, 0);
		Assert.False (Animating ("mouth_bubbles"));
		Engine.Send (brush.gameObject, "OnMouseUp");
		Near (5, 5, brush.transform.position);
		Assert.Equal (3, brush.GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.Same (brush.On_Mouse_Up_Sprite, brush.GetComponent<SpriteRenderer> ().sprite);
		Assert.False (Shown ("teeth_brush_pos_indication"));
	}

	[Fact]
	public void CleanerAndShampooWorkOnlyInsideTheirRects () {
		MainCamera ();
		Lay<AudioSource> ("rub (1)");
		LayOff<Animator> ("shampo_layer");
		Lay<SpriteRenderer> ("hand");
		GameObject cheek = Area ("cheek", 0, 2), face = Area ("face", 0, 4), chin = Area ("chin", 10, 2);
		// Rects[0] is null, then cheek, face and chin. The drag passes face and chin but must
		// leave cheek off, and moving out to (-5, -5) turns the active zones off again.
		Drag_Config cleaner = Press ("cleaner", null, cheek, face, chin);
		DragTo (cleaner, 1.5f, 0);
		DragTo (cleaner, 10, 0);
		Assert.True (On (face) && On (chin) && !On (cheek));
		DragTo (cleaner, -5, -5);
		Assert.False (On (face) || On (chin));
		// The "down" tool only runs the shampoo layer and shows its sprite while it is inside
		// cheek.
		Drag_Config shampoo = Press ("down", null, cheek);
		DragTo (shampoo, 0, 0.5f);
		Assert.True (Animating ("shampo_layer") && shampoo.GetComponent<SpriteRenderer> ().enabled);
		Assert.Equal (-11, Get<SpriteRenderer> ("hand").sortingOrder);
		DragTo (shampoo, 0, 3);
		Assert.False (Animating ("shampo_layer") || shampoo.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void MatchPulledDownItsTrackLightsAndMovesTheCharacters () {
		MainCamera ();
		Lay<AudioSource> ("fire (1)", "yee (2)");
		Lay<SpriteRenderer> ("black-layer", "match");
		LayOff<SpriteRenderer> ("fire1", "fire2", "character1_pos", "character3_pos");
		Lay<ParticleSystem> ("Gud");
		new GameObject ("next");
		Add<SpriteRenderer> ("character1").gameObject.AddComponent<Animator> ();
		Add<SpriteRenderer> ("character3").gameObject.AddComponent<Animator> ();
		GameObject.Find ("character1_pos").transform.position = new Vector3 (4, 0, 0);
		// The match slides along a track: dragging to (5, -2) keeps y but pins x at 2.07, and only
		// the pull down to y -9 lights it.
		Drag_Config match = Press ("stick_match");
		DragTo (match, 5, -2);
		Near (2.07f, -2, match.transform.position);
		Assert.False (Playing ("fire (1)"));
		DragTo (match, 2, -9);
		Assert.True (Playing ("fire (1)") && Shown ("fire1"));
		Assert.False (Shown ("black-layer") || Shown ("match"));
		Engine.Run (1.4f);
		Assert.True (Shown ("fire2") && Playing ("yee (2)") && Playing ("Gud"));
		// A second drag to the same point, followed by 2.1 s, must move character1 to its slot at
		// (4, 0), swap it for character1_pos and remove the match.
		DragTo (match, 2, -9);
		Engine.Run (2.1f);
		Near (4, 0, GameObject.Find ("character1").transform.position);
		Assert.False (Shown ("character1"));
		Assert.True (Shown ("character1_pos"));
		Assert.Null (GameObject.Find ("stick_match"));
	}

	[Fact]
	public void DroppedWelderShrinksBackAndBagItemsHideTheHand () {
		MainCamera ();
		Lay<SpriteRenderer> ("hand");
		Drag_Config welder = Press ("welding_machine");
		welder.gameObject.AddComponent<Animator> ();
		welder.gameObject.tag = "bag_elements";
		welder.transform.localScale = new Vector3 (2, 2, 1);
		Engine.Send (welder.gameObject, "OnMouseUp");
		// Released at scale 2, an item tagged bag_elements must be set to scale 0.5, with its
		// animator and the hand turned off.
		Assert.Equal (0.5f, welder.transform.localScale.x);
		Assert.False (welder.GetComponent<Animator> ().enabled || Shown ("hand"));
	}
}
