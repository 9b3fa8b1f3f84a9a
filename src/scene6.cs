/*
 * Kite decoration screen with four option panels, Colors, Emojis, Tails and Threads; object_in
 * names the one currently shown. A panel switch sends each child of the shown panel back to its
 * _back_pos object and stops any running iTween. It then tweens the new panel's children onto the
 * numbered pos slots over one second and records that panel. The _Change handlers, called from UI
 * buttons with an option number, place Glow on the clicked button, shake the kite, play a sound
 * and swap a sprite loaded from Resources.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class scene6 : MonoBehaviour {

	public bool colors_in;
	public string object_in;
	public GameObject Glow;
	public GameObject New_Hit;
	public GameObject Kite;
	public bool flag1;
	public bool flag2;
	public bool flag3;
	public bool flag4;
	void Start () {
		Camera.main.aspect = 1.5f;
		// Colors starts as the shown panel, so the first switch sends the Colors children back.
		object_in = "Colors";
		StartCoroutine (Gud());
	}
	/// <summary>
	/// Each run waits 5 seconds, plays the Gud particle and starts a fresh copy of itself, so it
	/// repeats every 5 seconds while this component runs.
	/// </summary>
	IEnumerator Gud(){
		yield return new WaitForSeconds(5);
		torvatro.Config._Particle_Mode ("Gud",1);
		StartCoroutine (Gud());
	}
	// Update is called once per frame
	void Update () {
	}
	public void Kite_Colors(){
		torvatro.Config.play_sound ("air (1)",1);
		for(int i=0;i<GameObject.Find(object_in).transform.childCount;i++){
			// Child i is snapped straight to the return point, with no tween, before the new panel
			// moves in.
			GameObject.Find (object_in).transform.GetChild (i).transform.position = GameObject.Find (object_in + "_back_pos").transform.position;
			if (GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ()) {
				// Removing the iTween component ends a tween still in progress, which would
				// otherwise keep moving the child away from the return point.
				Destroy(GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ());
			}
		}
		for(int i=0;i<GameObject.Find("Colors").transform.childCount;i++){
			int j = i+1;
			// Slots are numbered from 1: child 0 goes to pos1 and child 2 to pos3, so the scene
			// needs a pos object for each child of the panel.
			iTween.MoveTo(GameObject.Find("Colors").transform.GetChild(i).gameObject, iTween.Hash("position",GameObject.Find("pos"+j).transform.position,"time",1f));
		}
		// Stored last so the next switch clears this panel; choosing the shown panel again sends
		// its children back and tweens them out again.
		object_in = "Colors";
	}
	public void Kite_Emojies(){
		torvatro.Config.play_sound ("air (1)",1);

		for(int i=0;i<GameObject.Find(object_in).transform.childCount;i++){
			GameObject.Find (object_in).transform.GetChild (i).transform.position = GameObject.Find (object_in + "_back_pos").transform.position;
			if (GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ()) {
				Destroy(GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ());
			}
		}

		for(int i=0;i<GameObject.Find("Emojis").transform.childCount;i++){
			int j = i+1;
			iTween.MoveTo(GameObject.Find("Emojis").transform.GetChild(i).gameObject, iTween.Hash("position",GameObject.Find("pos"+j).transform.position,"time",1f));

		}
		object_in = "Emojis";
	}
	public void Kite_Tail(){
		torvatro.Config.play_sound ("air (1)",1);

		for(int i=0;i<GameObject.Find(object_in).transform.childCount;i++){
			GameObject.Find (object_in).transform.GetChild (i).transform.position = GameObject.Find (object_in + "_back_pos").transform.position;
			if (GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ()) {
				Destroy(GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ());
			}
		}

		for(int i=0;i<GameObject.Find("Tails").transform.childCount;i++){
			int j = i+1;
			iTween.MoveTo(GameObject.Find("Tails").transform.GetChild(i).gameObject, iTween.Hash("position",GameObject.Find("pos"+j).transform.position,"time",1f));

		}
		object_in = "Tails";
	}
	public void Kite_Threads(){
		torvatro.Config.play_sound ("air (1)",1);

		for(int i=0;i<GameObject.Find(object_in).transform.childCount;i++){
			GameObject.Find (object_in).transform.GetChild (i).transform.position = GameObject.Find (object_in + "_back_pos").transform.position;
			if (GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ()) {
				Destroy(GameObject.Find (object_in).transform.GetChild (i).gameObject.GetComponent<iTween> ());
			}
		}

		for(int i=0;i<GameObject.Find("Threads").transform.childCount;i++){
			int j = i+1;
			iTween.MoveTo(GameObject.Find("Threads").transform.GetChild(i).gameObject, iTween.Hash("position",GameObject.Find("pos"+j).transform.position,"time",1f));

		}
		object_in = "Threads";
	}
	public void Kite_Color_Change(int i){
		iTween.ShakeRotation(Kite,iTween.Hash("x",1f,"y",1f,"z",5f,"time",0.3f));

		// Relies on the clicked UI button being the EventSystem's current selection, so these
		// handlers are meant to be called from button clicks.
		Glow.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
		torvatro.Config.play_sound ("button (1)",1);
		torvatro.Config._Particle_Mode (Glow,1);
		// A colour change hides the first two children of Sticks.
		GameObject.Find ("Sticks").transform.GetChild (0).gameObject.SetActive (false);
		GameObject.Find ("Sticks").transform.GetChild (1).gameObject.SetActive (false);
		// The folder follows Kite_Selection: with its starting value 6 and i = 3 the path is
		// kite6/3.
		GameObject.Find ("kite").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("kite"+GameManager.Instance.Kite_Selection+"/" + i);
	}
	public void Kite_Emoji_Change(int i){
		Glow.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
		torvatro.Config._Particle_Mode (Glow,1);
		iTween.ShakeRotation(Kite,iTween.Hash("x",1f,"y",1f,"z",5f,"time",0.3f));
		torvatro.Config.play_sound ("button (1)",1);
		GameObject.Find ("emoji").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("emojis/"+i);
	}
	public void Kite_Tail_Change(int i){
		Glow.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
		iTween.ShakeRotation(Kite,iTween.Hash("x",1f,"y",1f,"z",5f,"time",0.3f));
		torvatro.Config.play_sound ("button (1)",1);
		torvatro.Config._Particle_Mode (Glow,1);
		GameObject.Find ("tail").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("tails/"+i);
	}
	public void Kite_Thread_Change(int i){
		Glow.transform.position = EventSystem.current.currentSelectedGameObject.transform.position;
		iTween.ShakeRotation(Kite,iTween.Hash("x",1f,"y",1f,"z",5f,"time",0.3f));
		torvatro.Config.play_sound ("button (1)",1);
		torvatro.Config._Particle_Mode (Glow,1);
		// Same threads folder the country picker shows its thread choices from.
		GameObject.Find ("thread").GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("threads/"+i);
	}
}
