/*
 * Handles a player's trigger contact with the ball, using shared match state held by components on
 * "Main Camera". A fast ball is knocked loose, a "G" owner's ball in an end zone may set up a
 * goal-keeper kick, and otherwise a nearby low loose ball is taken.
 */
using UnityEngine;

public class ballCollider : MonoBehaviour {
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Ball")
		{
			// Contacts are ignored while the camera's goal-keeper kick flag is set or while this
			// player's blockedFor is positive.
			if (GameObject.Find("Main Camera").GetComponent<Camera>().bGoalKeeperKick == true)
				return;
			if (GetComponent<Player>().blockedFor > 0)
				return;
			
			GameObject ballOwnerGO = GameObject.Find ("Main Camera").GetComponent<Ball>().ballOwnerGO;		
			
			GameObject player = transform.gameObject;
			float velocity = other.gameObject.rigidbody.velocity.magnitude;
			bool	goalKeeperKick;
			
			// Above 40 units per second the ball is not caught: it gets a random velocity whose x
			// sign points away from this player's side of x=50, and ownership is cleared.
			if (velocity > 40)
			{
				GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
				if (transform.position.x < 50)
					GameObject.Find("Ball").rigidbody.velocity = new Vector3(Random.Range(5f,10f),Random.Range(2f,6f),Random.Range(-10f,10f));
				else 
					GameObject.Find("Ball").rigidbody.velocity = new Vector3(Random.Range(-5f,-10f),Random.Range(2f,6f),Random.Range(-10f,10f));
				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner (null);
				print("ball owner null 1");
				
				return;
			}
			// Needs a "G"-marked owner and the ball inside an end zone, with x below 16 or above
			// 84 and z between 17 and 33.
			if (ballOwnerGO != null
				&& ballOwnerGO.GetComponent<Player>().mark == "G" 
				&& (other.transform.position.x < 16 || other.transform.position.x > 84)
								&& other.transform.position.z > 17 && other.transform.position.z < 33)
			{
		
				goalKeeperKick = false;
				// vKick takes that end's x (95 or 5) and z 20 or 30, by which side of z=25 this
				// player is on.
				if (other.transform.position.x > 84)
				{
					if (transform.position.z < 25)
						GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(95,0,20);
					else 
						GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(95,0,30);
					if (transform.position.z > 17 && transform.position.z < 33)
						goalKeeperKick = true;
				}
				else 
				{
					if (transform.position.z < 25)
						GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(5,0,20);
					else 
						GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(5,0,30);
					if (transform.position.z > 17 && transform.position.z < 33)
						goalKeeperKick = true;
				}
				if (goalKeeperKick)
				{
					GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner (null);
					print("ball owner null 2");
					// A ball at x below 50 records "visitor" as last owner.
					if (other.transform.position.x < 50)
						GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = "visitor";
					else
					GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = "home";

					GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
					GameObject.Find("Main Camera").GetComponent<Match>().bKick = true;
					GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bGoalKeeperKick");
					GameObject.Find("Main Camera").GetComponent<Public>().standPosition();
				}
			}
			else {
				
				// Against a visitor owner, the owner's target position shifts 2 to 3.5 units
				// toward negative x and plays a feint.
				if (GameObject.Find("Main Camera").GetComponent<Ball>().ballOwner == "visitor")
				{
					GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.position - new Vector3(Random.Range(2,3.5f),0,0);
					GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Anim>().setAnimation("Feint",true);
				}
			}
			
			// Uses the owner captured at contact, so only a ball that was loose, within 2 units
			// and below height 2.3 is taken.
			if (transform.GetComponent<Player>().blockedFor == 0 
								&& ballOwnerGO == null
								&& Vector3.Distance(GameObject.Find("Ball").transform.position,transform.position) < 2f)
			{
				if (GameObject.Find("Ball").transform.position.y < 2.3f)
				{
					GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
					GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner (transform.gameObject);
					// A "G"-marked player taking it within 10 units of either x end plays the
					// Missed sound.
					if ((other.transform.position.x < 10 || other.transform.position.x > 90) && player.GetComponent<Player>().mark == "G")
					{
						GameObject.Find("Missed").audio.Play();
					}
				}
			}
		}
	}
	
	
	
}
