/*
 * Coroutines p1 to p6 each play a sound and a named particle effect, wait, then add a Rigidbody to
 * the object of the same name so physics takes it over; Cutter_End_Cutting plays hit feedback,
 * stops the tool3 animation, bounces tool3 to a new position and reveals the next arrow and
 * button.
 */
using UnityEngine;
using System.Collections;
using torvatro;


public class tool3_events : MonoBehaviour {//This script is using in Tool3

	IEnumerator p2(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect2", 1);
		yield return new WaitForSeconds(0.5f);
		// GameObject.Find returns null when no active object is named p2, so AddComponent would
		// then throw.
		GameObject.Find("p2").AddComponent<Rigidbody>();

	}
	IEnumerator p4(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect4", 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("p4").AddComponent<Rigidbody>();
		
	}
	IEnumerator p1(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect1", 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("p1").AddComponent<Rigidbody>();
		
	}
	IEnumerator p3(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect3", 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("p3").AddComponent<Rigidbody>();
		
	}
	IEnumerator p5(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect5", 1);
		// p5 and p6 wait 0.7 seconds instead of 0.5 before their Rigidbody is added.
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("p5").AddComponent<Rigidbody>();
		
	}
	IEnumerator p6(){
		Config.play_sound ("air (1)", 1);
		Config._Particle_Mode ("snake_effect6", 1);
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("p6").AddComponent<Rigidbody>();
		
	}
	
	void Cutter_End_Cutting(){

		Config.play_sound ("button_coming (1)", 1);
		Config._Particle_Mode ("Hit_03", 1);

		Debug.Log ("end cutting");
		Config._Animation_Enable ("tool3", false);
		Config._Move ("tool3",-7.16f, -0.49f , 1 , "bounce");
		
		//bubble arrow function
		Config._Sprite_Renderer_Enable ("arrow (3)", true);
		// Button4 becomes usable only once cutting ends, with arrow (3) shown beside it.
		Config._Button_Enable ("Button4", true);


	}



} //class End
