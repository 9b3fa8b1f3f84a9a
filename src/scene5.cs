/*
 * Button handlers for a kite-building step, all acting on scene objects by name through
 * torvatro.Config. Paper swaps the first arrow and button for the second and activates the first
 * child of GameObject. Tracer, Cutter and Glue each hide their own arrow and button, move a tool
 * to its target with a bounce, and after one second raise the matching hand object's layer.
 * Sticks_On starts the kite and stick animations and shows an ad one second later.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class scene5 : MonoBehaviour {

	public GameObject tracer_pos;
	public GameObject cutter_pos;
	public GameObject glue_pos;
	void Start () {
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Paper(){
		Config._Sprite_Renderer_Enable ("arrow",false);
		Config._Sprite_Renderer_Enable ("arrow (1)",true);

		Config._Button_Enable ("Button1",false);
		Config._Button_Enable ("Button2",true);

		GameObject.Find ("GameObject").transform.GetChild (0).gameObject.SetActive (true);
		Config.play_sound ("button_coming (1)",1);
		Config._Particle_Mode ("Hit_03",1);
	}
	public void Tracer(){
		Config.play_sound ("button_coming (1)",1);
		Config._Sprite_Renderer_Enable ("arrow (1)",false);
		Config._Button_Enable ("Button2",false);
		Debug.Log ("inside tracer");
		Config._Move ("tool2",tracer_pos,1,"bounce");

		StartCoroutine (indication (1));
	}
	public void Cutter(){
		Config.play_sound ("button_coming (1)",1);
		Config._Sprite_Renderer_Enable ("arrow (2)",false);
		Config._Button_Enable ("Button3",false);

		Config._Move ("tool3",cutter_pos,1,"bounce");
		StartCoroutine (indication (2));
	}
	public void Glue(){
		Config.play_sound ("button_coming (1)",1);
		Config._Sprite_Renderer_Enable ("arrow (3)",false);
		Config._Button_Enable ("Button4",false);
		Config._Move ("tool4",glue_pos,1,"bounce");
		StartCoroutine (indication (3));
	}
	void dd(){
		Config._Animation_Enable ("tool2",true);
	}
	void uu(){
		Config._Animation_Enable ("tool2",false);
	}
	IEnumerator indication(int i){
		yield return new WaitForSeconds (1f);
		// The index builds the name, so indication(2) from Cutter raises hand2 to layer 111.
		Config._change_layer ("hand"+i, 111);
	}
	public void Sticks_On(){
		Config._change_layer ("arrow (4)", -11);
		Config._Animation_Enable ("kite_m",true);
		Config._Button_Enable ("Button5",false);
		Config._Particle_Mode ("pp",1);
		Config._Animation_Enable ("stick2",true);

		// Invoke finds the method by its name string, so renaming showunity stops the ad without a
		// compile error.
		Invoke ("showunity", 1f);
	}

	void showunity()
	{
		DorbeVan.ShowUnityAd ();
	}
}
