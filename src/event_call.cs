/*
 * Holds handlers for points in a scene. They show the home and replay buttons, bring in the rate
 * and more buttons, celebrate a finished stick, set a chosen background, and wrap up the tracing
 * and gluing steps. Each one acts through Config on objects found by name, and they share no
 * state.
 */
using UnityEngine;

using torvatro;
public class event_call : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void lose()
	{


		Debug.Log ("try again");
		Config._Sprite_Renderer_Enable ("home", true);
		Config._Button_Enable ("home", true);
		Config._Sprite_Renderer_Enable ("replay", true);
		Config._Button_Enable ("replay", true);

	}
	/// <summary>
	/// Like lose, but it adds particles and a sound, and both leave home and replay visible and
	/// clickable.
	/// </summary>
	void status()
	{
		Config._Particle_Mode ("toolparticles", 1);
		Config.play_sound ("yee (1)", 1);
		Config._Sprite_Renderer_Enable ("replay", true);
		Config._Button_Enable ("replay", true);
		Config._Sprite_Renderer_Enable ("home", true);
		Config._Button_Enable ("home", true);

	}


	/// <summary>
	/// Stops this object's own animation before adding JallyEffect, then bounces rate and more into
	/// place over 1 s.
	/// </summary>
	void play()
	{
		Config._Animation_Enable (gameObject, false);
		gameObject.AddComponent<JallyEffect> ();
		Config.play_sound ("button_coming (1)", 1);
		Config._Particle_Mode ("new_hit", 1);
		Config. _Move ("rate", 1.68f, -2.63f, 1f,"bounce");
		Config. _Move ("more",-1.46f,-2.63f ,1f,"bounce");

	}
	void Stick()
	{
		Config.play_sound ("yee (1)", 1);
		Config.play_sound ("nice (1)", 1);
		Config._Particle_Mode ("Gud", 1);
		Config.next_button_pos ();
		Config.play_sound ("button_coming (1)", 1);
		Config._Particle_Mode ("Hit_03", 1);

	}
	void bg_select()
	{

		// Copies the sprite of this object's UI Image onto the SpriteRenderer of bg_placed, so
		// this object must carry a UI Image.
		GameObject.Find ("bg_placed").GetComponent<SpriteRenderer> ().sprite = gameObject.GetComponent<UnityEngine.UI.Image>().sprite;
	}
	/// <summary>
	/// tracer_complete and glue_complete mirror each other: each stops the tracing sound, moves
	/// this tool aside with a bounce, reveals the next arrow and enables the next button.
	/// </summary>
	void tracer_complete()
	{
		Config.play_sound ("button_coming (1)", 1);
		Config.play_sound ("tracing_sound (1)", 0);
		Config._Particle_Mode ("Hit_03", 1);
		Debug.Log ("tracer done");
		Config._Animation_Enable (gameObject, false);
		Config._Move (gameObject, -6.73f, 0.96f, 1, "bounce");
		Config._Sprite_Renderer_Enable("arrow (2)", true);
		Config._Button_Enable("Button3", true);
    }
	void glue_complete()
	{
		Config.play_sound ("tracing_sound (1)", 0);
		Config.play_sound ("button_coming (1)", 1);
		Config._Particle_Mode ("Hit_03", 1);
		Debug.Log ("glue done");
		Config._Animation_Enable (gameObject, false);
		Config._Move (gameObject, -5.96f, -0.168f, 1, "bounce");
		Config._Sprite_Renderer_Enable("arrow (4)", true);
		Config._Button_Enable("Button5", true);
    }


}
