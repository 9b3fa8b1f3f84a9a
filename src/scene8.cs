/*
 * Result screen that, when a Kite_Parts object exists, copies the kite, emoji and tail sprites
 * from the decorated parts onto kite1, emoji1 and tail1, and loads the flag and background chosen
 * earlier. home removes Kite_Parts and bg (1) and loads build index 0; replay reloads the current
 * level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class scene8 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (GameObject.Find ("Kite_Parts")) {
			GameObject.Find ("kite1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("kite").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("emoji1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("emoji").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("tail1").GetComponent<SpriteRenderer>().sprite = GameObject.Find("tail").GetComponent<SpriteRenderer>().sprite;
			GameObject.Find ("opponent_flag").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("flags/"+GameManager.Instance.Country_Selected);
			// The same Bg_Selected number the picker showed from bgs is looked up here in
			// backgrounds.
			GameObject.Find ("bg").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("backgrounds/"+GameManager.Instance.Bg_Selected);
			Debug.Log ("backgrounds/"+GameManager.Instance.Bg_Selected + "bg is showing");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void home()
	{
		if(GameObject.Find("Kite_Parts"))
		{
			Destroy (GameObject.Find ("Kite_Parts"));
		}
		if (GameObject.Find ("bg (1)")) {
			Destroy (GameObject.Find ("bg (1)"));
		}
		Application.LoadLevel (0);
	}
	void replay()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
