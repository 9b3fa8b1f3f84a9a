/*
 * Lets the player drag a sprite with the mouse and then snaps it back. On press it keeps the
 * pointer-to-object offset, saves the position and sorting order in the shared GameManager, and
 * lifts the sprite to order 100. Each drag frame follows the pointer and clamps an optional circle
 * into the bounds. Release restores the saved order and position. Each phase raises its own event.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public GameObject circle;
	public float x_Min;
	public float x_Max;
	public float y_Min;
	public float y_Max;
	public GameObject kite;
	// will be called when object is clicked on
	public event Action ActionDownEvent;
	// will be called when object is dragged
	public event Action ActionMoveEvent;
	// will be called when object is released
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown()
	{
		// Keeping the offset stops the pivot from jumping to the pointer; screenPoint is not set
		// in this class, so the depth passed is 0.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}

		GameManager.Instance.is_old_position=gameObject.transform.position;
		GameManager.Instance.is_old_layer =gameObject.GetComponent<SpriteRenderer>().sortingOrder;
		gameObject.GetComponent<SpriteRenderer>().sortingOrder=100;

	}

	void OnMouseDrag()
	{
		Vector3 newScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(newScreenPoint) + offset;
		transform.position = curPosition;

		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
		if (circle) {
			// Only the circle is clamped, not this sprite, and its z is forced to 0.
			circle.transform.position = new Vector3 (Mathf.Clamp (circle.transform.position.x, x_Min, x_Max), Mathf.Clamp (circle.transform.position.y, y_Min, y_Max), 0);
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}

		gameObject.GetComponent<SpriteRenderer>().sortingOrder = GameManager.Instance.is_old_layer;
		// The sprite returns to where it was picked up, so a drag never leaves it moved.
		gameObject.transform.position=GameManager.Instance.is_old_position;
	}
}
