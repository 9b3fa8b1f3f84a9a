/*
 * Sets the camera aspect and handles the handle3 action that starts the machine. That action plays
 * sounds, turns off the handle3 button, swaps layers and flips the handle sprite. It then enables
 * the Animators on machine's children and the BoxColliders on bamboo's children.
 */
using UnityEngine;
using dratatro_namespace;
using torvatro;
public class scene4 : MonoBehaviour {
	public GameObject machine;
	public GameObject bamboo;
	// Use this for initialization
	void Start () {

		Camera.main.aspect = 1.5f;
	}

	// Update is called once per frame
	void Update () {
	
	}



	void handle3()
	{
		Config.play_sound ("machinee (1)", 1);
		Config.play_sound ("button_coming (1)", 1);
		Config._Button_Enable ("handle3", false);
		Config._change_layer ("hand", -11);
		Config._change_layer ("hand2", 8);
		Config._change_layer ("yellow", 111);
		GameObject.Find ("handle3").GetComponent<SpriteRenderer> ().flipX = true;
		// Only direct children are checked, and children without the component are skipped in both
		// loops.
		for (int i = 0; i < machine.transform.childCount; i++) {

			if (machine.transform.GetChild (i).GetComponent<Animator> ()) {

				machine.transform.GetChild (i).GetComponent<Animator> ().enabled = true;
			}
		}

		for (int i = 0; i < bamboo.transform.childCount; i++) {

			if (bamboo.transform.GetChild (i).GetComponent<BoxCollider> ()) {

				bamboo.transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
			}
		}

	}

}
