/*
 * Prints a log line whenever a Bird-, Pig- or Brick-tagged object enters this trigger.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col)
	{
	     // Objects with any other tag are ignored.
	     if(col.gameObject.tag == "Bird" || col.gameObject.tag == "Pig" || col.gameObject.tag == "Brick")
		 {
			print ("Collision occured " );
		}
	     
	}
	
}
