/*
 * Keeps the camera at its start-time offset from the player, reapplied each frame in LateUpdate.
 */
using UnityEngine;

public class CompleteCameraController : MonoBehaviour 
{
	public GameObject player;		
	private Vector3 offset;			

	void Start ()
	{
		offset = transform.position - player.transform.position;
	}

	void LateUpdate ()
	{
		transform.position = player.transform.position + offset;
	}
}
