/*
 * Runs an arrival sequence while the Camera component's bSceneArrive flag is set. Each frame,
 * Update glides this object toward a fixed point and turns it toward a fixed look-at point.
 * Meanwhile OnGUI draws a board with the home team's name, logo and eleven kits, laid out by the
 * Public component's setup_home formation. resetPlayerPosition sets the camera's start pose
 * through setCamera, removes index-0 players, lines up both teams and plays applause. The sequence
 * ends with "bMatchStart" on a left click, or with "bPlayerPreview" when every player position is
 * zero, 25 seconds pass or the target is within 0.5 units; Public.toStandPosition follows either
 * way.
 */
using System;

using UnityEngine;

/// <summary>
/// Every method fetches its collaborators with GetComponent on this same GameObject, so Camera,
/// Public and Home components must sit beside this one. Tagged Home and Visitor objects must also
/// carry a Player component.
/// </summary>
public class SceneArrive : MonoBehaviour 
{
	
	/// <summary>
	/// Point the camera travels toward at 1 unit per second in Update. Only setCamera assigns it,
	/// to (45, 15, 15), and Update also measures the 0.5-unit arrival test against it.
	/// </summary>
	private Vector3 transforPositionTo ;
	/// <summary>
	/// Used as a world position, not an angle: Update aims with LookRotation(transforRotationTo -
	/// transform.position). setCamera sets it to (50, 0, 25), so the facing direction changes as
	/// the camera moves.
	/// </summary>
	private Vector3 transforRotationTo ;
	private string view = "scene_1";
	
	/// <summary>
	/// The three board textures are loaded once in Start. field is drawn as the 600x590 board, line
	/// as the 600x60 strip above it, and name as the 120x30 plate under every kit.
	/// </summary>
	private Texture2D field;
	private Texture2D line;
	private Texture2D name;
	
	/// <summary>
	/// Surname cache filled by displayLine; indices 1 to 11 are the eleven kits in the order each
	/// formation block draws them. Nothing in this class clears it, so a name stays cached across
	/// frames, and also across formations that give the same index a different key.
	/// </summary>
	public string[] surnames = new string[13];
	/// <summary>
	/// Seconds accumulated only on frames where bSceneArrive is set. setCamera is the only place
	/// here that sets it back to zero, and Update ends the sequence once it passes 25.
	/// </summary>
	private float cameraTime;
	
	/// <summary>
	/// Resources.Load paths are relative to a Resources folder. The cast to Texture2D passes a null
	/// result straight through, so a missing asset only shows up when it is drawn.
	/// </summary>
	void Start()
	{
		field = (Texture2D) Resources.Load("board/field");
		line = (Texture2D) Resources.Load("board/line");
		name = (Texture2D) Resources.Load("board/name");
	}
	
	void Update() 
	{
		// Gate for the whole sequence: while the flag is off, the timer does not advance, the
		// camera does not move and clicks are ignored.
		if(!GetComponent<Camera>().bSceneArrive) {
			return;
		}
		
		// Uses Time.deltaTime, so the 25-second limit is in scaled game time and pauses when
		// timeScale is zero.
		cameraTime += Time.deltaTime;
		
		// MoveTowards moves at most deltaTime units per frame and never overshoots. From
		// setCamera's start (75.8, 5, -10) to (45, 15, 15) the distance is about 40.9. Reaching
		// the 0.5 threshold would take about 40.4 s, so the 25-second limit normally ends the
		// sequence first, after about 25 units of travel.
		transform.position = Vector3.MoveTowards(transform.position, transforPositionTo, Time.deltaTime * 1);
		// Slerp with t = deltaTime / 10 gives t of about 0.0017 per frame at 60 fps. That closes
		// about 9.5% of the remaining angle per second (1 - e^-0.1), so the turn eases in slowly.
		// The target direction is rebuilt every frame from the current position.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(transforRotationTo - transform.position), Time.deltaTime /10);
						
		// The click is tested first, so if it lands on a frame that also meets an end condition,
		// bMatchStart wins and the preview is skipped.
		if(Input.GetMouseButtonDown(0)) {
			
			// The requested scene is named by string; this class only ever passes "bMatchStart" or
			// "bPlayerPreview".
			GetComponent<Camera>().setNewScene("bMatchStart");
			// Both exits call toStandPosition right after setNewScene, in the same order.
			GetComponent<Public>().toStandPosition();
			
		} else if(isFinished() | cameraTime > 25 | Vector3.Distance(transform.position, transforPositionTo) < 0.5f ) {
			
			// Reached when all player positions are zero, more than 25 s have elapsed, or the
			// camera is within 0.5 units of its target. The non-short-circuit | evaluates all
			// three operands, so isFinished scans both teams every frame even when the timer alone
			// would decide.
			GetComponent<Camera>().setNewScene("bPlayerPreview");
			GetComponent<Public>().toStandPosition();
	
		}
		
	}
	
	void OnGUI()
	{
		// Same gate as Update, so the board appears only during the sequence. OnGUI runs for
		// several events per frame, which is why displayLine caches surnames instead of looking
		// them up each pass.
		if(!GetComponent<Camera>().bSceneArrive) {
			return;
		}
		
		// Every rectangle here is an offset from screen centre in layout units, the raw numbers
		// passed to tx and ty. The strip spans y -305 to -245 and ends exactly where the field
		// below starts. Screen.width/2 is integer division, so an odd width rounds the centre
		// down.
		GUI.DrawTexture(new Rect(Screen.width/2-tx(300), Screen.height/2-ty(305),tx(600),ty(60)), line);
		
		// The label box starts 100 units right of the strip's left edge (x -200). That leaves room
		// for the logo square, which covers x -315 to -215.
		GUI.Label(new Rect(Screen.width/2-tx(300)+tx(100), Screen.height/2-ty(305),tx(600),ty(60)), GetComponent<Home>().TeamHomeName,GetComponent<Home>().labelWhiteSmall24());
		GUI.Label(new Rect(Screen.width/2-tx(300)+tx(100), Screen.height/2-ty(305),tx(600),ty(60)), GetComponent<Home>().TeamHomeName,GetComponent<Home>().labelWhiteSmall24());
		GUI.Label(new Rect(Screen.width/2-tx(300)+tx(100), Screen.height/2-ty(305),tx(600),ty(60)), GetComponent<Home>().TeamHomeName,GetComponent<Home>().labelWhiteSmall24());

		
		// The field spans y -245 to +345 and x -300 to +300. The kit rows drawn by displayLine
		// fall inside it: +180 to +324 at the bottom and -210 upward at the top.
		GUI.DrawTexture(new Rect(Screen.width/2-tx(300), Screen.height/2-ty(245),tx(600),ty(590)), field);
		// The logo is drawn after the strip and the field, and IMGUI paints in call order.
		// Spanning x -315 to -215 and y -315 to -215, it sits on top of the strip's left end and
		// the field's top 30 units.
		GUI.DrawTexture(new Rect(Screen.width/2-tx(315), Screen.height/2-ty(315),tx(100),ty(100)), GetComponent<Home>().logoHome);
		
		
		// Only the home side is shown: the formation comes from setup_home, and "home" is passed
		// through as hv to every surname lookup.
		displayLine(GetComponent<Public>().setup_home,"home");
	}
	
	/// <summary>
	/// Start pose for the fly-in. It puts the camera at (75.8, 5, -10) with a yaw of 298 degrees,
	/// zeroes the timer and sets the move and look targets that Update steers toward. Within this
	/// class only resetPlayerPosition calls it.
	/// </summary>
	private void setCamera() 
	{
		cameraTime = 0;
		view = "scene_1";
		transform.position = new Vector3 (75.8f, 5.0f, -10.0f);
		// A pure yaw with no pitch or roll. Update then slerps from this orientation toward the
		// look-at point, so the first frames show a slow swing rather than a jump.
		transform.rotation = Quaternion.Euler(0, 298, 0);
		transforPositionTo = new Vector3(45, 15, 15);
		transforRotationTo = new Vector3(50, 0, 25);
	}
	
	/// <summary>
	/// Returns true when the Player component of every object tagged Home or Visitor reports
	/// position (0, 0, 0). With no tagged objects at all, both loops are skipped and it returns
	/// true, which ends the sequence on the first frame it runs. A tagged object without a Player
	/// component throws at the member access.
	/// </summary>
	private bool isFinished() 
	{
		// Starts true and can only be cleared, so one non-zero player anywhere in either team
		// keeps the sequence running.
		bool bFinished = true;
		GameObject[] Home = GameObject.FindGameObjectsWithTag("Home");                       
        foreach (GameObject f in Home)
		{ 
			// Reads the Player component's own position member, not the transform's. Unity's
			// Vector3 != treats vectors within a tiny distance as equal, so values that are almost
			// zero count as zero.
			if(f.gameObject.GetComponent<Player>().position != new Vector3(0, 0, 0)) {
				bFinished = false;				
			}
		}
		
		// The same array variable is reused for the Visitor tag; both loops must pass for the
		// result to stay true.
		Home = GameObject.FindGameObjectsWithTag("Visitor");                       
        foreach (GameObject f in Home)
		{ 
			if(f.gameObject.GetComponent<Player>().position != new Vector3(0, 0, 0)) {
				bFinished = false;				
			}
		}
		
		return bFinished;	
	}
	
	/// <summary>
	/// Resets the camera pose first, then lines both teams up along z = 15 on either side of x = 50
	/// and plays the applause clip. Players with index 0 are destroyed instead of placed. Unity
	/// applies Destroy at the end of the frame, so those objects are still found by tag until then.
	/// </summary>
	public void resetPlayerPosition() 
	{	
		// setCamera also zeroes cameraTime, so the 25-second limit in Update counts from this
		// call.
		setCamera();
		// FindGameObjectsWithTag returns only active objects, so inactive players are not
		// repositioned.
		GameObject[] Home = GameObject.FindGameObjectsWithTag("Home");                       
        foreach (GameObject f in Home)
		{ 
			if(f.gameObject.GetComponent<Player>().index == 0) {
				// Index 0 objects get no position, speed or percentageSpeed values here.
				Destroy(f.gameObject);
			} else {
				// Home players go to x = 50 + index * 1.5, for example index 1 at 51.5 and index 4
				// at 56, spreading toward +x in 1.5-unit steps.
				f.gameObject.GetComponent<Player>().position = new Vector3(50f + (f.gameObject.GetComponent<Player>().index * 1.5f),0.0f,15f);
				// The float overload of Random.Range includes both ends, so speed falls in [5, 10]
				// and percentageSpeed in [0.6, 0.8]. Fresh values are rolled on every call.
				f.gameObject.GetComponent<Player>().speed = UnityEngine.Random.Range(5f,10f);
				f.gameObject.GetComponent<Player>().percentageSpeed = UnityEngine.Random.Range(0.6f,0.8f);	
			}
		}
		
		// Visitors get the same treatment as the home team with a mirrored x and a wider speed
		// range.
		Home = GameObject.FindGameObjectsWithTag("Visitor"); 
        foreach (GameObject f in Home)
		{ 
			if(f.gameObject.GetComponent<Player>().index == 0) {
				Destroy(f.gameObject);
			} else {
				// Mirrors the home line: x = 50 - index * 1.5, so index 1 stands at 48.5 and index
				// 4 at 44. A home and a visitor player with the same index end up the same
				// distance from x = 50.
				f.gameObject.GetComponent<Player>().position = new Vector3(50f - f.gameObject.GetComponent<Player>().index * 1.5f,0.0f,15f);
				// Visitor speed is drawn from [5, 20], twice the home upper bound, while
				// percentageSpeed keeps the same [0.6, 0.8] range.
				f.gameObject.GetComponent<Player>().speed = UnityEngine.Random.Range(5f,20f);
				f.gameObject.GetComponent<Player>().percentageSpeed = UnityEngine.Random.Range(0.6f,0.8f);	
				
			}
		}
		
		// GameObject.Find matches an exact name among active objects and returns null when none is
		// found, which would throw here. The legacy audio property also needs an AudioSource on
		// that object.
		GameObject.Find("Applaus").audio.Play();
		print("play applaus");
	}
	
	/// <summary>
	/// Draws eleven kits with name plates for the formation string; seven strings are recognised
	/// and any other draws nothing. In each block the formation's three numbers equal the kit
	/// counts on rows +100, -50 and -210, with one kit alone at +180. Slots run 1 to 11 from that
	/// kit through each row left to right. Each kit is 90x114 at (x, y), with its 120x30 plate at
	/// (x - 5, y + 120). Every kit uses TeamHomeDress, whatever hv holds.
	/// </summary>
	void displayLine(string formation,string hv)
	{
		
		int age;
		
		// Keys in this block: G 1 at +180; CW 1, C 1, C 2, C 3, CW 2 at +100; W 1, M 1, W 2 at
		// -50; F 1, F 2 at -210.
		if(formation == "5-3-2") {
			
			// A slot is fetched only while it still compares equal to string.Empty. After that the
			// cached surname is drawn on every OnGUI pass without another getValFromXML call.
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			// This kit spans x -30 to +60, so its centre is 15 units right of screen centre. The
			// plate below spans -35 to +85 and starts 6 units under the kit's bottom edge at +294.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			// The label uses the plate's exact rectangle, and IMGUI paints in call order. Drawing
			// the plate texture first keeps the surname on top of it.
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			// The +100 row here spreads five kits over x -290, -150, -50, +50 and +190. The gaps
			// are 140, 100, 100 and 140 units, symmetric about x -50.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(290), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(295), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(295), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(150), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(155), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(155), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"C","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"C","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50) , Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(55), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(55), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(190), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(185) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(185), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			// The -50 row holds three kits at x -250, -30 and +170. The middle one shares the +180
			// kit's x, so the two stack vertically.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The -210 row holds two kits at x -110 and +30. Their centres are -65 and +75, 140
			// units apart.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(110), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(115) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(115) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(30), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(25), Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(25) , Screen.height/2 -ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());

					
			
		}
		
		// Keys: G 1; CW 1, C 1, C 2, C 3, CW 2 at +100, with the same x values as 5-3-2; W 1, M 1,
		// M 2, W 2 at -50; F 1 alone at -210. Slots 1 to 8 share keys with 5-3-2 and slots 9 to 11
		// differ, so names cached under one formation stay under the other.
		if(formation == "5-4-1") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(290), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(295), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(295), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(150), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(155), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(155), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"C","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"C","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50) , Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(55), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(55), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(190), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(185) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(185), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			// The four -50 kits sit at x -250, -95, +15 and +170. The inner pair's centres are -50
			// and +60, 110 units apart.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(95), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(100) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(100)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"M","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(15), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(10) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(10), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The lone F 1 kit spans x -50 to +40, so its centre is 5 units left of screen centre.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
			

					
			
		}
		
		// Keys: G 1; CW 1, C 1, C 2, CW 2 at +100; W 1, M 1, M 2, W 2 at -50; F 1, F 2 at -210.
		// With four kits on the +100 row, slot 5 holds CW 2, and every later slot carries a
		// different key than in the five-wide +100 blocks.
		if(formation == "4-4-2") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			// This +100 row uses x -250, -130, +50 and +170, so the gaps are 120, 180 and 120,
			// leaving a wide central space.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(130), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"C","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170) , Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(95), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(100) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(100)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"M","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(15), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(10) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(10), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The -210 row reuses the 5-3-2 positions at x -110 and +30.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(110), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(115) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(115) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(30), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(25), Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(25) , Screen.height/2 -ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
			
					
			
		}
		
		// Keys: G 1; CW 1, C 1, C 2, CW 2 at +100, with the same x values as 4-4-2; W 1, M 1, M 2,
		// M 3, W 2 at -50; F 1 alone at -210.
		if(formation == "4-5-1") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(130), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"C","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170) , Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			// This -50 row borrows the five-wide spacing: x -290, -150, -50, +50 and +190, the
			// same as the +100 row of the five-wide blocks.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(290), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(295) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(295) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(150), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(155) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(155)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"M","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"M","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(45) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(45) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(190), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(185) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(185), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The lone kit at -210 uses the same x -50 as in 5-4-1.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
			

					
			
		}
		// Keys: G 1; CW 1, C 1, C 2, CW 2 at +100; W 1, M 1, W 2 at -50 (x -250, -30, +170); F 1,
		// F 2, F 3 at -210 (x -200, -30, +120).
		if(formation == "4-3-3") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(130), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(135), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"C","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(45) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170) , Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			// M 1 at x -30 lines up with both the +180 kit and F 2, giving a straight vertical
			// column through the board.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The three -210 kits are 170 and 150 units apart: -200 to -30 is 170, and -30 to +120
			// is 150.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(200), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(205) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(205) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"F","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35), Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35) , Screen.height/2 -ty(210)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
		
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(120), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2+tx(115) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(115) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
			
					
			
		}
		
		// Keys: G 1; CW 1, C 1, CW 2 at +100 (x -200, -30, +120, matching the three-wide -210
		// row); W 1, M 1, M 2, W 2 at -50; F 1, F 2, F 3 at -210.
		if(formation == "3-4-3") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(200), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(205), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(205), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			// C 1 shares x -30 with the +180 kit. Its kit (y 100 to 214) and plate (220 to 250)
			// overlap that kit's rectangle (180 to 294), and being drawn later they paint over it.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(120), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(115) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(115) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(250), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(255) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(255) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			// The -50 row reuses the 4-4-2 positions at x -250, -95, +15 and +170.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(95), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(100), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(100)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"M","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(15), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(10) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(10), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(170), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(165), Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(165), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(200), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(205) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(205) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"F","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2 -ty(210)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(120), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2+tx(115) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(115) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
			
					
			
		}
		
		// Keys: G 1; CW 1, C 1, CW 2 at +100, as in 3-4-3; W 1, M 1, M 2, M 3, W 2 at -50 with the
		// five-wide spacing; F 1, F 2 at -210, as in 5-3-2 and 4-4-2.
		if(formation == "3-5-2") {
			
			if(surnames[1] == string.Empty) {
				surnames[1] = GetComponent<Public>().getValFromXML(hv,"G","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(180),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35) , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35)  , Screen.height/2+ty(180)+ty(120), tx(120), ty(30)), surnames[1], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[2] == string.Empty) {
				surnames[2] = GetComponent<Public>().getValFromXML(hv,"CW","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(200), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(205), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(205), Screen.height/2 + ty(100)+ty(120), tx(120), ty(30)), surnames[2], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[3] == string.Empty) {
				surnames[3] = GetComponent<Public>().getValFromXML(hv,"C","1",out age);
			}	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(30), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);		
			GUI.DrawTexture(new Rect(Screen.width/2-tx(35), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(35), Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[3], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[4] == string.Empty) {
				surnames[4] = GetComponent<Public>().getValFromXML(hv,"CW","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(120), Screen.height/2 + ty(100),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(115) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(115) , Screen.height/2+ty(100)+ty(120), tx(120), ty(30)), surnames[4], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[5] == string.Empty) {
				surnames[5] = GetComponent<Public>().getValFromXML(hv,"W","1",out age);
			}
			// The five-wide -50 row starts at x -290, so its plate reaches x -295, 5 units left of
			// the field's edge at -300.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(290), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);				
			GUI.DrawTexture(new Rect(Screen.width/2 -tx(295) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2 -tx(295) , Screen.height/2 -ty(50)+ty(120), tx(120), ty(30)), surnames[5], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[6] == string.Empty) {
				surnames[6] = GetComponent<Public>().getValFromXML(hv,"M","1",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(150), Screen.height/2 -ty(50),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(155) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(155)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[6], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[7] == string.Empty) {
				surnames[7] = GetComponent<Public>().getValFromXML(hv,"M","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-tx(50), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2-tx(55) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(55)  , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[7], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[8] == string.Empty) {
				surnames[8] = GetComponent<Public>().getValFromXML(hv,"M","3",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(50), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(45) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(45) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[8], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[9] == string.Empty) {
				surnames[9] = GetComponent<Public>().getValFromXML(hv,"W","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(190), Screen.height/2 -ty(50) ,tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);	
			GUI.DrawTexture(new Rect(Screen.width/2+tx(185) , Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(185), Screen.height/2-ty(50)+ty(120), tx(120), ty(30)), surnames[9], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[10] == string.Empty) {
				surnames[10] = GetComponent<Public>().getValFromXML(hv,"F","1",out age);
			}
			// The forward pair reuses x -110 and +30, the same as every other two-kit -210 row.
			GUI.DrawTexture(new Rect(Screen.width/2-tx(110), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);			
			GUI.DrawTexture(new Rect(Screen.width/2-tx(115) , Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2-tx(115) , Screen.height/2 - ty(210)+ty(120), tx(120), ty(30)), surnames[10], GetComponent<Home>().labelBlackSmallMiddle());
			
			if(surnames[11] == string.Empty) {
				surnames[11] = GetComponent<Public>().getValFromXML(hv,"F","2",out age);
			}
			GUI.DrawTexture(new Rect(Screen.width/2+tx(30), Screen.height/2 - ty(210),tx(90), ty(114)), GetComponent<Home>().TeamHomeDress);
			GUI.DrawTexture(new Rect(Screen.width/2+tx(25), Screen.height/2-ty(210)+ty(120), tx(120), ty(30)), name);
			GUI.Label (new Rect(Screen.width/2+tx(25) , Screen.height/2 -ty(210)+ty(120), tx(120), ty(30)), surnames[11], GetComponent<Home>().labelBlackSmallMiddle());
		}
	}
	
	/// <summary>
	/// Forwards an x offset or width to Public.tx. Every horizontal value in this class passes
	/// through it, so layout edits are made in the raw numbers given here rather than in pixels.
	/// </summary>
	private int tx(int cx) { return GetComponent<Public>().tx(cx); }
	
	/// <summary>
	/// The vertical counterpart, forwarding to Public.ty. It is used for every y offset and height,
	/// including the kit and plate sizes.
	/// </summary>
	private int ty(int cy) { return GetComponent<Public>().ty(cy); }
	
}
