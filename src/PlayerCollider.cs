/*
 * On trigger contact with a Visitor or Home object during a slide, sets that object's blockedFor
 * to 1.5 and plays StandUp.
 */
using UnityEngine;

public class PlayerCollider : MonoBehaviour {
	void OnTriggerEnter(Collider other) {	
		if (other.gameObject.tag == "Visitor" || other.gameObject.tag == "Home") {	
			// Contact has no effect unless the child model's Slide clip is playing.
			if (transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Slide")) {
				other.gameObject.GetComponent<Player>().blockedFor = 1.5f;
				other.gameObject.GetComponent<Anim>().setAnimation("StandUp",true);
			}
		}
	}
}
