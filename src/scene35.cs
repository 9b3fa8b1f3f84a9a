/*
 * Drives the truck in over 3 s at start, then waits the same 3 s. After that it stops the tyre
 * animations and the van sound, plays the brake sound, and enables the front collider and the hand
 * layer.
 */
using UnityEngine;
using System.Collections;
using dratatro_namespace;
using torvatro;
public class scene35 : MonoBehaviour {


	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;
		Config._Move ("truck", 4.58f, -0.43f, 3f);

		yield return new WaitForSeconds (3f);
		Config._Animation_Enable ("tyre1", false);
		Config._Animation_Enable ("tyre2", false);
		Config._Box_Collider_Enable ("front", true);
		Config._change_layer ("hand", 111);
		Config.play_sound ("van (1)", 0);
		Config.play_sound ("brake (1)", 1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
