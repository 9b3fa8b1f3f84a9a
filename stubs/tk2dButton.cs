// Stand-in for 2D Toolkit's button: a press on its object sends ActionDown, and a release sends
// ActionUp, to targetObject. The engine stand-in delivers presses only while it is enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
	public Camera viewCamera;
	public GameObject targetObject;
	public string ActionDown;
	public string ActionUp;

	void OnMouseDown () {
		Notify (ActionDown);
	}

	void OnMouseUp () {
		Notify (ActionUp);
	}

	void Notify (string message) {
		if (targetObject && !string.IsNullOrEmpty (message)) {
			targetObject.SendMessage (message);
		}
	}
}
