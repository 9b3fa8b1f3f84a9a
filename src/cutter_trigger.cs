/*
 * Counts the bamboo-tagged pieces the saw touches, tipping each one over and starting its child
 * particles, and finishes the scene on the sixteenth. Each piece's collider is disabled on the
 * hit, so a piece is counted only once.
 */
using UnityEngine;
using System.Collections;
using torvatro;
public class cutter_trigger : MonoBehaviour {


	public int counter;
	IEnumerator OnTriggerEnter(Collider col){

		if (gameObject.transform.name == "saw" && col.gameObject.tag == "bamboo") {

			
			Config._change_layer ("dootted", -11);
			GameObject.Find ("ss").transform.GetChild (0).gameObject.SetActive (false);
			counter++;
			Config._Box_Collider_Enable (col.gameObject, false);
			Config._Particle_Mode (col.gameObject.transform.GetChild (0).gameObject, 1);
			Config.Rotate_To (col.gameObject, -125, 3);
			// counter has already been raised before this 1 s wait and is checked after it. For
			// example, the 16th hit makes it 16, which is above 15, so it resets to 0 and the
			// finish runs.
			yield return new WaitForSeconds (1f);

			Config._change_layer (col.gameObject, 6);
			if(counter>15)
			{
				counter = 0;
				Debug.Log ("scene is done");
				Config.next_button_pos ();

				Config.play_sound ("nice (1)", 1);
				Config.play_sound ("yee (1)", 1);
				Config._Particle_Mode ("Gud", 1);
				Config._Box_Collider_Enable ("mouse_down_sprite", false);
				Config._Animation_Enable ("kite_m", true);
			}
		}
	}



}
