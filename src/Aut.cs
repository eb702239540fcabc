/*
 * Lines both teams up for a restart once a countdown in time runs out. Update ticks time down
 * while bAut is set and calls setPlayers once. setPlayers reads the restart spot from the Ball
 * object's BallAction and places every player where Public.player_position says. It then shifts
 * each team's outfield players so one end of the formation sits near the spot, and keeps them
 * within x 0 to 94. Each team's taker is its midfielder nearest the spot along z; it goes on the
 * spot and gets the ball unless lastBallOwner names its own team.
 */
using UnityEngine;

public class Aut : MonoBehaviour
{
	public bool bAut;
	public float time;

	// Update is called once per frame
	void Update ()
	{
		if(!bAut)
		{
			return;
		}

		// Setting time to 1 starts the timer; with 0.02 s frames it reads 0.48 on the 27th frame,
		// which pins it to 0 and runs setPlayers once. At 0 or between -5 and 0 nothing happens,
		// and below -5 it restarts from 1.
		if (time < 0.5f && time > 0f) {
			time = 0f;
			setPlayers ();
		}
		else if (time < -5f) {
			time = 1f;
		}
		if (time > 0f)
		{
			time -= Time.deltaTime;
		}

	}

	public void setPlayers()
	{
		// If no home player has mark M, bOwner stays null and the hShift step below throws.
		GameObject bOwner=null;
		// distance is shared by both home midfielder searches; before the second search it is set
		// to 0, as the taker stands on the restart spot, so no other midfielder is flagged.
		float distance = 500f;
		GameObject eOwner=null;
		float eDistance=500f;
		// minVisitor and maxVisitor hold the lowest and highest base_position.z of the home
		// outfield players.
		float minVisitor=100000f;
		float maxVisitor = 0f;

		Vector3 reference = GameObject.Find ("Ball").GetComponent<BallAction> ().autPosition;
		Vector3 hShift = Vector3.zero;
		Vector3 m = Vector3.zero;

		string owner = GetComponent<Ball> ().lastBallOwner;


		string t2;

		GameObject[] players = GameObject.FindGameObjectsWithTag ("Home");

		foreach (GameObject player2 in players) {
			// Every home player, goalkeeper included, is first put where player_position returns;
			// it also writes mark, which the searches below rely on.
			player2.gameObject.transform.position = GetComponent<Public>().player_position (player2.gameObject.GetComponent<Player>().index, "home", false, "home", out player2.GetComponent<Player>().mark, out (t2));
			if(player2.gameObject.GetComponent<Player>().mark=="M")
			{
				// Both points are projected onto z, so the midfielder nearest along the pitch
				// length wins, the first one on a tie.
				if(distance > Vector3.Distance(new Vector3(0f,0f, reference.z), new Vector3(0f,0f,player2.gameObject.transform.position.z)) )
				{
					distance = Vector3.Distance(new Vector3(0f,0f,reference.z),new Vector3(0f,0f,player2.gameObject.transform.position.z));
					bOwner = player2.gameObject;
					bOwner.GetComponent<Player>().bBallOwner = true;
					bOwner.GetComponent<Player>().bActivated = true;
				}
			}
			if(player2.gameObject.GetComponent<Player>().mark != "G")
			{
				if(minVisitor > player2.gameObject.GetComponent<Player>().base_position.z )
				{
					minVisitor = player2.gameObject.GetComponent<Player>().base_position.z;
				}
				if(maxVisitor < player2.gameObject.GetComponent<Player>().base_position.z)
				{
					maxVisitor = player2.gameObject.GetComponent<Player>().base_position.z;
				}
			}
		}

		// The shift carries the taker's base x and y onto the spot and puts one formation end near
		// it. Above z 25 the z shift is reference.z - maxVisitor - 2: with reference.z 40 and
		// maxVisitor 45 it is -7, moving the base at 45 to 38. Otherwise the lowest base lands 5
		// past the spot.
		if (reference.z > 25f) {
			hShift = reference - bOwner.GetComponent<Player> ().base_position - new Vector3(0f,0f,(maxVisitor - 
			                                                                     bOwner.GetComponent<Player> ().base_position.z + 2f));
		} else {
			hShift = reference - bOwner.GetComponent<Player> ().base_position + new Vector3(0f,0f,
			                                                                     (bOwner.GetComponent<Player> ().base_position.z - minVisitor + 5f));
		}

		players = GameObject.FindGameObjectsWithTag ("Home");

		foreach (GameObject pla in players) {

			if(pla.gameObject.GetComponent<Player>().mark != "G")
			{


			// The taker goes on the spot only when home did not last own the ball. It faces 180
			// degrees about y past z 25, else 0.
			if(bOwner == pla.gameObject && owner != "home")
			{
				pla.transform.position = GameObject.Find("Ball").GetComponent<BallAction>().autPosition;
				Vector3 k = pla.transform.position;
				if(k.z > 25f)
				{
					pla.transform.rotation = Quaternion.Euler(0f,180f,0f);
				}
				else
				{
					pla.transform.rotation = Quaternion.Euler(0f,0f,0f);
				}

				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(pla.gameObject);

			}
			else
			{
				// Integer Random.Range excludes its maximum, so the jitter on x and z is -1 or 0;
				// m is still zero here.
				pla.transform.position = pla.GetComponent<Player>().base_position+hShift + new Vector3(Random.Range(-1,1),0f,Random.Range(-1,1))+m;
			}
			}
		}

		float minPlayerX = 100000f;
		float maxPlayerX = 0f; 
		distance = 0f;

		players = GameObject.FindGameObjectsWithTag ("Home");
		
		foreach (GameObject player2 in players) {
			
			if(player2.gameObject.GetComponent<Player>().mark == "M")
			{
				if(distance > Vector3.Distance(new Vector3(0f,0f, reference.z), new Vector3(0f,0f,player2.gameObject.transform.position.z)) )
				{
					distance = Vector3.Distance(new Vector3(0f,0f,reference.z),new Vector3(0f,0f,player2.gameObject.transform.position.z));
					eOwner = player2.gameObject;
					eOwner.GetComponent<Player>().bBallOwner = true;
					eOwner.GetComponent<Player>().bActivated = true;
				}
			}
			if(player2.gameObject.GetComponent<Player>().mark != "G")
			{

			
				if(minPlayerX > player2.gameObject.GetComponent<Player>().transform.position.x )
				{
					minPlayerX = player2.gameObject.GetComponent<Player>().transform.position.x;
				}
				if(maxPlayerX < player2.gameObject.GetComponent<Player>().transform.position.x)
				{
					maxPlayerX = player2.gameObject.GetComponent<Player>().transform.position.x;
				}
			}
		}

		m = new Vector3 (0f, 0f, 0f);

		// Only the side the spot is on is checked. Past x 50 the rightmost player is pulled back
		// to 94; otherwise a player below 0 pushes the team so the leftmost sits at 5, e.g.
		// minPlayerX -3 gives m.x 8.
		if (reference.x > 50f) {
						if (maxPlayerX > 94f - 0f) {
								m = new Vector3 (94f - maxPlayerX, 0f, 0f);
						}
				} else {
						if (minPlayerX < 0f) {
			           			m = new Vector3 (-1f * minPlayerX + 5f, 0f, 0f);
						}
				}

			players = GameObject.FindGameObjectsWithTag ("Home");

		foreach (GameObject pla in players) {
			
			
			
			// The taker and goalkeepers keep their places.
			if(pla.gameObject != bOwner.gameObject && pla.GetComponent<Player>().mark != "G")
			{
				pla.transform.position = pla.transform.position+m;
			}
		}

		// Despite the names, these collect base_position.z of the visitor outfield players for the
		// visitor shift.
		float minVisitorX = 100000f;
		float maxVisitorX = 0f;

		players = GameObject.FindGameObjectsWithTag ("Visitor");
		
		// eOwner is still null here, since the home search above cannot change it. If no visitor
		// has mark M it stays null and the visitor hShift step throws.
		foreach (GameObject player2 in players) {
			player2.gameObject.transform.position = GetComponent<Public>().player_position (player2.gameObject.GetComponent<Player>().index, "visitor", false, "visitor", out player2.GetComponent<Player>().mark, out (t2));
			if(player2.gameObject.GetComponent<Player>().mark=="M")
			{
				if(eDistance > Vector3.Distance(new Vector3(0f,0f, reference.z), new Vector3(0f,0f,player2.gameObject.transform.position.z)) )
				{
					eDistance = Vector3.Distance(new Vector3(0f,0f,reference.z),new Vector3(0f,0f,player2.gameObject.transform.position.z));
					eOwner = player2.gameObject;
				
				}
			}
			if(player2.gameObject.GetComponent<Player>().mark != "G")
			{
				
				
				if(minVisitorX > player2.gameObject.GetComponent<Player>().base_position.z )
				{
					minVisitorX = player2.gameObject.GetComponent<Player>().base_position.z;
				}
				if(maxVisitorX < player2.gameObject.GetComponent<Player>().base_position.z)
				{
					maxVisitorX = player2.gameObject.GetComponent<Player>().base_position.z;
				}
			}
		}


		players = GameObject.FindGameObjectsWithTag ("Visitor");
		
		// This pass still uses the home hShift and m. The pass after the visitor hShift places the
		// visitors again, so the taker branch may run twice.
		foreach (GameObject pla in players) {

			if(pla.gameObject.GetComponent<Player>().mark != "G")
			{
			
			
			if(eOwner == pla.gameObject && owner != "visitor")
			{

				pla.transform.position = GameObject.Find("Ball").GetComponent<BallAction>().autPosition;
				Vector3 k = pla.transform.position;
				if(k.z > 25f)
				{
					pla.transform.rotation = Quaternion.Euler(0f,180f,0f);

				}
				else
				{
					pla.transform.rotation = Quaternion.Euler(0f,0f,0f);
				}
				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(pla.gameObject);
			}
			else
			{
				pla.transform.position = pla.GetComponent<Player>().base_position+hShift + new Vector3(Random.Range(-1,1),0f,Random.Range(-1,1))+m;
			}
 			}
		}

		// This uses the home shift's rule with the visitors' z range and taker: past z 25 the
		// highest visitor base lands 2 short of the spot, otherwise the lowest lands 5 past it.
		if (reference.z > 25f) {
			hShift = reference - eOwner.GetComponent<Player> ().base_position - new Vector3(0f,0f,(maxVisitorX - 
			                                                                     eOwner.GetComponent<Player> ().base_position.z + 2f));
		} else {
			hShift = reference - eOwner.GetComponent<Player> ().base_position + new Vector3(0f,0f,
			                                                                     (eOwner.GetComponent<Player> ().base_position.z - minVisitorX + 5f));
		}
		players = GameObject.FindGameObjectsWithTag ("Visitor");
		
		foreach (GameObject pla in players) {
			
			if(pla.gameObject.GetComponent<Player>().mark != "G")
			{
			
				if(eOwner == pla.gameObject && owner != "visitor")
				{
					pla.transform.position = GameObject.Find("Ball").GetComponent<BallAction>().autPosition;
					Vector3 k = pla.transform.position;
					if(k.z > 25f)
					{
						pla.transform.rotation = Quaternion.Euler(0f,180f,0f);
					}
					else
					{
						pla.transform.rotation = Quaternion.Euler(0f,0f,0f);
					}
					
					GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(pla.gameObject);
				}
				else
				{
			pla.transform.position = pla.GetComponent<Player>().base_position+hShift + new Vector3(Random.Range(-1,1),0f,Random.Range(-1,1))+m;
				}
				}
		}

		// With eDistance at 0 no distance is smaller, so eOwner stays as chosen and this loop only
		// gathers the visitors' current x range.
		minPlayerX = 100000f;
		maxPlayerX = 0f; 
		eDistance = 0f;
		
		players = GameObject.FindGameObjectsWithTag ("Visitor");
		
		foreach (GameObject player2 in players) {
			
			if(player2.gameObject.GetComponent<Player>().mark == "M")
			{
			
				
				if(eDistance > Vector3.Distance(new Vector3(0f,0f, reference.z), new Vector3(0f,0f,player2.gameObject.transform.position.z)) )
				{
			
				
					eDistance = Vector3.Distance(new Vector3(0f,0f,reference.z),new Vector3(0f,0f,player2.gameObject.transform.position.z));
					eOwner = player2.gameObject;
					eOwner.GetComponent<Player>().bBallOwner = true;
				}
			}
			if(player2.gameObject.GetComponent<Player>().mark != "G")
			{
			
				
				if(minPlayerX > player2.gameObject.GetComponent<Player>().transform.position.x  )
				{
			
					minPlayerX = player2.gameObject.GetComponent<Player>().transform.position.x;
				}
				if(maxPlayerX < player2.gameObject.GetComponent<Player>().transform.position.x)
				{
					maxPlayerX = player2.gameObject.GetComponent<Player>().transform.position.x;
				}
			}
		}


		m = new Vector3 (0f, 0f, 0f);
		
		// This is the home clamp again, now from visitor positions, and it moves every visitor
		// outfield player except the taker.
		if (reference.x > 50f) {
			if (maxPlayerX > 94f - 0f) {
				m = new Vector3 (94f - maxPlayerX, 0f, 0f);
			}
		} else {
			if (minPlayerX < 0f) {
				m = new Vector3 (-1f * minPlayerX + 5f, 0f, 0f);
			}
		}
		players = GameObject.FindGameObjectsWithTag ("Visitor");
		
		foreach (GameObject pla in players) {
			
			
			
			if((pla.gameObject != eOwner.gameObject) && pla.GetComponent<Player>().mark != "G")
			{
				pla.transform.position = pla.transform.position+m;
			}
		}
	}
}
