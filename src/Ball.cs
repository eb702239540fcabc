/*
 * Tracks which player has the ball and picks players for the AI. Every 1.5 s, Update reads the
 * bBallOwner flags through getBallOwner into ballOwner and ballOwnerGO, while setBallOwner and
 * setBallOwnerNull write those flags on every Home- and Visitor-tagged Player. The selection
 * methods scan both tags with FindGameObjectsWithTag, compare positions against the object named
 * Ball, and return the nearest or zone-matching candidate, or null. Several of them read owner
 * data from the Ball component on the object named Main Camera rather than from this instance.
 * setBallOwner also starts a two-second top-right label that OnGUI draws, and keeps the last two
 * owners in LBO and LBO2, which the pass pickers exclude.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	/// <summary>
	/// Side string of the current owner, copied from Player.hv in the Update refresh; empty means
	/// nobody has the ball. setBallOwnerNull empties it and setBallOwner does not refill it, so
	/// after a new owner is set it stays empty until the next refresh.
	/// </summary>
	public string ballOwner = string.Empty;
	public GameObject ballOwnerGO = null;
	/// <summary>
	/// Pass target. setBallOwnerNull leaves this player's collider untouched, and Update nulls it
	/// once timeToCheckpassToPlayerGO has run down.
	/// </summary>
	public GameObject passToPlayerGO = null;

	/// <summary>
	/// Starts at 0, so the first Update already goes below zero and runs the owner refresh.
	/// </summary>
	private float timeToCheckBallOwner = 0f;

	public float timeToCheckpassToPlayerGO = 0f;

	public string lastBallOwner = string.Empty;
	/// <summary>
	/// LBO is the latest owner set by setBallOwner and LBO2 the one before it; both change only
	/// when a non-null owner is set.
	/// </summary>
	public GameObject LBO = null;
	public GameObject LBO2 = null;
	
	public string lastAction = string.Empty;
	
	public float shotDistance = 0f;
	
	private Texture2D bg;

	private string textToGUI = string.Empty;
	
	/// <summary>
	/// Seconds the owner label stays on screen; setBallOwner sets it to 2.
	/// </summary>
	private float timeToGUI = 0f;
	
	/// <summary>
	/// Chooses the label colour: true for a Home owner, green; otherwise red.
	/// </summary>
	private bool bHome = false;
	
	void OnGUI() 
	{

		// The banner is 150 by 40 scaled units, anchored to the right edge with a 10-unit top gap;
		// the label styles come from the Home component on this object.
		if (timeToGUI>0) {
			GUI.DrawTexture (new Rect (Screen.width-tx(150),ty(10),tx(150), ty(40)), bg);
			
			if (bHome) {
				GUI.Label (new Rect (Screen.width-tx(150),ty(10),tx(150), ty(40)), textToGUI,GetComponent<Home>().labelGreenSmallest());
			} else {
				GUI.Label (new Rect (Screen.width-tx(150),ty(10),tx(150), ty(40)), textToGUI,GetComponent<Home>().labelRedSmallest());
			}
					
		
		
		}
		
		
	}
	
	
	public void Update () {
		
		// A positive timer keeps the pass target alive; once it reaches zero or below, the target
		// is dropped on every frame.
		if (timeToCheckpassToPlayerGO>0) {
			timeToCheckpassToPlayerGO-=Time.deltaTime;
		} else {
			
			if (passToPlayerGO!=null) 
			{
				passToPlayerGO=null;
			}
		}

		if (timeToGUI>0) {
			timeToGUI-=Time.deltaTime;
		}


		// The refresh runs every 1.5 s rather than every frame, so ballOwner can lag behind
		// setBallOwner by up to that long.
		timeToCheckBallOwner-=Time.deltaTime;
		
		if (timeToCheckBallOwner<0) {
			
			GameObject GO = getBallOwner();
			
			if (GO==null) {
				ballOwner =string.Empty;
				ballOwnerGO = null;
			} else {
				ballOwner = GO.GetComponent<Player>().hv;
				ballOwnerGO = GO.GetComponent<Player>().gameObject;
				
			}
			
			timeToCheckBallOwner = 1.5f;

			// Both sides are evaluated after the refresh, so getGoodPlayerToBall sees the updated
			// ballOwner when this instance is the one on Main Camera.
			getGoodPlayerToBall("home");
			getGoodPlayerToBall("visitor");
			
			
			
		}
	}
	
	/// <summary>
	/// Returns the lowest x among Home players whose mark is not "G", or 100000 when there is none.
	/// </summary>
	public float minPositionGroupHome()
	{
		float minX = 100000f;
		
		GameObject[] GO = GameObject.FindGameObjectsWithTag("Home");
	
			
				foreach (GameObject p in GO) 
				{
				
					if (p.GetComponent<Player>().mark!="G" &  p.transform.position.x<minX) {
						minX = p.transform.position.x;
					}
			
				}
	
		
		return minX;
	}
	
	
	
	/// <summary>
	/// Picks the Visitor nearest the ball among those within 1.5 units of the ball in x and 10
	/// units overall, other than the current owner. The defender test does not depend on the
	/// candidate: it passes only if no Home player other than mark "G" has x + 3 below the ball's
	/// x. Example: with the ball at x 10, a defender at x 6 gives 9 &lt; 10 and blocks every
	/// candidate; one at x 8 gives 11 and does not.
	/// </summary>
	public GameObject getGoodPlayerToPassThrueDefense()
	{
		float minDistanceFromBall = 100000f;
		
		bool noDefenderBlockingPass = false;
		
		GameObject GOret = null;
		
		GameObject ball = GameObject.Find("Ball");
		GameObject[] GOs = GameObject.FindGameObjectsWithTag("Visitor");
		GameObject[] GOsH = GameObject.FindGameObjectsWithTag("Home");
		

		// The owner comes from the Ball on Main Camera; it must be non-null once a candidate
		// passes the distance tests, because its gameObject is read.
		GameObject bowner = 	GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO;
	
		
			foreach (GameObject p in GOs) 
			{
			
				noDefenderBlockingPass = true;
				
				foreach (GameObject ph in GOsH) 
				{
				
					if (ph.GetComponent<Player>().mark!="G" && ph.transform.position.x+3<ball.transform.position.x) {
						noDefenderBlockingPass = false;
					}
				
				}
				
				if (noDefenderBlockingPass && Mathf.Abs(p.transform.position.x-ball.transform.position.x)<1.5f && Vector3.Distance(p.transform.position,ball.transform.position)<10) {
					
					if (p.gameObject != bowner.gameObject)
					{
						
						if (Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall ) {
			
							GOret = p.gameObject;
							minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
						}
						
					}
	
				} 
				
			
			}
		
		
		return GOret;
	}
	

	/// <summary>
	/// Candidates are Visitors behind the ball in x with no Home player within 2 units. They must
	/// also sit less than 90 degrees off the owner's facing, which is the half-space in front of
	/// the owner. LBO2, the owner before last, is excluded (none before a second owner), and bowner must be
	/// assigned.
	/// </summary>
	public GameObject getGoodPlayerToPassByAngle()
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		
		GameObject ball = GameObject.Find("Ball");
		GameObject[] GOs = GameObject.FindGameObjectsWithTag("Visitor");
		GameObject[] GOsH = GameObject.FindGameObjectsWithTag("Home");
		
		GameObject bowner = 	GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO;
		
		bool noDefenderBlockingPass = false;
		
		
		Vector3 diff;
		float angle = 0f;
		
		foreach (GameObject p in GOs) 
		{
			if (!p.GetComponent<Player>().bBallOwner & p.transform.position.x<ball.transform.position.x) {
			noDefenderBlockingPass = true;
			
			//comprobamos que no haya homes defendiendo el pase
			foreach (GameObject ph in GOsH) 
			{
				if(Vector3.Distance(p.transform.position,ph.transform.position)<2){
					noDefenderBlockingPass = false;
				}
			}
			// The angle is computed for every Visitor with lower x than the ball, blocked or not,
			// so bowner must be non-null whenever any Visitor passes the first test.
			diff = p.transform.position - bowner.transform.position;
			angle = Quaternion.Angle(bowner.transform.rotation, Quaternion.LookRotation(diff));
			
			if (noDefenderBlockingPass && angle<90 && p.gameObject !=LBO2  && Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall ) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
			}
			
		}
		
		
		
		
		
		return GOret;
	}
	
	

	/// <summary>
	/// Returns a Visitor with lower x than the ball, not flagged as owner and not LBO2, standing in
	/// the zone x &lt; 16 and 17 &lt; z &lt; 33; when several qualify, the last in tag-array order
	/// wins. A candidate counts as blocked only if a Home player is within 2 units of it and it is
	/// itself within 18 units of the ball, so a farther candidate is never blocked.
	/// </summary>
	public GameObject getGoodPlayerToPass16()
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		GameObject GOret2 = null;
		
		GameObject ball = GameObject.Find("Ball");
		GameObject[] GOs = GameObject.FindGameObjectsWithTag("Visitor");
		GameObject[] GOsH = GameObject.FindGameObjectsWithTag("Home");
		
		bool noDefenderBlockingPass = false;
		
		foreach (GameObject p in GOs) 
		{
			
			if (!p.GetComponent<Player>().bBallOwner & p.transform.position.x<ball.transform.position.x) {
				noDefenderBlockingPass = true;
				//comprobamos que no haya homes defendiendo el pase
				foreach (GameObject ph in GOsH) 
				{
					if(Vector3.Distance(p.transform.position,ph.transform.position)<2 && Vector3.Distance(p.transform.position,ball.transform.position)<18){
						noDefenderBlockingPass = false;
					}
				}
				
				// Here & binds tighter than &&, so the LBO2 and zone tests are grouped first and
				// then combined with the block flag.
				if (noDefenderBlockingPass && p.gameObject !=LBO2  & p.transform.position.x<16 & p.transform.position.z>17) {
					
					if (p.transform.position.z<33)
					{
					GOret2 = p.gameObject;
					}
					
				} 
			
			
			
			}
			
		}
		

		
		return GOret2;
	}
	

	/// <summary>
	/// Picks in three tiers. First, among unflagged Visitors with lower x than the ball and no Home
	/// player within 2 units, a candidate in the zone x &lt; 16, 17 &lt; z &lt; 33 (the last one
	/// found) beats the nearest one. If there is none, the nearest unblocked Visitor with higher x
	/// than the ball is taken, and if there is still none, getGoodPlayerToPassByAngle decides. LBO2
	/// is excluded in every tier.
	/// </summary>
	public GameObject getGoodPlayerToPass()
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		GameObject GOret2 = null;
		
		GameObject ball = GameObject.Find("Ball");
		GameObject[] GOs = GameObject.FindGameObjectsWithTag("Visitor");
		GameObject[] GOsH = GameObject.FindGameObjectsWithTag("Home");
		
		bool noDefenderBlockingPass = false;
		
		//buscamos si hay alguni en el area grande
		foreach (GameObject p in GOs) 
		{
			
			if (!p.GetComponent<Player>().bBallOwner & p.transform.position.x<ball.transform.position.x) {
				noDefenderBlockingPass = true;
				
				//comprobamos que no haya homes defendiendo el pase
				foreach (GameObject ph in GOsH) 
				{
					if(Vector3.Distance(p.transform.position,ph.transform.position)<2){
						noDefenderBlockingPass = false;
					}
				}
				
				if (noDefenderBlockingPass && p.gameObject !=LBO2  & p.transform.position.x<16 & p.transform.position.z>17) {
					
					if (p.transform.position.z<33)
					{
					GOret2 = p.gameObject;
					}
					
				} 
			
			
			// This sits inside the lower-x test, so only players with lower x than the ball
			// compete for nearest here.
			if (noDefenderBlockingPass && p.gameObject !=LBO2  && Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall ) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
			}
			
		}
		
		if (GOret2!=null)
		{
			GOret = GOret2;
		}
		
		
		// minDistanceFromBall is still 100000 here, since it changes only when GOret is set.
		if (GOret==null) 
		{
			//buscamos si hay alguni por detras
			foreach (GameObject p in GOs) 
			{
				
				if (!p.GetComponent<Player>().bBallOwner & p.transform.position.x>ball.transform.position.x) {
					noDefenderBlockingPass = true;
					
					//comprobamos que no haya homes defendiendo el pase
					foreach (GameObject ph in GOsH) 
					{
						if(Vector3.Distance(p.transform.position,ph.transform.position)<2){
							noDefenderBlockingPass = false;
						}
					}
					
					if (noDefenderBlockingPass && p.gameObject !=LBO2  && Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall ) {
				
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
						
				}
			}
				
			}
		}
		
		
		
		if (GOret==null) 
		{
			GOret = getGoodPlayerToPassByAngle();
		} 
		
		return GOret;
	}
	
	/// <summary>
	/// Returns the nearest opponent whose z is strictly within 3 units of GOMe's and whose x is
	/// beyond GOMe's: higher x for a "home" player, lower x for any other hv. Example: GOMe at z 10
	/// accepts opponents with 7 &lt; z &lt; 13.
	/// </summary>
	public GameObject getNearestPlayerInfrontMe(GameObject GOMe)
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		GameObject[] GOs;
		string hv = GOMe.GetComponent<Player>().hv;
		
		if (hv=="home") {
			GOs = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject p in GOs) 
			{
				
				if (p.transform.position.z-3<GOMe.transform.position.z 
					& p.transform.position.z+3>GOMe.transform.position.z 
					& p.transform.position.x>GOMe.transform.position.x 
					&& Vector3.Distance(p.gameObject.transform.position,GOMe.transform.position)<minDistanceFromBall ) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,GOMe.transform.position);
			
				}
			}
		}
		else
		{
			GOs = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject p in GOs) 
			{
				
				if (p.transform.position.z-3<GOMe.transform.position.z 
					& p.transform.position.z+3>GOMe.transform.position.z 
					& p.transform.position.x<GOMe.transform.position.x 
					&& Vector3.Distance(p.gameObject.transform.position,GOMe.transform.position)<minDistanceFromBall ) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,GOMe.transform.position);
			
				}
			}
		}
		
		
		return GOret;
	}
	
	
	/// <summary>
	/// Finds the side's player nearest the ball, skipping withoutThis and anyone whose blockedFor
	/// is 0.01 or more. Any hv other than "home" searches Visitors. Because &amp;&amp;
	/// short-circuits, withoutThis is dereferenced only for players that pass the first two tests,
	/// but it must then be non-null.
	/// </summary>
	public GameObject getNearestPlayerToBall(string hv,GameObject withoutThis)
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		
		GameObject ball = GameObject.Find("Ball");
		GameObject[] GOs;
		if (hv=="home") {
			GOs = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject p in GOs) 
			{
				
				if (p.GetComponent<Player>().blockedFor<0.01f && Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall && p.gameObject !=withoutThis.gameObject) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
			}
		}
		else
		{
			GOs = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject p in GOs) 
			{
				
				if (p.GetComponent<Player>().blockedFor<0.01f && Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall && p.gameObject !=withoutThis.gameObject) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
			}
		}
		
		return GOret;
	}
	
	/// <summary>
	/// With no owner recorded on the Main Camera's Ball, this defers to getNearestPlayerToBall,
	/// passing the camera object as the exclusion so that argument is never null, and so blocked
	/// players are skipped. With an owner, the side's nearest player is returned regardless of
	/// blockedFor.
	/// </summary>
	public GameObject getGoodPlayerToBall(string hv)
	{
		
		float minDistanceFromBall = 100000f;
		
		GameObject GOret = null;
		
		GameObject ball = GameObject.Find("Ball");
		
		GameObject Cam =  GameObject.Find("Main Camera");
		
		if (Cam.GetComponent<Ball>().ballOwner==string.Empty) {
			return getNearestPlayerToBall(hv,Cam.gameObject);
		}
		

		
		GameObject[] GOs;
		if (hv=="home") {
			GOs = GameObject.FindGameObjectsWithTag("Home");
			foreach (GameObject p in GOs) 
			{
				if (Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall ) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
				
			}
		} else {
			GOs = GameObject.FindGameObjectsWithTag("Visitor");
			foreach (GameObject p in GOs) 
			{
				
				if (Vector3.Distance(p.gameObject.transform.position,ball.transform.position)<minDistanceFromBall) {
			
					GOret = p.gameObject;
					minDistanceFromBall = Vector3.Distance(p.gameObject.transform.position,ball.transform.position);
			
				}
			}
		}
		
		return GOret;
	}
	
	/// <summary>
	/// Home players are checked first, so if a Home and a Visitor are both flagged, the Home one is
	/// returned; it returns null when no one is flagged.
	/// </summary>
	public GameObject getBallOwner()
	{
		
		
		GameObject[] GO = GameObject.FindGameObjectsWithTag("Home");
		
		foreach (GameObject p in GO) 
		{
		
			if (p.gameObject.GetComponent<Player>().bBallOwner) {
				return p.gameObject;
			}
		
		}
		
		
		GO = GameObject.FindGameObjectsWithTag("Visitor");
		
		foreach (GameObject p in GO) 
		{
		
			if (p.gameObject.GetComponent<Player>().bBallOwner) {
				return p.gameObject;
			}
		
		}
		
		
		return null;
	}
	
	/// <summary>
	/// Clears bBallOwner and bActivated on every tagged player and resets each capsule collider to
	/// height 3, radius 1 and centre (0, 0.06, -0.6), except the pass target's, which keeps its
	/// shape. passToPlayerGO itself is not cleared here.
	/// </summary>
	public void setBallOwnerNull()
	{
		CapsuleCollider cc;
		
		GameObject[] GO = GameObject.FindGameObjectsWithTag("Home");
		
		foreach (GameObject p in GO) 
		{
			p.gameObject.GetComponent<Player>().bBallOwner = false;
			p.gameObject.GetComponent<Player>().bActivated = false;
			
			if (passToPlayerGO != p.gameObject) {
				cc=p.transform.GetComponent<CapsuleCollider>();
				if (cc!=null) {
				
					cc.height = 3f;
				cc.radius = 1f;
				cc.center = new Vector3(0, 0.06f, -0.6f);
					
				}
			}
		}
		
		
		GO = GameObject.FindGameObjectsWithTag("Visitor");
		
		foreach (GameObject p in GO) 
		{
			p.gameObject.GetComponent<Player>().bBallOwner = false;
			p.gameObject.GetComponent<Player>().bActivated = false;
			
			if (passToPlayerGO != p.gameObject) {
				cc=p.transform.GetComponent<CapsuleCollider>();
				if (cc!=null) {
				
					cc.height = 3f;
				cc.radius = 1f;
				cc.center = new Vector3(0, 0.06f, -0.6f);
					
				}
			
			}
			
		}
		
		ballOwner =string.Empty;
		ballOwnerGO = null;
		
	}

	public void setBallOwner(GameObject GO)
	{
		// All flags and owner fields are cleared before the new owner is applied, so exactly one
		// player ends up flagged. The previous owner and pass target are kept for the checks below.
		GameObject previousOwner = ballOwnerGO, passedTo = passToPlayerGO;
		setBallOwnerNull();
		
		
		// A null GO ends after the clear, so every later step runs with a non-null owner.
		if (GO != null) 
		{
			GameObject ball = GameObject.Find("Ball");
				
			// Stops the ball as it is taken and resets the shot distance.
			ball.rigidbody.velocity = Vector3.zero;
			shotDistance = 0f;
			
			timeToGUI = 2.0f;
			// The label reads the surname followed by the mark in brackets.
			textToGUI = GO.GetComponent<Player>().surname + "[" + GO.GetComponent<Player>().mark +"]";
			
			if (GO.GetComponent<Player>().hv =="home") {
				bHome = true;
			} else {
				bHome = false;
			}
		}
		else
		{
			return;
		}
		
	
		// A change of side plays WSPstop on the new owner and records it as its last animation.
		if (previousOwner != null & GO != null) {
			if (previousOwner.GetComponent<Player>().hv != GO.GetComponent<Player>().hv) 
			{
				GO.GetComponent<Anim>().setAnimation("WSPstop",true);
				GO.GetComponent<Player>().lastAnimation = "WSPstop";
			}
		}
		// Reset so the loops below set it to GO, matched by reference among Home or Visitor
		// players; if GO carries neither tag, it stays null.
		ballOwnerGO = null;
		GameObject[] GO2 = GameObject.FindGameObjectsWithTag("Home");
		// Home owners get their arrow child shown and all others hidden; every Home player needs a
		// child named arrow, or FindChild returns null and .gameObject throws.
		foreach (GameObject p in GO2) 
		{
			
			if (GO == null) {
				p.gameObject.GetComponent<Player>().bBallOwner = false;
				
				p.GetComponent<Player>().disableEnableChildren(p.transform.FindChild("arrow").gameObject,false);
			} else
			if (p.gameObject == GO.gameObject) {
				p.gameObject.GetComponent<Player>().bBallOwner = true;
				p.gameObject.GetComponent<Player>().bActivated = true;
				
				ballOwnerGO = p.gameObject;
				ballOwnerGO.GetComponent<Player>().position = new Vector3(0f,0f,0f);
				
				GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;

				p.GetComponent<Player>().disableEnableChildren(p.transform.FindChild("arrow").gameObject,true);
				
			}
			else
			{
				p.gameObject.GetComponent<Player>().bBallOwner = false;
				p.gameObject.GetComponent<Player>().bActivated = false;
				p.GetComponent<Player>().disableEnableChildren(p.transform.FindChild("arrow").gameObject,false);
			}
			
		}
		// Visitors get no arrow toggling, and their bActivated stays as setBallOwnerNull left it,
		// except for the owner.
		GO2 = GameObject.FindGameObjectsWithTag("Visitor");
		
		foreach (GameObject p in GO2) 
		{
			
			if (GO == null) {
				p.gameObject.GetComponent<Player>().bBallOwner = false;
			} else
			if (p.gameObject == GO.gameObject) {
				p.gameObject.GetComponent<Player>().bBallOwner = true;
				p.gameObject.GetComponent<Player>().bActivated = true;
				
				p.GetComponent<Player>().position = new Vector3(0f,0f,0f);
				ballOwnerGO = p.gameObject;
			}
			else
			{
				p.gameObject.GetComponent<Player>().bBallOwner = false;
			}
			
		}
		
		// Cleared only after the loops; setBallOwnerNull above still used the old target to spare
		// its collider.
		if (GO != null) {
			passToPlayerGO = null;
		}
		
		// The previous owner is held off the ball for 0.75 s, unless a tackle already blocked him
		// for longer.
		if (previousOwner != null && previousOwner != GO && previousOwner.GetComponent<Player>().blockedFor < 0.75f) {
			previousOwner.GetComponent<Player>().blockedFor = 0.75f;
		}

		if (GO!=null) {
			
			// Shifts the ownership history: LBO2 takes the previous LBO, LBO takes the new owner,
			// and lastBallOwner takes its side.
			LBO2 = LBO;
			lastBallOwner = GO.GetComponent<Player>().hv;
			LBO = GO.gameObject;
			
			// When a Visitor receives the pass it was targeted with, the angle is measured between
			// this object's rotation and diff, which reduces to (20, 0, 0) because
			// transform.position cancels out. If the test holds, the receiver plays Pass and is
			// held for 0.275 s.
			if (passedTo!=null && GO.gameObject == passedTo.gameObject && !bHome)
			{
				Vector3 diff = transform.position-new Vector3(-20f,0,0) - transform.position;
				 print ("animation visitors angle " + Quaternion.Angle(transform.rotation, Quaternion.LookRotation(diff)));
				if (Quaternion.Angle(transform.rotation, Quaternion.LookRotation(diff)) < 220 
					| Quaternion.Angle(transform.rotation, Quaternion.LookRotation(diff)) > 320) {
				GO.GetComponent<Anim>().setAnimation("Pass",true);
				GO.GetComponent<Player>().animation = "Pass";
				
				 print ("Pass animation visitors");	
				
				
					GO.GetComponent<Player>().blockedFor = 0.275f;
				}
			}
		}
		
		
	}
	
	
	void Start () {
		
		// Loads the banner background from Resources at menu/bg.
		bg = (Texture2D)Resources.Load("menu/bg");
		
	}
	
	/// <summary>
	/// Screen scaling is delegated to the Public component on this object.
	/// </summary>
	int tx(int cx)
	{
		return GetComponent<Public>().tx(cx);
	}
	
	int ty(int cy)
	{
		return GetComponent<Public>().ty(cy);
	}

	
}
