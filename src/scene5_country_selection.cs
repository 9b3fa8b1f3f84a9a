/*
 * Three independent pickers, flag 1 to 6, background 1 to 5 and thread 1 to 5, each stepped by a
 * next and a back button. Every step stores the new number in GameManager, which later scenes
 * read. It also loads the matching sprites from Resources by that number and restarts the picker's
 * Animator. Start resets all three to 1 and moves any Kite_Parts object to (10,10,0).
 */
using UnityEngine;
using torvatro;
using UnityEngine.UI;

public class scene5_country_selection : MonoBehaviour {

	public GameObject Flag_Anime;
	public GameObject Bg_Anime;
	public GameObject Thread_Anime;
	public int Flag_Number;
	public int Bg_Number;
	public int Thread_Number;
	void Start () {
		if (GameObject.Find ("Kite_Parts")) {
			GameObject.Find ("Kite_Parts").transform.position = new Vector3 (10,10,0);
		}
		Camera.main.aspect = 1.5f;
		// Counters and the stored choices restart at 1 on each load, so both count from the same base.
		Flag_Number = GameManager.Instance.Country_Selected = 1;
		Bg_Number = GameManager.Instance.Bg_Selected = 1;
		Thread_Number= GameManager.Instance.Lengths_Selected = 1;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (GameManager.Instance.Country_Selected + "flag");
	}
	public void next_country(){
		// Upper bound 6: from 5 the step goes to 6 and loads flags/6 and country_title/6; at 6 the
		// press does nothing, sound included.
		if (Flag_Number < 6) {
			Config.play_sound ("clearmusic (1)",1);

			Config._Particle_Mode ("glow",1);
			Flag_Number++;
			GameManager.Instance.Country_Selected = Flag_Number;

			GameObject.Find ("flag_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("flags/" + Flag_Number);
			GameObject.Find ("country_title").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("country_title/" + Flag_Number);
			// Rebind returns the Animator to its initial state, so enabling it replays the
			// animation on every step rather than only the first.
			Flag_Anime.GetComponent<Animator> ().Rebind ();
			Flag_Anime.GetComponent<Animator> ().enabled = true;
		}
	}
	public void back_country(){
		// Lower bound 1 mirrors the cap above; since Start resets to 1, back does nothing until
		// next has been pressed.
		if(Flag_Number>1){
			Config.play_sound ("clearmusic (1)",1);

			Config._Particle_Mode ("glow1",1);
			Flag_Number--;
			GameManager.Instance.Country_Selected = Flag_Number;
			GameObject.Find ("country_title").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("country_title/" + Flag_Number);
			GameObject.Find ("flag_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("flags/" + Flag_Number);
			Flag_Anime.GetComponent<Animator> ().Rebind ();
			Flag_Anime.GetComponent<Animator> ().enabled = true;

		
		}
	}
	public void Next_Bg(){
		// Backgrounds stop at 5, one fewer than flags; scene8 looks the stored number up in the
		// backgrounds folder, not bgs.
		if (Bg_Number < 5) {
			Config._Particle_Mode ("glow",1);
			Config.play_sound ("button_coming (1)",1);

			Bg_Number++;
			GameManager.Instance.Bg_Selected = Bg_Number;
			Debug.Log (GameManager.Instance.Bg_Selected + "bg");
			GameObject.Find ("bg_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("bgs/" + Bg_Number);
			Bg_Anime.GetComponent<Animator> ().Rebind ();
			Bg_Anime.GetComponent<Animator> ().enabled = true;

		}
	}
	public void Back_Bg(){
	if (Bg_Number > 1) {
			Config._Particle_Mode ("glow1",1);
			Config.play_sound ("button_coming (1)",1);

			Bg_Number--;
			GameManager.Instance.Bg_Selected = Bg_Number;
			Debug.Log (GameManager.Instance.Bg_Selected + "bg is selected");
			GameObject.Find ("bg_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("bgs/" + Bg_Number);
			Bg_Anime.GetComponent<Animator> ().Rebind ();
			Bg_Anime.GetComponent<Animator> ().enabled = true;

		}
	}
	public void Next_Thread(){
		if (Thread_Number < 5) {
			Config._Particle_Mode ("glow",1);
			Config.play_sound ("button_coming (1)",1);

			Thread_Number++;
			GameManager.Instance.Lengths_Selected = Thread_Number;
			Debug.Log (GameManager.Instance.Lengths_Selected + "thread");

			// The label and thread images are numbered alike, so thread_power/n and threads/n must
			// both exist for n from 1 to 5.
			GameObject.Find ("text_thread").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("thread_power/" + Thread_Number);

			GameObject.Find ("thread_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("threads/" + Thread_Number);
			Thread_Anime.GetComponent<Animator> ().Rebind ();
			Thread_Anime.GetComponent<Animator> ().enabled = true;

		}
	}
	public void Back_Thread(){
		if (Thread_Number > 1) {
			Config._Particle_Mode ("glow1",1);
			Config.play_sound ("button_coming (1)",1);

			Thread_Number--;
			// This log runs before the store, so stepping from 3 to 2 prints 3thread.
			Debug.Log(GameManager.Instance.Lengths_Selected + "thread");
			GameManager.Instance.Lengths_Selected = Thread_Number;
			GameObject.Find ("thread_ui").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("threads/" + Thread_Number);

			GameObject.Find ("text_thread").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("thread_power/" + Thread_Number);
			Thread_Anime.GetComponent<Animator> ().Rebind ();
			Thread_Anime.GetComponent<Animator> ().enabled = true;
		}
	}

}
