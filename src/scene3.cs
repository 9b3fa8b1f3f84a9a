using UnityEngine;
using dratatro_namespace;
using torvatro;
/// <summary>
/// Holds a reference for the scene only; it has no behaviour.
/// </summary>
public class scene3 : MonoBehaviour {
	public GameObject down_sprite;
	// Use this for initialization
	void Start () {
		


	}

	// Update is called once per frame
	void Update () {
	
	}
}
