/*
 * Runs the goal replay. The first Update with the Camera component's bGoal flag set starts a
 * four-second timer, calls setAnimations to give each team its reactions, and, if Ball.LBO names a
 * player, picks a camera target near that player. Later frames glide the camera toward LBO, or
 * zoom in when there is none, and call Public.goToPosition. This goes on until the timer ends or
 * Controller.bContinue switches to the bMatchStart scene. Clearing bGoal resets iScene, so the
 * next goal sets the scene up again.
 */
using UnityEngine;

public class GoalPreview : MonoBehaviour
{
	public bool bGoal;
	public float time;
	private Quaternion finalRotation;
	private Vector3 finalPosition;
	private float startTime;
	private int iScene=0;
	public Vector3 vCamera=Vector3.zero;
	void Update ()
	{
		if (!gameObject.GetComponent<Camera>().bGoal) {
			iScene=0;
			return;
		}
		if (vCamera ==Vector3.zero & iScene==0) {
			iScene=1;
			time = 4;
			setAnimations ();
			startTime = Time.time;
			print ("LBO " + GetComponent<Ball> ().LBO);
			if (GetComponent<Ball> ().LBO != null) {  // se tem
				// Subtracting (0, -1, 8) gives a target 1 unit above the player and 8 units lower
				// along z, so (60, 0, 10) becomes (60, 1, 2).
				finalPosition = GetComponent<Ball> ().LBO.transform.position - new Vector3 (0, -1, 8);
				finalRotation.eulerAngles = new Vector3 (8, 0, 0);
			}
		}
		time -= Time.deltaTime;
		// Once time is negative this fires again on every later frame until bGoal is cleared.
		if (time < 0 || GameObject.Find ("Main Camera").GetComponent<Controller>().bContinue ) {
			GetComponent<Camera> ().setNewScene ("bMatchStart");
			vCamera = Vector3.zero;
		}
		if (iScene == 1) {
			if (GetComponent<Ball> ().LBO != null) {
				// rate grows with the time since setup. After 3 seconds it is 0.02, so each frame
				// the camera moves about 2 percent of the way to its target and turns 4 percent
				// toward the player.
				float rate=(Time.time - startTime)/150;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (GetComponent<Ball> ().LBO.transform.position - transform.position), 2.0f * rate);
				print("previewe");
				transform.position = Vector3.Slerp (transform.position, finalPosition,rate);
			} else if (transform.camera.fieldOfView > 30.5f) {
				// Without LBO the view narrows by 0.15 degrees per frame until the field of view
				// is at or below 30.5.
				transform.camera.fieldOfView -= 0.15f;
			}
			GetComponent<Public>().goToPosition();
		}
  	}
	public void setAnimations(){
		string anim="";
		string anim_opposite="";
		float random;
		GameObject [] player;
		// Home gets the anim reactions when the ball's x is past 50, and Visitor gets them
		// otherwise.
		if (GameObject.Find ("Ball").transform.position.x > 50) {
			anim="Home";
			anim_opposite="Visitor";
		} else {
			anim="Visitor";
			anim_opposite="Home";
		}		
		player = GameObject.FindGameObjectsWithTag (anim);
		foreach (GameObject p in player) {							
			p.GetComponent<Anim> ().setAnimation ("Wait_2", true);
			// One draw per player picks the reaction: below 0.2 a looping Celebrate_1, below 0.4
			// Celebrate_2, Celebrate_3 up to 0.8, and from 0.8 a run to within 2 units of x 0 or x
			// 100, the end the ball is at.
			random=UnityEngine.Random.Range (0f, 1f);
			if(random <0.2f){
				p.GetComponent<Anim> ().setAnimation ("Celebrate_1", true);
				p.GetComponent<Player>().animation="Celebrate_1";
			}
			else
				if(random <0.4f){
					p.GetComponent<Anim> ().setAnimation ("Celebrate_2", false);
					p.GetComponent<Player>().animation="Celebrate_2";
				}
				else
					if(random <0.6f){
						p.GetComponent<Anim> ().setAnimation ("Celebrate_3", false);
						p.GetComponent<Player>().animation="Celebrate_3";
					}
					else
						if(random <0.8f){
							p.GetComponent<Anim> ().setAnimation ("Celebrate_3", false);	
							p.GetComponent<Player>().animation="Celebrate_3";
						}
						else{
							p.GetComponent<Anim> ().setAnimation ("Run", false);
							// define posicao deles
							if( GameObject.Find ("Ball").transform.position.x <  50){
								p.GetComponent<Player> ().position=new Vector3(0+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
							else{
								p.GetComponent<Player> ().position=new Vector3(100+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
						}

					// LBO is set again on every pass of the loop with the current player's draw,
					// so its final animation follows the last player in the list. From 0.6 on it
					// runs instead of celebrating.
					if (GetComponent<Ball> ().LBO != null) {
						if (random < 0.2f) {
							GetComponent<Ball> ().LBO.GetComponent<Anim> ().setAnimation ("Celebrate_1", true);
							GetComponent<Ball> ().LBO.GetComponent<Player>().animation="Celebrate_1";
						}
						else
							if (random < 0.4f) {
								GetComponent<Ball> ().LBO.GetComponent<Anim> ().setAnimation ("Celebrate_2", false);
								GetComponent<Ball> ().LBO.GetComponent<Player>().animation="Celebrate_2";
							}
							else
								if (random < 0.6f) {
									GetComponent<Ball> ().LBO.GetComponent<Anim> ().setAnimation ("Celebrate_3", false);
									GetComponent<Ball> ().LBO.GetComponent<Player>().animation="Celebrate_3";
								}
								else  {
							GetComponent<Ball> ().LBO.GetComponent<Anim> ().setAnimation ("Run", false);
							if( GameObject.Find ("Ball").transform.position.x <  50){
								GetComponent<Ball> ().LBO.GetComponent<Player> ().position=new Vector3(0+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
							else{
								GetComponent<Ball> ().LBO.GetComponent<Player> ().position=new Vector3(100+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
								}
					}
					// A celebrating player who does not run goes back to base_position; a runner
					// keeps the run target set above.
					if (random < 0.8f) {
						p.GetComponent<Player>().position=p.GetComponent<Player>().base_position;
					}
		}
		player = GameObject.FindGameObjectsWithTag (anim_opposite);
		foreach (GameObject p in player) {							
			p.GetComponent<Anim> ().setAnimation ("Wait_2", true);
			// The other side's draw gives Walk below 0.15, Disapointed below 0.3, Nervous below
			// 0.65, Unsatisfied below 0.75, and from 0.75 a run to the end away from the ball.
			random=UnityEngine.Random.Range (0f, 1f);
			if(random <0.15f){
				p.GetComponent<Anim> ().setAnimation ("Walk", false);
				p.GetComponent<Player>().animation="Walk";
			}
			else
				if(random <0.3f){
					p.GetComponent<Anim> ().setAnimation ("Disapointed", false);
					p.GetComponent<Player>().animation="Disapointed";
				}
				else
					if(random <0.65f){
						p.GetComponent<Anim> ().setAnimation ("Nervous", false);
						p.GetComponent<Player>().animation="Nervous";
					}
					else
						if(random <0.75f){
							p.GetComponent<Anim> ().setAnimation ("Unsatisfied", false);	
							p.GetComponent<Player>().animation="Unsatisfied";
						}
						else{
							p.GetComponent<Anim> ().setAnimation ("Run", false);	
							if( GameObject.Find("Ball").transform.position.x > 50){
								p.GetComponent<Player> ().position=new Vector3(0+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
							else{
								p.GetComponent<Player> ().position=new Vector3(100+UnityEngine.Random.Range(-2f,2f),0,0+UnityEngine.Random.Range(-2f,2f));
							}
						}			
					// A keeper then replaces that animation according to which third the same draw
					// falls in, while any run target set above stays.
					if(p.GetComponent<Player>().mark=="G"&random <0.33f){
						p.GetComponent<Anim> ().setAnimation ("Nervous", false);
						p.GetComponent<Player>().animation="Nervous";
					}else
						if(p.GetComponent<Player>().mark=="G"&  random <0.66f){
							p.GetComponent<Anim> ().setAnimation ("Unsatisfied", false);
							p.GetComponent<Player>().animation="Unsatisfied";
						}
						else
							if(p.GetComponent<Player>().mark=="G"& random <1f){
								p.GetComponent<Anim> ().setAnimation ("Disapointed", false);	
								p.GetComponent<Player>().animation="Disapointed";
							}
					 // Players left with a target of (0,0,0), such as non-runners whose earlier
					 // target was zero, are sent back to base_position.
					 if(p.GetComponent<Player> ().position ==new Vector3(0,0,0)){
						p.GetComponent<Player> ().position=p.GetComponent<Player> ().base_position;
					}
		}
	}

	void Start ()
	{	

	}
	
}
