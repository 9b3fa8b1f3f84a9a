/*
 * Drives a cutter tool by mouse. Pressing enables the cutter_anime Animator, puts the object named
 * saw under the pointer at z 0 and calls play_sound for the cutter clip with 1. Dragging keeps the
 * saw under the pointer. Release calls play_sound with 0 and disables the Animator. Each phase
 * also raises its own event. The saw, not this object, is what moves, so this collider only
 * receives the clicks.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	// will be called when object is clicked on
	public event Action ActionDownEvent;
	// will be called when object is dragged
	public event Action ActionMoveEvent;
	// will be called when object is released
	public event Action ActionUpEvent;
	public GameObject mouse_down_sprite;
	public GameObject position;
	private Vector3 screenPoint;
	private Vector3 offset;

	private Vector3 curScreenPoint;
	private Vector3 curPosition;
	public GameObject cutter_anime;

	void OnMouseDown()
	{
		offset = GameObject.Find("saw").transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		cutter_anime.GetComponent<Animator> ().enabled = true;
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
		GameObject.Find("saw").transform.position = new Vector3(curPosition.x,curPosition.y,0);
		Cursor.visible = true;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		torvatro.Config.play_sound ("cutter (1)", 1);
	}

	void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
		GameObject.Find("saw").transform.position = new Vector3(curPosition.x,curPosition.y,0);
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
		// Same clip name as on press, with 0 in place of 1.
		torvatro.Config.play_sound ("cutter (1)", 0);
		cutter_anime.GetComponent<Animator> ().enabled = false;
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
