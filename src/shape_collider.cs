using UnityEngine;

public class shape_collider : MonoBehaviour {//This script is using in shape_collider box collider

	void OnTriggerEnter(Collider col){
		// Shared by trace_col and glue_col; the object's own name picks which dot tag it reveals.
		if(gameObject.transform.name == "trace_col"){
			if(col.gameObject.tag == "dot"){
				// Disabling the collider stops a revealed dot from triggering again.
				col.gameObject.GetComponent<BoxCollider>().enabled = false;//dot box collider
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;//dot sprite renderer
			}
		}else if(gameObject.transform.name == "glue_col"){
			if(col.gameObject.tag == "glue_dot"){
				col.gameObject.GetComponent<BoxCollider>().enabled = false;//glue_dot box collider
				col.gameObject.GetComponent<SpriteRenderer>().enabled = true;//glue_dot sprite renderer
			}

		}

	}




}
