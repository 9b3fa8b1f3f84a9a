/*
 * Each frame, turns this object toward target and moves it forward at 3 units a second. It also
 * draws a line from line_position, fixed in Start, to the object's current x and y.
 */
using UnityEngine;

public class Enemies : MonoBehaviour {
		
	public Transform myTransform;
	public Transform target;
	public LineRenderer line1;
	public Transform line_position;
	int moveSpeed = 3;
	
	int rotationSpeed = 3;

	// Use this for initialization
	void Awake()
	{
		myTransform = transform;
	}
	void Start () {
		line1.SetPosition(0, new Vector3(line_position.position.x, line_position.position.y,0f));
	}
	
	// Update is called once per frame
	void Update () {

		line1.SetPosition(1, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 0f));
		// Each frame closes rotationSpeed × deltaTime of the remaining turn, about 5% at 60 fps.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed*Time.deltaTime);
		
		myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

	}
}
