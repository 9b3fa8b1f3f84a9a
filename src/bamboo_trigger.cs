/*
 * Runs a cutting sequence each time a bamboo-tagged collider enters the bamboo_collider trigger,
 * and each cut reveals one more stick child. During a cut, Bamboo_Collider turns off the colliders
 * of the bamboo children so no second piece can start, then turns them back on at the end. After
 * the fourth cut the counter resets and the scene's finish effects play.
 */
using UnityEngine;
using System.Collections;
using torvatro;
public class bamboo_trigger : MonoBehaviour {

	public GameObject bamboo;
	public GameObject stick;
	public int counter;
	/// <summary>
	/// Because this returns IEnumerator, Unity runs it as a coroutine, which lets the 1 s and 3 s
	/// waits sit inside the sequence.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col){

		if (gameObject.transform.name == "bamboo_collider" && col.gameObject.tag == "bamboo") {
			Destroy (col.gameObject);
			Config._Box_Collider_Enable (col.gameObject, false);
			Config._change_layer ("hand2", -11);
			col.gameObject.transform.position = GameObject.Find ("bamboo_pos").transform.position;
			Config._Sprite_Renderer_Enable (col.gameObject, false);
			Config._Sprite_Renderer_Enable ("bamboo_pos", true);
			Config._Animation_Enable ("bamboo_pos", true);
			Config.play_sound ("cutting (1)", 1);

			Config._Particle_Mode ("bamboo_particle", 1);
			Bamboo_Collider (false);

			yield return new WaitForSeconds (1f);
			Config._Animation_Enable ("stick", true);

			yield return new WaitForSeconds (3f);
			// counter chooses which stick child to reveal, so stick needs at least four children,
			// indices 0 to 3.
			Config._Sprite_Renderer_Enable (stick.transform.GetChild(counter).gameObject, true);
			// Rebind resets the animator to its default state before it is disabled, so the next
			// cut starts its animation from the beginning.
			GameObject.Find ("bamboo_pos").GetComponent<Animator> ().Rebind ();
			Config._Animation_Enable ("bamboo_pos", false);
			Config.play_sound ("cutting (1)", 0);
			Config._Particle_Mode ("bamboo_particle", 0);
			GameObject.Find ("stick").GetComponent<Animator> ().Rebind ();
			Config._Animation_Enable ("stick", false);
			Bamboo_Collider (true);
			Config._change_layer ("hand2", 111);

			counter++;
			// Over four cuts counter goes 1, 2, 3, 4. At 4 it returns to 0 and the finish effects
			// run.
			if (counter > 3) {
				counter = 0;
				Config._change_layer ("hand2", -11);
				Config.next_button_pos ();
				Config.play_sound ("yee (1)", 1);
				Config.play_sound ("machinee (1)", 0);
				Config.play_sound ("nice (1)", 1);
				Config._Animation_Enable ("kite_m", true);
			}
		}


	}

	/// <summary>
	/// Only direct children are touched, and children without a BoxCollider are skipped.
	/// </summary>
	void Bamboo_Collider(bool flag){
		for (int i = 0; i < bamboo.transform.childCount; i++) {

			if (bamboo.transform.GetChild (i).GetComponent<BoxCollider> ()) {

				bamboo.transform.GetChild (i).GetComponent<BoxCollider> ().enabled = flag;
			}
		}


	}
}
