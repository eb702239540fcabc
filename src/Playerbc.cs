/*
 * Drives one footballer object each frame. Update reads match state kept on the "Main Camera"
 * object (its Match, Camera, Ball, Controller and Aut components) together with the shared "Ball"
 * object. From that it picks a target point in `position`, turns and moves the transform toward
 * it, and keeps a held ball in front of the holder. Possession changes go through the camera's
 * Ball component (setBallOwner). The kicking methods (pass, longPass, shot, kick, keeperKick,
 * corner, aut) release ownership and push the ball's rigidbody. `blockedFor` is a cooldown that
 * other players also write, and `performance` feeds the movement speed through
 * `actualPerformance`. Start caches the ball and camera objects that most methods dereference.
 */
using UnityEngine;

public class Playerbc : MonoBehaviour {

	//Info
	public int index;
	public string mark;
	public string surname;
	/// <summary>
	/// Side selector compared against "home" and "visitor" throughout. Tag lookups use the
	/// capitalised forms "Home" and "Visitor".
	/// </summary>
	public string hv = "home";
	/// <summary>
	/// corner sets this to 5.1 and then uses it as its force factor. pass and longPass take a
	/// parameter of the same name, which hides this field inside them.
	/// </summary>
	public float strenght = 12000;
	/// <summary>
	/// Base movement speed. Update resets it to 20 whenever play is stopped, and the translate
	/// steps divide it by 6 or 12.
	/// </summary>
	public float speed = 20;
	
	//Movement
	public Vector3 base_position;
	/// <summary>
	/// Current target point. (0,0,0) means "no target": movement skips that case, playerAnimation
	/// stands the player, and Update clears the target once the player is within 0.3 of it.
	/// </summary>
	public Vector3 position;
	/// <summary>
	/// Target held before playerAutoMove recomputes it. The end of that method compares against it
	/// to detect a change of direction.
	/// </summary>
	public Vector3 lastPosition;
	public string action;
	/// <summary>
	/// Cooldown in seconds. While it is above 0.1, Update strips ownership and activation each
	/// frame. It counts down only while play runs and is clamped at 0. Picking up the ball requires
	/// it to be exactly 0.
	/// </summary>
	public float blockedFor;
	
	//Anim
	public Vector3 targetPosition = new Vector3(0,0,0);
	public string animation = string.Empty;
	public string lastAnimation = string.Empty;
	public string lastAnimationCategory = string.Empty;
	
	//DynamicAttributes
	public float actualPerformance = 1f;
	public float performance = 1f;
	/// <summary>
	/// Per-frame multiplier on direct-control movement. Update resets it to 1 and lowers it the
	/// longer the ball is held; slide sets it to 4.
	/// </summary>
	public float percentageSpeed = 1f;
	
	//Ball
	public bool bBallOwner;
	public bool bNearToBall;
	public bool bControlledByPlayer;
	private GameObject Ball;
	
	private GameObject MainCamera;
	/// <summary>
	/// Countdown until playerAutoMove and the sprint-mesh check run again. It is re-armed to a
	/// random 0.1–1 s.
	/// </summary>
	public float positionNextTime;
	private bool bTurn;
	
	/// <summary>
	/// Endpoints of the chosen pass, from ball to receiver, recorded by pass and longPass.
	/// </summary>
	private Vector3 drawLineFrom;
    private Vector3 drawLineTo;
	
	
	public float distanceToPosition;
	public float distanceToBall;
	/// <summary>
	/// Rank by distance to the ball. pass and longPass call setPlayerDistanceToBall just before
	/// reading it and walk the ranks upward from 1.
	/// </summary>
	public int distanceOrderToBall;
	/// <summary>
	/// Seconds since play was stopped. It resets to 0 once play runs and no Wait clip is playing.
	/// </summary>
	public float stopTime;
	
	/// <summary>
	/// Offset of a held ball in front of its holder. The dribble code in Update oscillates it
	/// between ballMinDistance and ballMaxDistance, but then raises it to at least 0.75 before
	/// placing the ball.
	/// </summary>
	private float ballDistance=0.1f;
	private float ballMinDistance = 0.25f;
	private float ballMaxDistance = 0.49f;
	private float ballUpDown = 1;
	/// <summary>
	/// Pause in seconds before the dribble oscillation resumes after reaching ballMaxDistance.
	/// </summary>
	private float ballNextTime = 1;
	/// <summary>
	/// Slerp factor. Most turns multiply it by Time.time, so the fraction grows with game time.
	/// Slerp clamps it to 1, which makes turns instant once Time.time passes 10 s.
	/// </summary>
	private float fRspeed = 0.1f;
	private bool ballAction=true;
	/// <summary>
	/// Seconds this object has been the camera Ball component's ballOwnerGO. It drives the holder
	/// slowdown in Update.
	/// </summary>
	public float ballOwnTime;
	
	/// <summary>
	/// Extra multiplier applied to every translate step in Update.
	/// </summary>
	public float divide = 1;
	
	/// <summary>
	/// Textures loaded once in Start from Resources.
	/// </summary>
	private Texture2D tWhite;
	private Texture2D tRedBrown;
	private Texture2D tBlack;
	public bool bActivated;
	
	/// <summary>
	/// Time of the last ShortStrafe clip. The keeper logic uses it to start that clip at most once
	/// per 0.5 s.
	/// </summary>
	private float lastKeeperMove;
	
	/// <summary>
	/// Picks the base locomotion clip and mirrors its name into `animation`. The first branch that
	/// matches wins, so their order matters.
	/// </summary>
	public void playerAnimation(){
		// Drops the slide speed of 4 back to 1 once the Slide state is left. Values up to 1.5 are
		// kept.
		if(animation != "Slide" & percentageSpeed > 1.5){
			percentageSpeed = 1;
		}
		// Players marked "G" get their clips from playerAutoMoveKeeper instead.
		if(mark == "G"){
			return;
		}
		if(position == new Vector3(0,0,0) & bBallOwner == false){
			this.GetComponent<Anim>().setAnimation("Stand",false);
			animation = "Stand";
		}
		else if(MainCamera.GetComponent<Camera>().bPlayerPreview |  MainCamera.GetComponent<Match>().minute == 0 & MainCamera.GetComponent<Camera>().bMatchStart){
			this.GetComponent<Anim>().setAnimation("Stand",false);
			animation = "Stand";
		}
		else if(MainCamera.GetComponent<Match>().bCanPlay & Vector3.Distance(transform.position,this.Ball.transform.position) > 12 && position != new Vector3(0,0,0)){
			percentageSpeed = 0.35f;
			this.GetComponent<Anim>().setAnimation("Walk",false);
			animation = "Walk";
		}
		else if(percentageSpeed <= 0.7 & position != new Vector3(0,0,0)){
			this.GetComponent<Anim>().setAnimation("Walk",false);
			animation = "Walk";
		}
		else if(percentageSpeed >= 0.7 & percentageSpeed <= 1 & position != new Vector3(0,0,0)){
			this.GetComponent<Anim>().setAnimation("Run",false);
			animation = "Run";
		}
		else {
			this.GetComponent<Anim>().setAnimation("Run",false);
			animation = "Run";
		}
	}
	
	/// <summary>
	/// Returns true only when none of Run, Sprint, Walk or Slide is playing on the model child.
	/// Callers use it to start Run without cutting an ongoing locomotion or slide clip.
	/// </summary>
	private bool setRunAnimation(){
		if(this.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Run") == false 
		 & this.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Sprint") == false 
		 & this.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Walk") == false 
		 & this.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Slide") == false){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Per-frame pipeline. The steps run in this order: adjust performance, enforce the cooldown,
	/// handle stopped play, run holder actions, return early while stopped, run direct control,
	/// choose a target, pick up the ball, steer toward the target, run keeper or auto-move logic,
	/// dribble, and finally apply animation fallbacks.
	/// </summary>
	void Update () {
		if(bActivated == true & hv == "visitor"){
		}
		else if(bActivated == false & hv == "visitor"){
			// An inactive visitor is reset to normal speed. A home holder gets 1.25 once the
			// camera's lastTimeSprint exceeds 10.
			performance = 1;
		}
		else if(bBallOwner & hv == "home" & MainCamera.GetComponent<Camera>().lastTimeSprint > 10){
			performance = 1.25f;
		}
		// Holding the ball on the home side always makes the player the activated one.
		if(bBallOwner & hv == "home"){
			bActivated = true;
		}
		// Dropping these flags every frame keeps a blocked player from holding, chasing or being
		// controlled until the cooldown falls to 0.1.
		if(blockedFor > 0.1f){
			bNearToBall = false;
			bActivated = false;
			bBallOwner = false;
		}
		if(performance > actualPerformance){
			actualPerformance += 0.05f;
		}
		else if(performance < actualPerformance){
			actualPerformance -= 0.05f;
		}
		//STANDUP
		if(transform.position.y > 0.01f | transform.position.y < 0.001f){
			transform.position += new Vector3(0,-transform.position.y+0.005f,0);
		}
		
		// Stopped play. Speed is reset, free players face the ball, and a loose ball within 1 unit
		// is claimed. blockedFor is zeroed here, so no cooldown survives a stoppage.
		if(MainCamera.GetComponent<Match>().bCanPlay == false){
			speed = 20;
			if(bActivated == false & bBallOwner == false){
				Vector3 target = (this.Ball.transform.position - transform.position);
				if(target.x != 0 | target.z != 0){
					// The look vector is flattened and skipped when zero, because LookRotation
					// needs a non-zero direction.
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(target.x,0,target.z)),Time.time * fRspeed);
				}
				
				//Übernimmt automatisch den Ball wenn keiner in der Nähe ist	
				if(MainCamera.GetComponent<Ball>().ballOwnerGO == null & Vector3.Distance(transform.position,this.Ball.transform.position) < 1f){
					GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(this.gameObject);
				}
			}
			blockedFor = 0;
			
			stopTime += Time.deltaTime;
			// The whistle sounds once, on the frame the wait passes 2 seconds after the stop, and
			// only when this player holds the ball.
			if(stopTime > 2 & stopTime - Time.deltaTime <= 2 & bBallOwner == true){
				GameObject.Find("Whistle").audio.Play();
			}
			
		}
		else if(MainCamera.GetComponent<Match>().bCanPlay & this.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Wait")){
			Vector3 target = (this.Ball.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(target.x,0,target.z)),Time.time);
		}
		else {
			// Only running play counts the cooldown down.
			stopTime = 0;
			blockedFor -= Time.deltaTime;
		}
		
		//STANDUP END
		if(blockedFor < 0){
			blockedFor = 0;
		}
			
		if(bBallOwner){
			// `&` binds tighter than `||`. The restart fires for an activated home holder with
			// bShortPass set, or for any visitor holder after 4 s of stoppage.
			if(hv == "home" & bActivated & MainCamera.GetComponent<Controller>().bShortPass || stopTime > 4 & hv == "visitor"){
				print("bBallOwner "+bBallOwner+" hv "+hv+" bActivated "+bActivated+" MainCamera.GetComponent<Controller>().bShortPass "+MainCamera.GetComponent<Controller>().bShortPass+" stopTime "+stopTime);
	
				GameObject.Find("Main Camera").GetComponent<Controller>().reset();
				GameObject.Find("Arena").audio.Play();
				GameObject.Find("Ball").GetComponent<BallAction>().autPosition = new Vector3(0,0,0);
				GameObject.Find("Ball").GetComponent<BallAction>().blockBallFor = 0.5f;
				
				// This local hides the speed field. 2 is the default, 1 when restarting from
				// (50,0,25) and 0.8 for aut. pass raises anything under 2.5 to 2.5, and aut
				// replaces it with 2.
				float speed = 2f;
				// A restart from near (50,0,25) while stopped sends the ball along (0,0,50) and
				// records this side in lastBallOwner.
				if(MainCamera.GetComponent<Match>().bCanPlay == false & Vector3.Distance(this.Ball.transform.position,new Vector3(50,0,25)) < 2){
					MainCamera.GetComponent<Match>().vector = new Vector3(0,0,50);
					speed  = 1;
					GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = hv;
				}
				
				// Visitor restart direction. A random integer x from -3 to 2 plus z toward 50 or
				// 0, depending on ball z, is replaced by the direction to the nearest teammate
				// when one exists. That z is negated because aut negates z again.
				if(MainCamera.GetComponent<Aut>().bAut == true){
					speed = 0.8f;
					if(hv == "visitor"){	
						Vector3 hit = this.Ball.transform.position;
						if(hit.z < 25){
							MainCamera.GetComponent<Match>().vector = new Vector3(Random.Range(-3,3),0,50);
						}
						else {
							MainCamera.GetComponent<Match>().vector = new Vector3(Random.Range(-3,3),0,0);
						}
						
						GameObject nearestPlayerToBall = MainCamera.GetComponent<Ball>().getNearestPlayerToBall(hv,this.gameObject);
						if(nearestPlayerToBall != null){
							Vector3 target = (nearestPlayerToBall.transform.position - transform.position);
							MainCamera.GetComponent<Match>().vector = new Vector3(target.x,0,target.z*-1f);
							
						}
					}
					aut(speed,MainCamera.GetComponent<Match>().vector);
				}
				else {
					pass(hv,speed,MainCamera.GetComponent<Match>().vector);
				}
				// Play resumes. At minute 0 or at matchTime/2+1, the restarting player also gets a
				// 0.75 s cooldown.
				GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
				if(MainCamera.GetComponent<Match>().minute == 0 || MainCamera.GetComponent<Match>().minute == MainCamera.GetComponent<Match>().matchTime/2+1){	
					blockedFor = 0.75f;
				}
			}
			else if(bActivated & hv == "home" & bBallOwner & MainCamera.GetComponent<Controller>().bLongPass){
				GameObject.Find("Main Camera").GetComponent<Controller>().reset();
				longPass("home",5.5f,MainCamera.GetComponent<Match>().vector);
			}
			else if(bActivated & hv == "home" & bBallOwner & MainCamera.GetComponent<Controller>().bShoot){
				Vector3 hit = this.Ball.transform.position;
				if(hit.x < 50){
					pass("home",5.5f,MainCamera.GetComponent<Match>().vector);
				}
				else {
					shot();
				}
			}
		}
		
		// While play is stopped outside scene arrival and match end, a home holder or activated
		// player only turns toward Match.vector. The return skips all movement, pickup, dribble
		// and auto-move below.
		if(MainCamera.GetComponent<Match>().bCanPlay == false & MainCamera.GetComponent<Camera>().bSceneArrive == false & MainCamera.GetComponent<Camera>().bEndMatch == false){
			if(hv == "home" && (bBallOwner || bActivated) && MainCamera.GetComponent<Match>().vector != new Vector3(0,0,0)){
				position = new Vector3(0,0,0);
				Vector3 target = new Vector3(MainCamera.GetComponent<Match>().vector.x,0,-1*MainCamera.GetComponent<Match>().vector.z);
				transform.rotation = Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(target), Time.time * fRspeed);
			}
			return;
		}
		
		// percentageSpeed is reset to 1 every frame and then lowered for a long hold. For example,
		// 3.5 s of holding gives 0.9, and over 5 s gives 0.8.
		if(MainCamera.GetComponent<Camera>().bSceneArrive == false){
			if(MainCamera.GetComponent<Ball>().ballOwnerGO == this.gameObject){
				ballOwnTime += Time.deltaTime;
				percentageSpeed = 1;
			}
			else {
				ballOwnTime = 0;
				percentageSpeed = 1;
			}
			if(bBallOwner == true){
				if(ballOwnTime > 5){
					percentageSpeed = 0.8f;
				}
				else if(ballOwnTime > 4){
					percentageSpeed = 0.85f;
				}
				else if(ballOwnTime > 3){
					percentageSpeed = 0.9f;
				}
				else if(ballOwnTime > 2){
					percentageSpeed = 0.95f;
				}
			}
		}
		
		// Direct control of the home player outside minute 0 and minute matchTime/2+1. Clearing
		// `position` keeps the auto-steering below from competing. At speed 20 and all factors 1,
		// the step is 20/6 ≈ 3.33 units per second.
		if((MainCamera.GetComponent<Match>().minute != 0 &  MainCamera.GetComponent<Match>().minute != MainCamera.GetComponent<Match>().matchTime/2+1) && hv == "home" && (bBallOwner || bActivated) & MainCamera.GetComponent<Match>().bCanPlay & MainCamera.GetComponent<Match>().vector != new Vector3(0,0,0)){
			position = new Vector3(0,0,0);
			Vector3 target = new Vector3(MainCamera.GetComponent<Match>().vector.x,0,-1*MainCamera.GetComponent<Match>().vector.z);
			transform.rotation = Quaternion.Slerp (transform.rotation,Quaternion.LookRotation(target), Time.time * fRspeed);
			performance = 1f;
			transform.Translate(Vector3.forward * actualPerformance *  divide * speed * Time.deltaTime/6 * percentageSpeed);
			if(setRunAnimation()){ this.GetComponent<Anim>().setAnimation("Run",true); }
		}
		
		// Target selection. The first matching branch sets `position`.
		GameObject bgo = MainCamera.GetComponent<Ball>().getGoodPlayerToBall(hv);
		
		// The player that getGoodPlayerToBall picks for this side chases the ball at normal pace.
		if(bgo != null && bBallOwner == false && MainCamera.GetComponent<Match>().bCanPlay && this.gameObject == bgo.gameObject){
			position = getPositionByBall();
			bNearToBall = true;
			performance = 1f;
		}
		else if(MainCamera.GetComponent<Ball>().LBO != null & MainCamera.GetComponent<Ball>().passToPlayerGO != null && MainCamera.GetComponent<Ball>().passToPlayerGO == this.gameObject & Vector3.Distance(transform.position,this.Ball.GetComponent<BallAction>().lastPositionBefore) > Vector3.Distance(transform.position,this.Ball.transform.position) & Vector3.Distance(this.Ball.GetComponent<BallAction>().lastPositionBefore,this.Ball.transform.position) > 0.1f){
			Vector3 newPosition = this.Ball.GetComponent<BallAction>().lastPositionBefore - this.Ball.transform.position;
			position = transform.position+newPosition;
		}
		else if(bBallOwner == false & MainCamera.GetComponent<Match>().bCanPlay & this.gameObject == MainCamera.GetComponent<Ball>().passToPlayerGO){
			position = getPositionByBall();
			performance = 1.2f;
		}
		else if(bBallOwner){
			if(MainCamera.GetComponent<Ball>().ballOwner != hv){
				if(hv == "home"){
					position = transform.position + new Vector3(Random.Range(0.25f,0.5f),0,0);
				}
				else {
					position = transform.position - new Vector3(Random.Range(0.25f,0.5f),0,0);
				}
				bNearToBall = true;
				performance = 1f;
			}
		}
		else {
			bNearToBall = false;
		}
		
		// Pickup needs bNearToBall, no possession, a cooldown of exactly 0 and the ball within 1
		// unit.
		if(bNearToBall && bBallOwner == false && blockedFor == 0){
			if(Vector3.Distance(transform.position,this.Ball.transform.position) < 1f || Vector3.Distance(transform.position,this.Ball.transform.position) < 1f && MainCamera.GetComponent<Ball>().passToPlayerGO == this.gameObject){
				if(blockedFor < 0.001f){
					// Taking the ball from another holder blocks that holder for 5 s and pushes
					// its target 2 units along z.
					if(MainCamera.GetComponent<Ball>().ballOwnerGO != this.gameObject && MainCamera.GetComponent<Ball>().ballOwnerGO != null){
						GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().blockedFor = 5;
						GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position + new Vector3(0,0,2);
					}
					GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(this.gameObject);
					GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
				}
				
			}
		}
		
		// Auto-steering for players not under direct control; visitors always use it. Nothing
		// moves until the target is more than 0.3 away.
		if(position != new Vector3(0,0,0)){
			if(bBallOwner == false & bActivated == false || hv == "visitor"){
				if(Vector3.Distance(transform.position,position) > 0.3f){
					// A sharp turn (over 5°) near the target (under 5 units) moves at half the
					// usual step: speed/12 instead of speed/6, or 1.67 against 3.33 units/s at
					// speed 20.
					if(Quaternion.Angle(transform.rotation,Quaternion.LookRotation(position - transform.position)) > 5 && Vector3.Distance(transform.position,position) < 5){
						if(mark != "G"){
							transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(position - transform.position),Time.time * fRspeed);
							transform.Translate(Vector3.forward * divide * actualPerformance * speed * Time.deltaTime/12);
						}
						if(setRunAnimation()){ this.GetComponent<Anim>().setAnimation("Run",true); }
					}
					else {
						if(bBallOwner == false && bNearToBall == false && position == new Vector3(0,0,0)){
							transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - transform.position),Time.time * fRspeed);
						}
						else if(position != new Vector3(0,0,0) & (MainCamera.GetComponent<Camera>().bSceneArrive || MainCamera.GetComponent<Camera>().bEndMatch || MainCamera.GetComponent<Match>().minute > 0)){
							if(mark != "G"){
								transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(position - transform.position),Time.time * fRspeed);
								transform.Translate(Vector3.forward * divide * actualPerformance * speed * Time.deltaTime/6);
							}
							if(setRunAnimation()){ playerAnimation(); }
				
							bTurn = false;
						}
					}
					// Players marked "G" never translate here; they only keep facing the ball.
					if(mark == "G"){
						transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - transform.position),Time.time * fRspeed);
					}
					
				}
			}
		}
		
		// Arrival clears the target and drops actualPerformance to 0.5. The next run then starts
		// slower and climbs back by 0.05 per frame.
		distanceToPosition = Vector3.Distance(transform.position,position);
		if(distanceToPosition < 0.3f){
			position = new Vector3(0,0,0);
			actualPerformance = 0.5f;
		}
	
		// Keeps the player upright by zeroing pitch and roll and keeping only the yaw.
		if(transform.rotation.eulerAngles.x != 0 | transform.rotation.eulerAngles.z != 0) {
			transform.eulerAngles = new Vector3(0,transform.rotation.eulerAngles.y,0);
		}
		
		// The keeper routine runs every frame, while other players replan only when
		// positionNextTime expires.
		if(mark == "G"){
			playerAutoMoveKeeper();
		}
		
		if(positionNextTime < 0){
			if(mark != "G"){
				playerAutoMove();
			}
			positionNextTime = Random.Range(0.1f,1);
			// The sprint mesh shows only when performance is above 1.25, such as the 1.25–1.4
			// given by playerAutoMove to the teammate nearest LBO.
			if(performance > 1.25){
				disableEnableSprint(true);
			}
			else {
				disableEnableSprint(false);
			}
		}
		// Counter-rotates the Sprint child so it keeps a world yaw of 0 while the body turns.
		transform.Find("Sprint").transform.localEulerAngles = new Vector3(0,-transform.rotation.eulerAngles.y,0);
		if(bBallOwner || bActivated){
			transform.FindChild("on_off").active = true;
		}
		else {
			transform.FindChild("on_off").active = false;
		}
		
		positionNextTime -= Time.deltaTime;
		
		// Dribble. The ball is placed ballDistance ahead along the holder's facing and given spin.
		if(bBallOwner){
			if(ballNextTime > 0){
				ballNextTime -= Time.deltaTime;
			}
			else {
				ballAction = true;
			}
			// Reverses direction whenever ballDistance leaves [ballMinDistance, ballMaxDistance].
			// Reaching the maximum also pauses the cycle for 4–7 s; the integer range excludes 8.
			if(ballAction){
				if(ballDistance < ballMinDistance || ballDistance > ballMaxDistance){
					ballUpDown = ballUpDown*-1;
				
					if(ballDistance >= ballMaxDistance){
						ballDistance = ballMaxDistance;
						ballAction = false;
						ballNextTime = Random.Range(4,8);
					}
					if(ballDistance < ballMinDistance){
						ballDistance = ballMinDistance;
					}
				}
				ballDistance += Time.deltaTime*1*ballUpDown;
			}
			
			if(ballDistance < 0.75f){
				ballDistance = 0.75f;
			}
			// The ball is moved only if the camera's Ball component also names this object as
			// owner. The torque on the next line is applied either way.
			Vector3 newBallP = detour(transform.position,ballDistance,transform.rotation.eulerAngles.y);
			if(this.gameObject == MainCamera.GetComponent<Ball>().ballOwnerGO){
				GameObject.Find("Ball").transform.position = newBallP;
			}
			GameObject.Find("Ball").rigidbody.AddRelativeTorque(0,0,5);
		}
		// The slide input flag is cleared before slide runs, so one press gives one slide.
		if(bActivated & hv == "home" & MainCamera.GetComponent<Controller>().bSlide){
			MainCamera.GetComponent<Controller>().bSlide = false;
			slide();
		}
		
		// When no clip is playing on the model, playerAnimation chooses one, so the player never
		// freezes without an animation.
		if(this.transform.FindChild("Futbolero_genericAnm").animation.isPlaying == false){
			playerAnimation();
		}
		
	}
	
	/// <summary>
	/// Chase point. It is the ball itself when nobody holds it or for home players, and 0.35
	/// further along z for visitors.
	/// </summary>
	private Vector3 getPositionByBall(){
		if(MainCamera.GetComponent<Ball>().ballOwnerGO == null){ return this.Ball.transform.position; }
		if(hv == "home"){ return this.Ball.transform.position; }
		else if(hv == "visitor"){ return this.Ball.transform.position+new Vector3(0,0,0.35f); }
		return this.Ball.transform.position;
	}
	
	/// <summary>
	/// Slide tackle. The target is set 1.5 units beyond the ball along the slider's facing. It may
	/// take the ball from a holder within 1.5, then rolls a 50% chance of a whistled foul that
	/// reloads the scene as a penalty or a kick.
	/// </summary>
	private void slide(){
		position = detour(this.Ball.transform.position,1.5f,transform.rotation.eulerAngles.y);
		if(MainCamera.GetComponent<Ball>().ballOwnerGO != null & Vector3.Distance(transform.position,MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position) < 1.5f){
			GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Anim>().setAnimation("StandUp",true);
			GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Anim>().setAnimation("Run",false);
			// Knocks the holder aside. detour((0,0,1),1.5,yaw+45) adds an offset that carries the
			// extra 1 on z. At yaw 0 it is about (1.06,0,2.06). The holder is then blocked for 2.5
			// s.
			GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.position+detour(new Vector3(0,0,1),1.5f,GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.rotation.eulerAngles.y+45);
			GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().blockedFor = 2.5f;
			GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(this.gameObject);
		}
		// A visitor foul is checked without a distance test. It becomes a penalty inside x > 84,
		// 17 < z < 33, and otherwise a kick for home at the ball's spot.
		if(hv == "visitor" & Random.Range(0f,1f) < 0.5){
			if(Ball.transform.position.x > 84 & Ball.transform.position.z > 17 & Ball.transform.position.z < 33){
				GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
				GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bPenalty");
				GameObject.Find("Boo").audio.Play();
			}
			else{
				GameObject.Find("Main Camera").GetComponent<Kick>().ballOwner = "home";
				GameObject.Find("Main Camera").GetComponent<Kick>().position = this.Ball.transform.position;
				GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
				GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bKick");
				GameObject.Find("Boo").audio.Play();
			}
			GameObject.Find("Whistle").audio.Play();
		}
		// A home foul is checked only within 1.2 of the ball. The penalty box is x < 16, 17 < z <
		// 33, and otherwise the kick goes to the visitor.
		if(hv == "home" & Random.Range(0f,1f) < 0.5 & Vector3.Distance(transform.position,Ball.transform.position)<1.2f){
			if(Ball.transform.position.x < 16 & Ball.transform.position.z > 17 & Ball.transform.position.z < 33){
				GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
				GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bPenalty");
				GameObject.Find("Boo").audio.Play();
			}
			else{
				GameObject.Find("Main Camera").GetComponent<Kick>().ballOwner = "visitor";
				GameObject.Find("Main Camera").GetComponent<Kick>().position = this.Ball.transform.position;
				GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
				GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bKick");
				GameObject.Find("Boo").audio.Play();
			}
			GameObject.Find("Whistle").audio.Play();
		}
		// Slide speed of 4. playerAnimation lowers it once the Slide state ends, and Update resets
		// percentageSpeed to 1 each frame outside scene arrival.
		percentageSpeed = 4;
		this.GetComponent<Anim>().setAnimation("Slide",true);
		GameObject.Find("Slide").audio.Play();
		this.GetComponent<Anim>().setAnimation("Run",false);
	}
	
	/// <summary>
	/// Keeper positioning. The order is: chase a near ball, do nothing while holding, dodge an
	/// opposing shot, walk back when far from its own end, track the ball from a fixed centre, and
	/// finally try a save.
	/// </summary>
	private void playerAutoMoveKeeper(){
		if(bNearToBall){
			position = this.Ball.transform.position;
			return;
		}
		if(bBallOwner){
			return;
		}
		
		// Shot reaction. The last action was a "shot" by the other side, the ball is within 10,
		// and it is past the keeper on the x axis. The keeper shifts away from the ball by
		// normalizeVector(...)·deltaTime/20 in local space and skips the rest.
		if(MainCamera.GetComponent<Ball>().LBO != null && MainCamera.GetComponent<Ball>().lastAction == "shot" & MainCamera.GetComponent<Ball>().LBO.GetComponent<Player>().hv != hv  & Vector3.Distance(transform.position,this.Ball.transform.position) < 10){
			if(hv == "home" & this.Ball.transform.position.x > transform.position.x || hv == "visitor" & this.Ball.transform.position.x < transform.position.x){
				Vector3 target = (transform.position - this.Ball.transform.position);
				transform.Translate(normalizeVector(target)*Time.deltaTime/20);
				print("1.keeper jump");
				return;
			}
		}
		
		// More than 6 units from (0,0,25), the home keeper walks toward (5,0,25) at deltaTime/40,
		// which is 0.025 units per second.
		if(bNearToBall == false & bBallOwner == false & hv == "home" & Vector3.Distance(transform.position,new Vector3(0,0,25)) > 6){
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - new Vector3(5,0,25)),Time.deltaTime * fRspeed);
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(5,0,25),Time.deltaTime/40);
			if(Vector3.Distance(transform.position,new Vector3(5,0,25)) > 0.5){
				this.GetComponent<Anim>().setAnimation("Walk",false);
			}
			return;
		}
		else if(!bNearToBall & !bBallOwner & hv == "visitor" & Vector3.Distance(transform.position,new Vector3(100,0,25)) > 6 & Vector3.Distance(transform.position,new Vector3(100,0,25)) > 0.3f){
			// The visitor keeper mirrors this around (100,0,25), walking toward (95,0,25).
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - new Vector3(95,0,25)),Time.deltaTime * fRspeed);
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(95,0,25),Time.deltaTime/40);
			if(Vector3.Distance(transform.position,new Vector3(95,0,25)) > 0.5){
				this.GetComponent<Anim>().setAnimation("Walk",false);
			}
			return;
		}
		
		// Home tracking applies while ball x exceeds 3 and ball x + 1 exceeds the keeper's x.
		if(hv == "home" & this.Ball.transform.position.x + 1 > transform.position.x & this.Ball.transform.position.x > 3){
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - new Vector3(0,this.Ball.transform.position.y,0) - new Vector3(0,0,25)),Time.deltaTime * fRspeed);
			
			// normalizeVector makes the larger of |x| and |z| equal to 1, so the target lies on a
			// square of half-width 5 around (0,0,25). Example: a ball at (20,0,30) gives
			// (20,0,5)/20·5 = (5,0,1.25), so the target is (5,0,26.25).
			Vector3 vector = normalizeVector(this.Ball.transform.position - new Vector3(0,0,25)) * 5;
			
			transform.position = Vector3.MoveTowards(transform.position,vector+new Vector3(0,0,25),Time.deltaTime);
			
			
			print("3.home keeper "+(vector+new Vector3(0,0,25))+"current "+transform.position);
			position = new Vector3(0,0,0);
			if(Vector3.Distance(transform.position,vector+new Vector3(0,0,25)) > 0.5){
				this.GetComponent<Anim>().setAnimation("Walk",false);
			}
			else {
				// Close to its spot, the keeper plays ShortStrafe at most once per 0.5 s and Wait
				// otherwise.
				if(lastKeeperMove+0.5f < Time.time){
					this.GetComponent<Anim>().setAnimation("ShortStrafe",false);
					lastKeeperMove = Time.time;
				}
				else {
					this.GetComponent<Anim>().setAnimation("Wait",false);
				}
			}
			
			// Save. With no holder, the ball within 1.7 and a recorded shotDistance above 0, the
			// ball is stopped, set 1 unit toward +x and given a small random push.
			if(MainCamera.GetComponent<Ball>().ballOwnerGO == null & Vector3.Distance(transform.position,this.Ball.transform.position) < 1.7 & MainCamera.GetComponent<Ball>().shotDistance > 0){
				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwnerNull();
				GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
				GameObject.Find("Ball").transform.position = transform.position  + new Vector3(1,0,0);
				GameObject.Find("Ball").rigidbody.AddForce(new Vector3(-Random.Range(1f,2f),Random.Range(0.3f,1.5f),Random.Range(-1f,1f)));
				GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
			}
		}
		else if(hv == "visitor" & this.Ball.transform.position.x - 1 < transform.position.x & this.Ball.transform.position.x < 97){
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(this.Ball.transform.position - new Vector3(0,this.Ball.transform.position.y,0) - new Vector3(100,0,25)),Time.deltaTime * fRspeed);
			
			Vector3 vector = normalizeVector(this.Ball.transform.position - new Vector3(100,0,25)) * 5;
			transform.position = Vector3.MoveTowards(transform.position,vector+new Vector3(100,0,25),Time.deltaTime);
			position = new Vector3(0,0,0);
			if(Vector3.Distance(transform.position,vector+new Vector3(100,0,25)) > 0.5){
				this.GetComponent<Anim>().setAnimation("Walk",false);
			}
			else {
				if(lastKeeperMove+0.5f < Time.time){
					this.GetComponent<Anim>().setAnimation("ShortStrafe",false);
					lastKeeperMove = Time.time;
				}
				else {
					this.GetComponent<Anim>().setAnimation("Wait",false);
				}
			}
		}
		// This runs after either tracking branch and for a keeper that took neither. It places the
		// ball 1 unit toward −x.
		if(MainCamera.GetComponent<Ball>().ballOwnerGO == null && Vector3.Distance(transform.position,this.Ball.transform.position) < 1.7 && MainCamera.GetComponent<Ball>().shotDistance > 0){
			GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwnerNull();
			GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
			GameObject.Find("Ball").transform.position = transform.position  - new Vector3(1,0,0);
			GameObject.Find("Ball").rigidbody.AddForce(new Vector3(-Random.Range(1f,2f),Random.Range(0.3f,1.5f),Random.Range(-1f,1f)));
			GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
		}
	}
	
	
	
	/// <summary>
	/// Periodic replan for non-keepers. The target is the nearest teammate's drift from its base,
	/// plus a random offset by mark and possession, clamped to lanes and to the opposing outfield
	/// extent. It may also trigger a visitor slide or a random stop.
	/// </summary>
	private void playerAutoMove(){	
		// standUp mirrors the x and z offsets for the visitor side.
		float standUp = 1;
		if(hv != "home"){
			standUp = -1;
		}
		if(bActivated){
			return;
		}
		if(bBallOwner){
			return;
		}
		// Saved before the new target is computed, for the reversal check at the end.
		lastPosition = position;
		string ballOwner = string.Empty;
		// A player chasing the ball keeps its target unless it is under a cooldown.
		if(bNearToBall & blockedFor == 0){
			return;
		}
		if(hv != "visitor" && this.gameObject == MainCamera.GetComponent<Ball>().ballOwnerGO){
			return;
		}
		// Index 1 never auto-moves. minMaxPosition also excludes it.
		if(index == 1){ return; }
		if(MainCamera.GetComponent<Match>().minute == 0){ return; }
		if(MainCamera.GetComponent<Match>().minute == 0 || MainCamera.GetComponent<Match>().minute == MainCamera.GetComponent<Match>().matchTime/2+1){ return; }
		if(MainCamera.GetComponent<Ball>().ballOwnerGO != null){
			ballOwner = MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv;
		}
		// A visitor within 1.5 of a home holder has a 3% chance per replan (every 0.1–1 s) to
		// slide.
		if(hv == "visitor" & Vector3.Distance(this.Ball.transform.position,transform.position) < 1.5f & MainCamera.GetComponent<Ball>().ballOwnerGO != null & Random.Range(0f,1f) < 0.03f && MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv == "home"){
			slide();
		}
		// The team shifts as a block: each player starts from the nearest teammate's displacement
		// from base. When none is returned, the previous targetPosition stays and the offsets
		// below add onto it.
		GameObject nearestPlayerToBall = MainCamera.GetComponent<Ball>().getNearestPlayerToBall(hv,this.gameObject);
		if(nearestPlayerToBall != null){
			targetPosition = nearestPlayerToBall.GetComponent<Player>().transform.position - nearestPlayerToBall.GetComponent<Player>().base_position;
		}
		
		// Default pace. Each mark branch below may override it.
		performance = 1;
		
		
		// Random integer offsets by mark, split by whether this side owns the ball. Integer
		// Random.Range excludes its upper bound, so (-2,2) gives z from -2 to 1, and "W" with the
		// ball gets x from 10 to 19.
		if(ballOwner != hv){
			if(mark == "C"){
				targetPosition +=  new Vector3(Random.Range(2,-14),0,Random.Range(-2,2)) * standUp;
				performance = 0.85f;
			}
			else if(mark == "CW"){
				targetPosition +=  new Vector3( Random.Range(2,-14),0,Random.Range(-2,2)) * standUp;
				performance = 0.9f;
			}
			else if(mark == "M"){
				targetPosition +=  new Vector3( Random.Range(2,-14),0,Random.Range(-2,2)) * standUp;
				performance = 1.05f;
			}
			else if(mark == "W"){
				targetPosition +=  new Vector3( Random.Range(4,10),0,Random.Range(-2,2)) * standUp;
				performance = 1.1f;
			}
			else if(mark == "F"){
				targetPosition +=  new Vector3( Random.Range(-2,-18),0,Random.Range(-2,2)) * standUp;
				performance = 1.1f;
			}
		}
		else {
			if(mark == "C"){
				targetPosition +=  new Vector3( Random.Range(0,-10),0,Random.Range(-2,2)) * standUp;
				performance = 1.15f;
			}
			else if(mark == "CW"){
				targetPosition +=  new Vector3( Random.Range(2,-10),0,Random.Range(-2,2)) * standUp;
				performance = 1.15f;
			}
			else if(mark == "M"){
				targetPosition +=  new Vector3( Random.Range(3,-3),0,Random.Range(-2,2)) * standUp;
			}
			else if(mark == "W"){
				targetPosition +=  new Vector3( Random.Range(10,20),0,Random.Range(-2,2)) * standUp;
				performance = 0.85f;
			}
			else if(mark == "F"){
				targetPosition +=  new Vector3( Random.Range(5,10),0,Random.Range(-2,2)) * standUp;
				performance = 0.8f;
			}
		}
		
		// The teammate nearest LBO (or the ball when LBO is null) gets 1.25–1.4, which can switch
		// on the sprint mesh.
		if(this.gameObject == getNearPlayerToBallOwner(hv)){
			performance = Random.Range(1.25f,1.4f);
		}
		
		// Keeps the z offset near ±7. For example, 9 becomes 7 plus a random 0–1.
		if(targetPosition.z > 7){
			targetPosition = new Vector3(targetPosition.x,0,7+Random.Range(0f,1f));
		}
		else if(targetPosition.z < -7){
			targetPosition = new Vector3(targetPosition.x,0,-7+Random.Range(-1f,0f));
		}
		position = base_position + targetPosition;
		
		// Lane floors for home (16, 24, 36 by mark) and ceilings for visitor (84, 76, 64), each
		// with random integer jitter of −1 to +1.
		if(hv == "home"){
			if((mark == "C" || mark == "CW") & position.x < 16){
				position = new Vector3(16+Random.Range(2,-2),0,position.z);
			}
			else if((mark == "M" || mark == "W") & position.x < 24){
				position = new Vector3(24+Random.Range(2,-2),0,position.z);
			}
			else if(mark == "F" & position.x < 36){
				position = new Vector3(36+Random.Range(2,-2),0,position.z);
			}
		}
		else if(hv == "visitor"){
			if((mark == "C" || mark == "CW") & position.x > 84){
				position = new Vector3(84+Random.Range(2,-2),0,position.z);
			}
			else if((mark == "M" || mark == "W") & position.x > 76){
				position = new Vector3(76+Random.Range(2,-2),0,position.z);
			}
			else if(mark == "F" & position.x > 64){
				position = new Vector3(64+Random.Range(2,-2),0,position.z);
			}
		}
		
		// Home targets cannot pass the largest x of a Visitor-tagged player, and visitor targets
		// cannot go below the smallest x of a Home-tagged player.
		float minMaxValue;
		if(hv == "home"){
			minMaxValue = minMaxPosition("Visitor","max");
			if(position.x > minMaxValue){
				position = position - new Vector3(position.x-minMaxValue,0,0);
			}
		}
		else {
			minMaxValue = minMaxPosition("Home","min");
			if(position.x < minMaxValue){
				position = position + new Vector3(minMaxValue-position.x,0,0);
			}
		}
		
		position = new Vector3(position.x,0,position.z);
		
		// If the player already stands beyond both the previous and the new target on the same x
		// side, there is a 10% chance it stops, plays Wait and is blocked for 1 s. Update then
		// also clears its ownership flags, because 1 exceeds 0.1.
		if(transform.position.x > lastPosition.x & transform.position.x > position.x || transform.position.x < lastPosition.x & transform.position.x < position.x){
			if(Random.Range(0f,1f) < 0.1f){
				position = new Vector3(0,0,0);
				this.GetComponent<Anim>().setAnimation("Wait",false);
				blockedFor = 1;
			}
		}
		
	}
	
	/// <summary>
	/// Scans one tag, excluding index 1, for the smallest or largest x. With no players it returns
	/// the starting values: 500 for "min" and 0 for "max". The parameter hides the hv field.
	/// </summary>
	private float minMaxPosition(string hv,string minMax){
		float minMaxVal = 0;
		if(minMax == "min"){	
			minMaxVal = 500;
		}
		else {
			minMaxVal = 0;
		}
		GameObject[] measureplayer = GameObject.FindGameObjectsWithTag(hv);
		foreach( GameObject thePlayer in measureplayer) {
			if(thePlayer.GetComponent<Player>().index != 1){
				// `&` binds tighter than `|`, so each side of the `|` pairs a comparison with its
				// mode.
				if(thePlayer.GetComponent<Player>().transform.position.x < minMaxVal & minMax == "min" | thePlayer.GetComponent<Player>().transform.position.x > minMaxVal & minMax == "max"){
					minMaxVal = thePlayer.GetComponent<Player>().transform.position.x;
				}
			}
		}
		return minMaxVal;
	}
	
	/// <summary>
	/// Keeper clearance with a fixed force of 5.5. Home uses Match.vector; visitor uses a fixed
	/// (-100, 65, about -25) direction. The ball is then dropped to y 0 and pushed.
	/// </summary>
	public void keeperKick(){
		this.GetComponent<Anim>().setAnimation("Kick",true);
		
		float force = Random.Range(5.5f,5.5f);
		
		Vector3 hit = MainCamera.GetComponent<Match>().vector;
		
		float distance = 0;
		if(hv == "home"){
			// Angle in degrees between Match.vector and the direction to (100,0,25). Visitors
			// leave it at 0, which also satisfies the next test before their direction is
			// replaced.
			distance = Quaternion.Angle(Quaternion.LookRotation(hit),Quaternion.LookRotation(new Vector3(100,0,25)));
		}
		if(distance < 60 || distance > 60 && hv == "home") {
			hit = MainCamera.GetComponent<Match>().vector;
			hit = new Vector3(hit.x,hit.x*0.65f,hit.z);
		}
		if(hv == "visitor"){
			hit = new Vector3(-100,65,-25+Random.Range(5,-5));
		}
		
		// f is the larger of |x| and |z|. Dividing the force by it keeps the push size independent
		// of how long the aim vector is. Example: (-100,65,-25) gives f=100, then (-100,0,25)
		// lifted by 100/1.2 ≈ 83.3, scaled by mass·5.5·300/100.
		float f;
		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			f = Mathf.Abs(hit.x);
		}
		else {
			f = Mathf.Abs(hit.z);
		}
		// z is negated back, because Match.vector and the fixed vector store z flipped. The
		// earlier y is discarded and replaced by the lift below.
		hit = new Vector3(hit.x,0,-1*hit.z);

		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			hit = hit + new Vector3(0,Mathf.Abs(hit.x/1.2f),0);
		}
		else {
			hit = hit + new Vector3(0,Mathf.Abs(hit.z/1.2f),0);
		}
		
		GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position+new Vector3(0,-GameObject.Find("Ball").transform.position.y,0);
		GameObject.Find("Ball").rigidbody.AddForce(hit*GameObject.Find("Ball").rigidbody.mass*force*300/f);
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
		GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "keeperKick";
	}
	
	/// <summary>
	/// Fixed-strength kick of 6.5. With ball x under 50 it aims at (0,0,25) with a random integer z
	/// jitter of −2 to 1; otherwise it uses Match.vector. It records shotDistance, which the keeper
	/// save needs above 0.
	/// </summary>
	public void kick(){
		this.GetComponent<Anim>().setAnimation("Kick",true);
		
		float force = Random.Range(6.5f,6.5f);
		
		Vector3 hit;
		if(Ball.transform.position.x < 50){
			GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(this.Ball.transform.position,new Vector3(0,0,25));
			hit = new Vector3(0,0,25) - this.Ball.transform.position + new Vector3(0,0,Random.Range(-2,2));
			// z is negated here and back again after f is taken, so the pushed direction matches
			// the true aim. Example: ball (20,0,25) with no jitter gives (-20,0,0), f=20, lift 10,
			// force (-20,10,0)·mass·97.5.
			hit = new Vector3(hit.x,hit.x*0.2f,hit.z*-1f);
		}
		else {
			GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(this.Ball.transform.position,new Vector3(100,0,25));
			hit = MainCamera.GetComponent<Match>().vector;
		}

		float f;
		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			f = Mathf.Abs(hit.x);
		}
		else {
			f = Mathf.Abs(hit.z);
		}
		// Guards the division when both horizontal components are 0.
		if(f == 0){ f = 1; }
		hit = new Vector3(hit.x,0,-1*hit.z);

		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			hit = hit + new Vector3(0,Mathf.Abs(hit.x)/2,0);
		}
		else {
			hit = hit + new Vector3(0,Mathf.Abs(hit.z)/2,0);
		}
		
		GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position+new Vector3(0,-GameObject.Find("Ball").transform.position.y,0);
		GameObject.Find("Ball").rigidbody.AddForce(hit*GameObject.Find("Ball").rigidbody.mass*force*300/f);
		
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
		GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "kick";
		
		// The kicker cannot regain the ball for 0.75 s.
		blockedFor = 0.75f;
	}
	
	/// <summary>
	/// Shot with a random force of 5–9. It only runs while play is live. After the push, opposing
	/// keepers are sent 2 units along z and play Catch.
	/// </summary>
	public void shot(){
		if(!MainCamera.GetComponent<Match>().bCanPlay){
			return;
		}
		this.GetComponent<Anim>().setAnimation("Kick",true);
		GameObject.Find("BallSound").audio.Play();
		float force = Random.Range(5f,9f);
		
		Vector3 hit;

		if(Ball.transform.position.x < 50){
			GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(this.Ball.transform.position,new Vector3(0,0,25));
			// The ×1000 cancels out in the division by f, so only the direction counts. The random
			// integer z jitter runs from −8 to 7.
			hit = ((new Vector3(0,0,25) - this.Ball.transform.position) + new Vector3(0,0,Random.Range(-8,8))) * 1000;
			hit = new Vector3(hit.x,hit.y,hit.z*-1f);
		}
		else {
			GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(this.Ball.transform.position,new Vector3(100,0,25));
			hit = MainCamera.GetComponent<Match>().vector;
			// Beyond 16 units the aim spreads by up to a third of the distance. For example, 30
			// gives ±10 on z.
			if(GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance > 16){
				hit = hit + new Vector3(0,0,Random.Range(GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance/3*-1,GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance/3));
			}
		}
		
		float f;
		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			f = Mathf.Abs(hit.x);
		}
		else {
			f = Mathf.Abs(hit.z);
		}
		if(f == 0){ f = 1; }
		
		hit = new Vector3(hit.x,0,-1*hit.z);

		if(Mathf.Abs(hit.x) > Mathf.Abs(hit.z)){
			hit = hit + new Vector3(0,Mathf.Abs(hit.x/5),0);
		}
		else {
			hit = hit + new Vector3(0,Mathf.Abs(hit.z/5),0);
		}
		
		GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position+new Vector3(0,-GameObject.Find("Ball").transform.position.y,0);
		GameObject.Find("Ball").rigidbody.AddForce(hit*GameObject.Find("Ball").rigidbody.mass*force*300/f);
		
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
		GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "shot";
		blockedFor = 0.75f;
		// oHV is the opposing side's tag. pos is detour from the ball by the distance to that
		// side's target point, with the angle from Vector3.Angle between the two position vectors.
		float distance; float angle;string oHV;
		if(hv == "home"){
			oHV = "Visitor";
			distance = Vector3.Distance(this.Ball.transform.position,new Vector3(100,0,25));
			angle = Vector3.Angle(this.Ball.transform.position,new Vector3(100,0,25));
		}
		else {
			oHV = "Home";
			distance = Vector3.Distance(this.Ball.transform.position,new Vector3(0,0,25));
			angle = Vector3.Angle(this.Ball.transform.position,new Vector3(0,0,25));
		}
		Vector3 pos = detour(this.Ball.transform.position,distance,angle);
		GameObject[] player = GameObject.FindGameObjectsWithTag(oHV);
	    foreach(GameObject onePlayer in player)
	    {
	        // Each opposing keeper steps 2 units along z toward pos's side of its own z and is
	        // blocked for 1 s.
	        if(onePlayer.GetComponent<Player>().mark == "G"){
	        	if(pos.z > onePlayer.transform.position.z){
		        	onePlayer.GetComponent<Player>().position = onePlayer.GetComponent<Player>().transform.position +  new Vector3(0,0,2);
		        }
		        else {
		        	onePlayer.GetComponent<Player>().position = onePlayer.GetComponent<Player>().transform.position +  new Vector3(0,0,-2);
		        }
		        onePlayer.GetComponent<Anim>().setAnimation("Catch",true);
		        onePlayer.GetComponent<Player>().blockedFor = 1;
	        }
	    }
	}
	
	/// <summary>
	/// Set-piece kick at strength 5.1 along the given vector, which is stored with z flipped. It
	/// clears the Aut and Camera bAut flags, lifts by half the dominant component, and nudges the
	/// ball up 0.1 before pushing.
	/// </summary>
	public void corner(Vector3 vector){
		this.GetComponent<Anim>().setAnimation("Kick",true);
		GameObject.Find("BallSound").audio.Play();
		
		strenght = 5.1f;

		blockedFor = 0.5f;
		
		MainCamera.GetComponent<Aut>().bAut = false;
		MainCamera.GetComponent<Camera>().bAut = false;
		
		float f;
		if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
			f = Mathf.Abs(vector.x);
		}
		else {
			f = Mathf.Abs(vector.z);
		}
		if(f == 0){ f = 1; }
		
		vector = new Vector3(vector.x,0,-1*vector.z);

		if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
			vector = vector + new Vector3(0,Mathf.Abs(vector.x/2),0);
		}
		else {
			vector = vector + new Vector3(0,Mathf.Abs(vector.z/2),0);
		}
		
		GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
		GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0,0.1f,0);
		GameObject.Find("Ball").rigidbody.AddForce(vector*GameObject.Find("Ball").rigidbody.mass*strenght*300/f);
		
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
		GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "corner";
	}
	
	/// <summary>
	/// Long pass. Teammates are walked from distance rank 1 to 10, and the first one more than 20
	/// units away within 45° of the requested direction becomes the receiver. The ball is then
	/// pushed along a lifted vector and nearby players are briefly blocked. Without a match the
	/// requested direction is used.
	/// </summary>
	public void longPass(string hv,float strenght,Vector3 vector){
		this.GetComponent<Anim>().setAnimation("Pass",true);
		GameObject.Find("BallSound").audio.Play();
		this.bBallOwner = false;
		if(strenght < 2.5f){
			strenght = 2.5f;
		}
		
		
		GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
		
		float f;
		Vector3 playerVector = Vector3.zero;
		bool passPlayerFound = false;
		string ohv;
		if(hv == "home"){
			ohv = "Home";
		}
		else {
			ohv = "Visitor";
		}
		// The hv argument selects the teammate tag: "home" gives "Home", and anything else gives
		// "Visitor".
		GameObject[] goTeam; goTeam = GameObject.FindGameObjectsWithTag (ohv);
		GameObject.Find("Main Camera").GetComponent<Public>().setPlayerDistanceToBall(hv);
		for(int i=1;i<11;i++){
			if(passPlayerFound == false){
				foreach(GameObject onePlayer in goTeam){
					if(onePlayer.GetComponent<Player>().distanceOrderToBall == i){
						playerVector = onePlayer.transform.position - this.Ball.transform.position;
						playerVector = new Vector3(playerVector.x,0,playerVector.z*-1f);
						float distance = Vector3.Distance(onePlayer.transform.position,this.Ball.transform.position);
						// Only candidates beyond 20 pass, so the table below yields 4.5 (20–25) or
						// 4, and the cap then brings both to 4.
						if(distance > 20 && Vector3.Angle(vector,playerVector) < 45){
							strenght = strenght*Vector3.Distance(onePlayer.transform.position,this.Ball.transform.position)/1.5f;
							if(distance < 5){
								strenght = 2.3f;
							}
							else if(distance < 10){
								strenght = 3;
							}
							else if(distance < 15){
								strenght = 3.5f;
							}
							else if(distance < 20){
								strenght = 4;
							}
							else if(distance < 25){
								strenght = 4.5f;
							}
							else {
								strenght = 4;
							}
							if(strenght < 1.5){
								strenght = 1.5f;
							}
							if(strenght > 4){
								strenght = 4;
							}
							// The receiver's position is flipped on z, matching the z-negated
							// convention of `vector`.
							GameObject.Find("Ball").transform.rotation = Quaternion.LookRotation(new Vector3(onePlayer.transform.position.x,0,-1*onePlayer.transform.position.z));
							drawLineFrom = this.Ball.transform.position;
	    					drawLineTo = onePlayer.transform.position;
							vector = drawLineTo - drawLineFrom;
							vector = new Vector3(vector.x,0.1f,-1f*vector.z);
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = onePlayer.gameObject;
							
							// Enlarges the receiver's capsule collider to height 6 and radius 3.
							CapsuleCollider capsule = onePlayer.transform.GetComponent<CapsuleCollider>();
							capsule.height = 6;
							capsule.radius = 3;
							capsule.center = new Vector3(0,0.06f,-0.6f);
							
							
							// break leaves only the inner loop. The flag then skips the remaining
							// ranks.
							passPlayerFound = true;
							break;
						}
					}
				}
			}
		}
		{
			
			if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
				f = Mathf.Abs(vector.x);
			}
			else {
				f = Mathf.Abs(vector.z);
			}
			// The lift is 0.03·f plus a third of the dominant component. Example: a receiver 24
			// units along x gives f=24 and y = 0.72 + 8.
			vector = new Vector3(vector.x,0.03f*f,-1f*vector.z);

			if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
				vector = vector + new Vector3(0,Mathf.Abs(vector.x/3),0);
			}
			else {
				vector = vector + new Vector3(0,Mathf.Abs(vector.z/3),0);
			}
			// This guard comes after f has been used for the lift but before the force division.
			if(f == 0){ f = 1; }
			
			GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position+new Vector3(0,-GameObject.Find("Ball").transform.position.y,0);
			GameObject.Find("Ball").rigidbody.AddForce(vector*GameObject.Find("Ball").rigidbody.mass*strenght*300/f);
			
			GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
			GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "longPass";
			
			// Players from either side within 1.7 of the ball are blocked for 0.75 s, as is the
			// passer. This stops anyone reclaiming the ball at once.
			GameObject nearestPlayerHome = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("home",this.gameObject);
			GameObject nearestPlayerVisitor = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("visitor",this.gameObject);
			
			if(Vector3.Distance(this.Ball.transform.position,nearestPlayerHome.transform.position) < 1.7f){
				nearestPlayerHome.GetComponent<Player>().blockedFor = 0.75f;
			}
			
			if(Vector3.Distance(this.Ball.transform.position,nearestPlayerVisitor.transform.position) < 1.7f){
				nearestPlayerVisitor.GetComponent<Player>().blockedFor = 0.75f;
			}
			
			this.blockedFor = 0.75f;
		}
	}
	
	/// <summary>
	/// Ground pass. It walks distance ranks 1–49 for the first teammate more than 1 unit away
	/// within 35° of the requested direction. It pushes the ball horizontally, falls back to a box
	/// check when no receiver was set, and briefly blocks players near the ball.
	/// </summary>
	public void pass(string hv,float strenght,Vector3 vector){
		this.GetComponent<Anim>().setAnimation("Pass",true);
		GameObject.Find("BallSound").audio.Play();
		this.bBallOwner = false;

		// Raised to at least 2.5 before the per-distance table replaces it.
		if(strenght < 2.5f){
			strenght = 2.5f;
		}
		
		GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
		
		float f;
		Vector3 playerVector = Vector3.zero;
		bool passPlayerFound = false;
		string ohv;
		if(hv == "home"){
			ohv = "Home";
		}
		else {
			ohv = "Visitor";
		}
		
		GameObject[] goTeam; goTeam = GameObject.FindGameObjectsWithTag (ohv);
		GameObject.Find("Main Camera").GetComponent<Public>().setPlayerDistanceToBall(hv);
		for(int i=1;i<50;i++){
			if(passPlayerFound == false){
				foreach(GameObject onePlayer in goTeam){
					if(onePlayer.GetComponent<Player>().distanceOrderToBall == i){
						playerVector = onePlayer.transform.position - this.Ball.transform.position;
						playerVector = new Vector3(playerVector.x,0,playerVector.z*-1f);
						float distance = Vector3.Distance(onePlayer.transform.position,this.Ball.transform.position);
						if(distance > 1 && Vector3.Angle(vector,playerVector) < 35){
							//estimation for whole speed
							strenght = strenght*Vector3.Distance(onePlayer.transform.position,this.Ball.transform.position)/1.5f;
							// Strength by distance: under 5 gives 2.3, 5–10 gives 3, 10–15 gives
							// 3.5, 15–20 gives 4, 20–25 gives 4.5 (capped to 4) and beyond that 4.
							// Example: 12 units gives 3.5.
							if(distance < 5){
								strenght = 2.3f;
							}
							else if(distance < 10){
								strenght = 3;
							}
							else if(distance < 15){
								strenght = 3.5f;
							}
							else if(distance < 20){
								strenght = 4;
							}
							else if(distance < 25){
								strenght = 4.5f;
							}
							else {
								strenght = 4;
							}
							if(strenght < 1.5){
								strenght = 1.5f;
							}
							if(strenght > 4){
								strenght = 4;
							}
							GameObject.Find("Ball").transform.rotation = Quaternion.LookRotation(new Vector3(onePlayer.transform.position.x,0,-1*onePlayer.transform.position.z));
							drawLineFrom = this.Ball.transform.position;
	    					drawLineTo = onePlayer.transform.position;
							vector = drawLineTo - drawLineFrom;
							vector = new Vector3(vector.x,0.1f,-1f*vector.z);
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = onePlayer.gameObject;
							
							CapsuleCollider capsule = onePlayer.transform.GetComponent<CapsuleCollider>();
							capsule.height = 6;
							capsule.radius = 3;
							capsule.center = new Vector3(0,0.06f,-0.6f);
							
							passPlayerFound = true;
							break;
						}
					}
				}
			}
		}
		{
			if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
				f = Mathf.Abs(vector.x);
			}
			else {
				f = Mathf.Abs(vector.z);
			}
			vector = new Vector3(vector.x,0.03f*f,-1f*vector.z);

			// The lift of a fifth of the dominant component is flattened by the next line, so the
			// pushed vector has no y.
			if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
				vector = vector + new Vector3(0,Mathf.Abs(vector.x/5),0);
			}
			else {
				vector = vector + new Vector3(0,Mathf.Abs(vector.z/5),0);
			}
			vector = new Vector3(vector.x,0,vector.z);
			GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position+new Vector3(0,-GameObject.Find("Ball").transform.position.y,0);
			
			// With f of 0 the ball gets no force, but ownership is still released.
			if(f != 0){
				GameObject.Find("Ball").rigidbody.AddForce(vector*GameObject.Find("Ball").rigidbody.mass*strenght*300/f);
			}
			
			GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
			GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "pass";
			
			// With no receiver, if a teammate stands in a box beside the passer on the side the
			// vector points (x from 7 behind to 4 ahead, up to 8 along z), passToPlayerGO is set
			// to the passer itself.
			if(MainCamera.GetComponent<Ball>().passToPlayerGO == null){
				foreach(GameObject onePlayer in goTeam){
					if(vector.z > 0 & vector.x > 0){
						if(onePlayer.transform.position.x+7 > transform.position.x & onePlayer.transform.position.x-4 < transform.position.x & onePlayer.transform.position.z > transform.position.z & onePlayer.transform.position.z < transform.position.z+8){
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = this.gameObject;
						}
					}
					else if(vector.z > 0 & vector.x < 0){
						if(onePlayer.transform.position.x-7 < transform.position.x & onePlayer.transform.position.x+4 > transform.position.x & onePlayer.transform.position.z > transform.position.z & onePlayer.transform.position.z < transform.position.z+8){
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = this.gameObject;
						}
					}
					else if(vector.z < 0 & vector.x > 0){
						if(onePlayer.transform.position.x+7 > transform.position.x & onePlayer.transform.position.x-4 < transform.position.x & onePlayer.transform.position.z < transform.position.z & onePlayer.transform.position.z+8 > transform.position.z){
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = this.gameObject;
						}
					}
					else if(vector.z < 0 & vector.x < 0){
						if(onePlayer.transform.position.x-7 < transform.position.x & onePlayer.transform.position.x+4 > transform.position.x & onePlayer.transform.position.z < transform.position.z & onePlayer.transform.position.z+8 > transform.position.z){
							GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = this.gameObject;
						}
					}
				}
			}
			
			GameObject nearestPlayerHome = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("home",this.gameObject);
			GameObject nearestPlayerVisitor = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("visitor",this.gameObject);
			
			if(Vector3.Distance(this.Ball.transform.position,nearestPlayerHome.transform.position) < 1.7f){
				nearestPlayerHome.GetComponent<Player>().blockedFor = 0.75f;
			}
			
			if(Vector3.Distance(this.Ball.transform.position,nearestPlayerVisitor.transform.position) < 1.7f){
				nearestPlayerVisitor.GetComponent<Player>().blockedFor = 0.75f;
			}
			
			this.blockedFor = 0.75f;
			
		}
	}
	
	/// <summary>
	/// Throw. Strength is replaced by 2 and the passer is blocked for 0.5 s. Example: Match.vector
	/// (0,0,50) gives f=50 and (0,10,-50)·mass·12.
	/// </summary>
	private void aut(float strenght,Vector3 vector){
		strenght = 2;
		this.blockedFor = 0.5f;
		// Clears the camera's bAut flag, while Aut.bAut is left as it is. corner clears both.
		MainCamera.GetComponent<Camera>().bAut = false;
		this.GetComponent<Anim>().setAnimation("Aut",true);
		float f;
		if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
			f = Mathf.Abs(vector.x);
		}
		else {
			f = Mathf.Abs(vector.z);
		}
		if(f == 0){ f = 1; }
		
		vector = new Vector3(vector.x,0,-1*vector.z);

		if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
			vector = vector + new Vector3(0,Mathf.Abs(vector.x/5),0);
		}
		else {
			vector = vector + new Vector3(0,Mathf.Abs(vector.z/5),0);
		}
		
		GameObject.Find("Ball").rigidbody.AddForce(vector*GameObject.Find("Ball").rigidbody.mass*strenght*300/f);
		GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
	}
	
	/// <summary>
	/// Scales so the larger of |x| and |z| becomes ±1 and drops y. Example: (4,7,-2) becomes
	/// (1,0,-0.5). If both x and z are 0 it divides by zero and returns non-finite values.
	/// </summary>
	public Vector3 normalizeVector(Vector3 vector){
		if(Mathf.Abs(vector.x) > Mathf.Abs(vector.z)){
			vector = vector/Mathf.Abs(vector.x);
		}
		else {
			vector = vector/Mathf.Abs(vector.z);
		}
		return new Vector3(vector.x,0,vector.z);
	}
	
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {		
		// Cached here and dereferenced by Update and by nearly every other method.
		Ball = GameObject.Find("Ball").gameObject;
		
		MainCamera = GameObject.Find("Main Camera").gameObject;
		
		//Materials
		
		tWhite = (Texture2D)Resources.Load("white");
		tBlack = (Texture2D)Resources.Load("black");
		tRedBrown = (Texture2D)Resources.Load("red_brown");
		
		if(hv == "home"){
			

		}
		else if(hv == "visitor"){
			// Visitors get the white texture on material slot 1 of the model mesh.
			transform.FindChild("Futbolero_genericAnm").transform.FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture = tWhite;
		}	
		
		// The selection indicator and the sprint mesh start hidden. Update shows them later.
		transform.FindChild("on_off").active = false;
		disableEnableSprint(false);
		
		// Only Home-tagged players reach the arrow-hiding step.
		if(this.tag != "Home") {
			return;
		}
		
		disableEnableChildren(transform.FindChild("arrow").transform.FindChild("Plane").gameObject,false);
	}
	
	/// <summary>
	/// Toggles only the Sprint child's MeshRenderer. Update calls this on each replan based on
	/// performance.
	/// </summary>
	public void disableEnableSprint(bool val){
		this.transform.FindChild("Sprint").GetComponent<MeshRenderer>().enabled = val;
	}
	
	/// <summary>
	/// Recursively sets every MeshRenderer and SkinnedMeshRenderer under obj, including obj itself.
	/// It does nothing unless this player is tagged "Home".
	/// </summary>
	public void disableEnableChildren(GameObject obj, bool val){
		if(this.tag != "Home") {
			return;
		}
		if(obj.GetComponent<MeshRenderer>() != null){
			obj.GetComponent<MeshRenderer>().enabled = val;
		}
		foreach(Transform child in obj.transform){
			if(child.GetComponent<MeshRenderer>() != null){
				child.GetComponent<MeshRenderer>().enabled = val;
			}
			if(child.GetComponent<SkinnedMeshRenderer>() != null){
				child.GetComponent<SkinnedMeshRenderer>().enabled = val;
			}
			disableEnableChildren(child.gameObject,val);
		}
	}
	
	/// <summary>
	/// Offsets origin by distance along a compass angle in degrees on the x–z plane, measured from
	/// +z toward +x and returned with y=0. Example: (10,0,10), 2, 90° gives (12,0,10), and 0° gives
	/// (10,0,12).
	/// </summary>
	public Vector3 detour(Vector3 origin, float distance, float angle){
		float z1 = origin.z + distance * Mathf.Cos(angle * (Mathf.PI / 180));
		float x1 = origin.x + distance * Mathf.Sin(angle * (Mathf.PI / 180));
		return new Vector3(x1,0,z1);
	}
	
	/// <summary>
	/// Returns the player of the given side nearest LBO, or nearest the ball when LBO is null. LBO
	/// itself and anything at exactly distance 0 are skipped. It returns null when no player
	/// qualifies.
	/// </summary>
	public GameObject getNearPlayerToBallOwner(string hv){
		float distance = 100000;
		GameObject player = null;
		GameObject ball = MainCamera.GetComponent<Ball>().LBO;
		if(ball == null){
			ball = this.Ball.gameObject;
		}
		
		// The parameter hides the hv field, and "home" or anything else is mapped to the tags
		// "Home" or "Visitor".
		if(hv == "home"){
			hv = "Home";
		}
		else {
			hv = "Visitor";
		}
		
		GameObject[] playerArr = GameObject.FindGameObjectsWithTag(hv);
		foreach(GameObject thePlayer in playerArr) {
			if(ball.gameObject != thePlayer.gameObject & Vector3.Distance(ball.transform.position,thePlayer.gameObject.transform.position) < distance & Vector3.Distance(ball.transform.position,thePlayer.gameObject.transform.position) > 0){
				distance = Vector3.Distance(ball.transform.position,thePlayer.gameObject.transform.position);
				player = thePlayer.gameObject;
			}
		}
		
		return player;
	}
	
	
}
