using UnityEngine;
using System.Collections;
using torvatro;

public class truck_collider : MonoBehaviour {//This script is using in truck.
	public int counter;//making of Counter
	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, so it can wait before
	/// loading.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col){
		if(gameObject.transform.name == "front" && col.gameObject.transform.tag == "truck_bamboo"){
			counter++;//Counter value
			Config._Particle_Mode("hit",1);//Render Particle
			Config.play_sound("button_coming (1)",1);//playing a sound
			Config._change_layer("hand",-11);//Change layer of game object
			Destroy(col.gameObject.GetComponent<Drag>());//remove attached script from game object
			// Without the collider the same bamboo can't enter again and be counted twice.
			Destroy(col.gameObject.GetComponent<BoxCollider>());//remove attached BoxCollider from game object
			Config._Sprite_Renderer_Enable(col.gameObject,false);//Disable sprite renderer of game object
			Config._Sprite_Renderer_Enable(col.gameObject.name+"_pos",true);//Enable sprite renderer of the matching _pos game object

			// True on the fourth bamboo when counting starts from 0.
			if(counter >3)
			{
				counter = 0;//Resetting counter
				Config._Animation_Enable("black" , true);//Enable animation of game object
				yield return new WaitForSeconds(0.7f);
				Application.LoadLevel("scene3.6");//Load new scene		
		
			}
		}
	}
}
