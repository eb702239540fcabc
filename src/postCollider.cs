/*
 * Plays the "Post" object's sound when a Ball-tagged collider enters this trigger.
 */
using UnityEngine;

public class postCollider : MonoBehaviour {
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Ball")
		{
			GameObject.Find("Post").audio.Play();
		}
	}
}
