/*
 * Turns the object into a tk2d button that opens the URL held in sceneNumber when it is pressed.
 */
using UnityEngine;

using torvatro;

public class NextBack_Buttons2 : MonoBehaviour {

	public string sceneNumber = "https://play.google.com/store/search?q=alsanex&c=apps&hl=en";

	// Use this for initialization
	void Start () {

		// A tk2dButton is added only when none is present, so an existing one is reused, and it is
		// pointed at the main camera and this object on every start.
		if(!GetComponent<tk2dButton>())
		{
			gameObject.AddComponent<tk2dButton>();
		}


		GetComponent<tk2dButton>().viewCamera = Camera.main;
		GetComponent<tk2dButton>().targetObject = gameObject;
		GetComponent<tk2dButton>().ActionDown = "Press_Button";

		
	}


	public void Press_Button()
	{

		Application.OpenURL(sceneNumber);
    }

	void Next_Scene()
	{
	}
}
