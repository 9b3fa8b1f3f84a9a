/*
 * Turns the object into a tk2d button whose release loads a scene chosen by Scene_Number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using torvatro;

public class Next_Button_config : MonoBehaviour {
	public int Scene_Number;
	// Use this for initialization
	void Start () {
		gameObject.AddComponent<tk2dButton>();
		gameObject.GetComponent<tk2dButton>().targetObject = gameObject;
		gameObject.GetComponent<tk2dButton>().ActionUp = "Next_Button";
	}

	void Next_Button(){

		Debug.Log(Scene_Number+"scene");
		// Non-negative values are build indices, while -1 and -2 build a scene name from the kite
		// choice. For example, selection 3 with -1 loads "scene5.3", and values below -2 load
		// nothing.
		if (Scene_Number > -1) {
			SceneManager.LoadScene (Scene_Number);
		} else if (Scene_Number == -1) {

			SceneManager.LoadScene ("scene5." + GameManager.Instance.Kite_Selection);
		} else if (Scene_Number == -2) {
			SceneManager.LoadScene ("scene6." + GameManager.Instance.Kite_Selection);
		    
		}
	}


}
