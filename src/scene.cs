using UnityEngine;
using torvatro;
public class scene : MonoBehaviour {
	// Use this for initialization
	void Start (){
		
		// A fixed 3:2 aspect keeps the hand-placed positions in view on any screen.
		Camera.main.aspect = 1.5f;
		Config._Move ("kite_title", -2.84f, 1.94f, 1f,"bounce");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Rate_Us(){
		Application.OpenURL(string.Empty);
		
	}
	void More(){
		Application.OpenURL(string.Empty);

	}
}
