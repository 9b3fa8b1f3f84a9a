/*
 * Reacts to mouse presses and releases on clickable tools and on a next button, choosing the
 * behaviour by the GameObject's name, with Unity running both mouse callbacks as coroutines. A
 * press starts a tool's sound, animation and layer change, and the matching release stops the
 * sound and animation. tool4 shares the pressed flag between the two callbacks, so a release
 * during its delayed start still leaves it unanimated. A next_button press starts a camera tween
 * whose completion callback, truck_ride_end, ends the ride and retires the button.
 */
using UnityEngine;
using System.Collections;
using torvatro;

[RequireComponent(typeof(BoxCollider))]
public class Mouse_Down : MonoBehaviour {

	Vector3 screenPoint;
	Vector3 offset;
	Vector3 curScreenPoint;
	public Vector3 curPosition;
	Vector4 AnimePosition;
	public float distance;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	bool pressed;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Assigning a Vector3 to a Vector4 sets w to 0, and Distance converts it back, so distance
		// is the 3D gap between the last press point and the current position.
		AnimePosition = gameObject.transform.position;
		distance = Vector3.Distance (curPosition, AnimePosition);
	}

	IEnumerator OnMouseDown () {
		curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		if (gameObject.transform.name == "tool2") {
			Config.play_sound ("tracing_sound (1)", 1);
			Config._Animation_Enable (gameObject, true);
			Config._change_layer ("hand1", -11);
		}
		if (gameObject.transform.name == "tool3") {
			Config.play_sound ("paper_cutting (1)", 1);
			Config._Animation_Enable (gameObject, true);
			Config._change_layer ("hand2", -11);
		}
		if (gameObject.transform.name == "tool4") {
			// This is set before the 0.5 s wait, so if OnMouseUp clears it during the wait, the
			// later animation call passes false and the tool stays still.
			pressed = true;
			Config.play_sound ("tracing_sound (1)", 1);
			Config._change_layer ("hand3", -11);
			// tool4 tilts first and starts its animation after the 0.5 second rotation has
			// finished, if it is still held.
			Config.Rotate_To (gameObject, 130, 0.5f);
			yield return new WaitForSeconds (0.5f);
			Debug.Log ("tool4 down");
			Config._Animation_Enable (gameObject, pressed);
		}
		if (gameObject.transform.name == "next_button") {
			Config.play_sound ("van (1)", 1);
			// iTween calls truck_ride_end on this object when the camera reaches x 67.17.
			// Releasing the button first makes OnMouseUp stop the tween before it gets there.
			iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", 67.17f, "speed", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "truck_ride_end", "oncompletetarget", gameObject));
			Config._Animation_Enable ("tyre1", true);
			Config._Animation_Enable ("tyre2", true);
		}

	}
	IEnumerator OnMouseUp () {
		if (gameObject.transform.name == "tool2") {
			Config._Animation_Enable (gameObject, false);
			Config.play_sound ("tracing_sound (1)", 0);
		}
		if (gameObject.transform.name == "tool3") {
			Config.play_sound ("paper_cutting (1)", 0);
			Config._Animation_Enable (gameObject, false);
		}
		if (gameObject.transform.name == "tool4") {
			pressed = false;
			Config.play_sound ("tracing_sound (1)", 0);
			Debug.Log ("tool4 up");
			Config._Animation_Enable ("tool4", false);
			// The animation is switched off first, and after a short pause the tool rotates back
			// to 0 over 0.5 s.
			yield return new WaitForSeconds (0.1f);
			Config.Rotate_To (gameObject, 0, 0.5f);
		}
		if (gameObject.transform.name == "next_button") {
			Config.play_sound ("van (1)", 0);
			iTween.Stop (GameObject.Find ("Main Camera"));
			Config._Animation_Enable ("tyre1", false);
			Config._Animation_Enable ("tyre2", false);
		}
	}

	/// <summary>
	/// Runs when the camera tween completes. It stops the camera and tyres, plays the finish
	/// effects and turns off this button's renderer, button and collider so it cannot be pressed
	/// again. It then slides "next" to local x 70.
	/// </summary>
	void truck_ride_end(){
		Config._Animation_Enable ("kite_m", true);
		iTween.Stop (GameObject.Find ("Main Camera"));
		Config._Animation_Enable ("tyre1", false);
		Config._Animation_Enable ("tyre2", false);
		Config._Particle_Mode ("stars_particle", 1);
		Config.play_sound ("yee (1)", 1);
		Config._Button_Enable (gameObject, false);
		Config._Sprite_Renderer_Enable (gameObject, false);
		Config._Box_Collider_Enable (gameObject, false);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 70f, "time", 1f, "islocal", true));
	}

}
