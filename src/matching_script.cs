/*
 * Scores kite hits in a 2D trigger. A collider counts only if it is in check's hierarchy, and its
 * tag decides which side loses power. Each hit takes 0.25 off the fill of the power1 or power2
 * Image. When a bar reaches zero, that side's control script and line are destroyed, its kite
 * shakes, rises and shrinks away, DorbeVan.ShowUnityAd is called, and the lose or win box
 * animates.
 */
using UnityEngine;
using UnityEngine.UI;

public class matching_script : MonoBehaviour {

	public GameObject check,line_renderer1,line_renderer2;
	public GameObject Player,Enemy;
	public GameObject Enemy_Kite,Player_Kite;
	public GameObject particle1,particle2;





	void  OnTriggerEnter2D(Collider2D col) {

	// IsChildOf is also true for check itself, so check's own collider counts as well.
	if (check != null && col.gameObject.transform.IsChildOf(check.transform)) {
		
		if (col.gameObject.tag == "player") {
				torvatro.Config.play_sound("ow (1)",1);
				particle2.transform.position = gameObject.transform.position;
				torvatro.Config._Particle_Mode (particle2, 1);
			// The fill > 0 test stops an empty bar from taking further hits.
			if (GameObject.Find ("power1").GetComponent<Image> ().fillAmount > 0) {
				GameObject.Find ("power1").GetComponent<Image> ().fillAmount = GameObject.Find ("power1").GetComponent<Image> ().fillAmount - 0.25f;


				// Exact equality works because 0.25 steps are exact in float: starting from 1,
				// four hits give 0.75, 0.5, 0.25 and then 0.
				if (GameObject.Find ("power1").GetComponent<Image> ().fillAmount == 0) {
				
					Destroy (Player.GetComponent<PlayerController> ());
					Destroy(line_renderer1);
					iTween.ShakeRotation (Player_Kite, iTween.Hash ("x", 2f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
					iTween.MoveTo (Player_Kite, iTween.Hash ("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
					iTween.ScaleTo (Player_Kite, iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
					DorbeVan.ShowUnityAd ();
					
					torvatro.Config._Animation_Enable ("box_lose", true);
					torvatro.Config.play_sound("losing_sound (1)",1);
				}
			
			}

		}
	
		if (col.gameObject.tag == "enemy") {
			
			torvatro.Config.play_sound("clap (1)",1);
			torvatro.Config.play_sound ("nice (1)", 1);

			particle1.transform.position = gameObject.transform.position;
			torvatro.Config._Particle_Mode (particle1, 1);
		
		
				// The enemy's power2 bar counts down with the same four steps of 0.25.
				if (GameObject.Find ("power2").GetComponent<Image> ().fillAmount > 0) {
					Debug.Log (GameObject.Find ("power2").GetComponent<Image> ().fillAmount + "amount");
					GameObject.Find ("power2").GetComponent<Image> ().fillAmount = GameObject.Find ("power2").GetComponent<Image> ().fillAmount - 0.25f;
					if (GameObject.Find ("power2").GetComponent<Image> ().fillAmount == 0) {

						Debug.Log ("You Won " + col.gameObject.name);
					
						Destroy (Enemy.GetComponent<Enemies>());
						iTween.ShakeRotation (Enemy_Kite, iTween.Hash ("x", 2f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
						iTween.MoveTo (Enemy_Kite, iTween.Hash ("y", 5f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
						iTween.ScaleTo (Enemy_Kite, iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype",	iTween.EaseType.easeInOutBounce));
						Destroy(line_renderer2);
						DorbeVan.ShowUnityAd ();
					
						torvatro.Config._Animation_Enable ("box_win", true);
					}
				
				}


	
		}
		
		
	}

  }
}
