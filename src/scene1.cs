/*
 * Moves a Rigidbody with the keyboard axes inside a rectangle and draws a line from a fixed start
 * to the object. The movement runs in FixedUpdate, and Boundary's zMin and zMax bound the y axis.
 */
using UnityEngine;

[System.Serializable]
public class Boundary1
{
	public float xMin, xMax, zMin, zMax;
}

public class scene1 : MonoBehaviour {
	
	public float speed = 10;
	public float tilt;
	public Boundary boundary;

	public GameObject shot;
	public Transform shotSpawn;
	public float fireRate;
	public float nextFire;
	public Rigidbody rigidbody;
	
	public LineRenderer line1;
	public Transform line_position;
	
	void Start () {

	
		line1.SetPosition (0, new Vector3 (line_position.position.x, line_position.position.y, 0));

	}
	void Update()
	{






	}
	void FixedUpdate()
	{





		float moveHorizontal = Input.GetAxis ("Horizontal");
		float moveVertical = Input.GetAxis ("Vertical");
		
		Vector3 movement = new Vector3 (moveHorizontal, moveVertical, 0.0f);
		// Velocity is replaced, not added to. For example, a full right axis with speed 10 gives
		// (10, 0, 0), and zero input stops the body.
		rigidbody.velocity = movement * speed;
		line1.SetPosition (1, new Vector3 (transform.position.x,transform.position.y,0));
		


		
		// The position is clamped after the velocity is set, so the object is put back inside the
		// rectangle even when the velocity carries it past an edge.
		rigidbody.transform.position = new Vector3 
			(
				Mathf.Clamp(rigidbody.transform.position.x, boundary.xMin, boundary.xMax), 
				Mathf.Clamp(rigidbody.transform.position.y,boundary.zMin, boundary.zMax), 
				0.0f
			);
		
	}
}
