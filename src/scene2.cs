/*
 * Runs the kite selection screen. The panel slides sideways in 450-unit steps between local x -981
 * and 2169, and the arrow buttons are off during each slide until a coroutine turns them back on
 * 0.5 s later. Picking a kite stores its index in GameManager and loads build scene 2 after 1.5 s.
 */
using UnityEngine;
using dratatro_namespace;
using System.Collections;
using torvatro;
using UnityEngine.UI;

public class scene2 : MonoBehaviour {

	public GameObject selection_panel;
	public GameObject Left_Button,Right_Button;

	// Use this for initialization
	void Start () {


		Camera.main.aspect = 1.5f;
		// The panel starts at the left limit, so the first Left press takes the else branch.
		Config._Move (selection_panel,-981f,-11f,1f);
		StartCoroutine(Button_Active(true));
	}

	// Update is called once per frame
	void Update () {
	
	}



	public void Left_Selection()
	{
		Config.play_sound ("air (1)", 1);
		Button_Deactive (false);
		Config._Particle_Mode ("glow", 1);
		// From -981, the right limit of 2169 is seven steps of 450 away, which gives eight panel
		// positions.
		if (selection_panel.transform.localPosition.x > -981f) {
			float x_pos = selection_panel.transform.localPosition.x - 450f; 
			Config._Move (selection_panel,x_pos,-11,0.5f);
			StartCoroutine(Button_Active(true));

		} else {
			// At a limit there is no slide and no coroutine, so only the opposite arrow comes back
			// on and the pressed arrow stays off.
			Config._Button_Enable ("left_button", false);
			Config._Button_Enable ("right_button", true);
		}
	}
	public void Right_Selection()
	{
		Config.play_sound ("air (1)", 1);
		Button_Deactive (false);
		Config._Particle_Mode ("glow (1)", 1);
		if (selection_panel.transform.localPosition.x < 2169f) {
			float x_pos = selection_panel.transform.localPosition.x + 450f; 
			Config._Move (selection_panel,x_pos,-11,0.5f);
			StartCoroutine(Button_Active(true));
		} else {
			Config._Button_Enable ("right_button", false);
			Config._Button_Enable ("left_button", true);
		}
	}
	void Button_Deactive(bool flag)
	{
		Config._Button_Enable (Left_Button, flag);
		Config._Button_Enable (Right_Button, flag);

	}
	IEnumerator Button_Active(bool flag)
	{
		yield return new WaitForSeconds (0.5f);
		Debug.Log (flag);
		Config._Button_Enable (Left_Button, flag);
		Config._Button_Enable (Right_Button, flag);
	}

	public void Kite_Selection(int i)
	{
		Config._Animation_Enable ("kite_m", true);
		Config.play_sound ("click (1)", 1);
		GameManager.Instance.Kite_Selection = i;
		// The 1.5 s delay lets the kite_m animation play before the level loads.
		Invoke ("kite_m", 1.5f);
	}
	void kite_m()
	{
		Application.LoadLevel (2);
	}


	void back(){

		if(GameObject.Find ("bg (1)")){
			Destroy(GameObject.Find ("bg (1)"));
		}
	}
}
