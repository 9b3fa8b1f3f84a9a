/*
 * Lets the player drag the object with the mouse inside a rectangle, while a line runs from a
 * fixed point to a moving anchor. Boundary holds the limits, and its zMin and zMax are applied to
 * the y axis.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Boundary
{
	public float xMin, xMax, zMin, zMax;
}

public class PlayerController : MonoBehaviour {
	
	public float speed = 10;
	public float tilt = 75;
	public Boundary boundary;
	
	public GameObject shot;
	public Transform shotSpawn;
	public float fireRate;
	public float nextFire;
	public Rigidbody rigidbody;
	float moveHorizontal = 0.2f;
	float moveVertical = 0.2f;

	public LineRenderer line1;
	public Transform line_position;

	public GameObject[] Rects;
	
	Vector3 screenPoint;
	Vector3 offset;
	public GameObject Player_object;
	public GameObject Line_Pos_Object;

	public  bool door_increase ,door_decrease;
	// Use this for initialization
	void Start () {

		// The line's start is set once from line_position with z flattened to 0, and only its end
		// is updated afterwards.
		line1.SetPosition (0, new Vector3 (line_position.position.x,line_position.position.y,0));
		line1.SetPosition (1,Line_Pos_Object.transform.position); 
		

	}
	



	private bool follow;
	void OnMouseDown() {
		follow = true;
	}
	



	/// <summary>
	/// follow is cleared by a left-button release anywhere on screen, not only over this object, so
	/// a drag ends wherever the button is let go.
	/// </summary>
	void Update () {
		if (Input.GetMouseButtonUp(0))
		{
			follow = false;
		}
		if (follow) 
		{
			Vector3 curScreenPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The end point is read before this frame's move, so it follows the anchor as it was
			// before the move.
			line1.SetPosition(1, Line_Pos_Object.transform.position);
			curScreenPosition.z = 0;
			transform.position = curScreenPosition;

			// Clamping after the move keeps the object inside the rectangle. For example, with
			// xMax 3, a pointer at x 5 leaves the object at x 3.
			rigidbody.transform.position = new Vector3 
				(
					Mathf.Clamp(rigidbody.transform.position.x, boundary.xMin, boundary.xMax), 
					Mathf.Clamp(rigidbody.transform.position.y,boundary.zMin, boundary.zMax), 
					0.0f
		);
	
		}
	}
}
