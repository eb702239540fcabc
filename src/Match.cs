/*
 * Runs a match scene from the main camera object. Start builds the pitch strips, billboards and
 * centre circle and prepares a line renderer. Update advances the clock while bCanPlay is set,
 * ends each half, moves the camera after the ball, draws aim lines for kicks and penalties, and
 * damps a slow ball. OnGUI draws the scoreboard and direction pad and turns mouse or key input
 * into the shared aim `vector`. Scene state is read from the Camera, Controller, Kick, Penalty and
 * Public components. Start sets bHome, so Update and OnGUI do nothing until that flag is cleared.
 */
using UnityEngine;

public class Match : MonoBehaviour {

	public float GoalHome= 0f;
	public float GoalVisitor = 0f;
	
	public LineRenderer lineRenderer;
	
	public bool bFansMovement = false;
	
	private GameObject MainCamera;

    public float arrowAngle = 0f;
    public float arrowAngleGoTo = 0f;
    public bool bCanPlay;
    public float minute = 0;

    public bool bAut = false;
    public bool bGoal = false;
    public bool bCorner = false;
    public bool bKick = false;
    public bool bGoalKeeperKick = false;

	public float TeamIDHome = 5;  // the second value is as defourt value, if the application has no value from involment.
	public float TeamIDVisitors = 10;

    public string TeamHomeName = "HEL";
    public string TeamVisitorName = "CSK";

    string homeXML = string.Empty;
    string visitorsXML = string.Empty;

    int StadionID = 1;
 
    bool bHalfStart = true;

    public float matchTime = 6.0f;

    public string goalHv = string.Empty;

    public Vector3 vCorner = Vector3.zero;
    public Vector3 vKick = Vector3.zero;

	public bool bHome = false;
    public int half = 1; // the half of time.
    public string HomeScores = string.Empty;
    public string VisitorScores = string.Empty;
	
	void Update(){
		// The single `|` checks every flag, and any one of them freezes the whole frame: clock,
		// camera, aim lines and ball damping.
		if (bHome|quit|bPlayerPreview|bSceneArrive) {
			return; 
		}
		// This countdown replays the Arena crowd sound every 30 seconds. With the default fArena
		// of 0, the first play happens on the first running frame.
		fArena-=Time.deltaTime;
		if(fArena<0){
			GameObject.Find("Arena").audio.Play();
			fArena = 30;
		}
    // minute counts seconds of play and grows only while bCanPlay is set. The first half therefore
    // ends after 180 and the match after 360.
    if (half == 1 && minute  > 180.0f )       // first half , start with 0.
    {
            // Moving to half 2 flips the camera terms in Update. The z offset -10 * (half * 2 - 3)
            // changes from +10 to -10, and the yaw (half - 1) * 180 changes from 0 to 180.
            half++;
            this.GetComponent<Match>().bCanPlay = false;
            GameObject[] fans_h = GameObject.FindGameObjectsWithTag("Home");
            foreach (GameObject fanh in fans_h)
            {
              fanh.GetComponent<Player>().stopTime = 0.0f;
            }
            GameObject[] fans_v = GameObject.FindGameObjectsWithTag("Visitor");
            foreach (GameObject fanv in fans_v)
            {
                fanv.GetComponent<Player>().stopTime = 0.0f;
            }
            this.GetComponent<Camera>().setNewScene("bMatchStart");
            GameObject.Find("Whistle").audio.Play();
            print("half time +" + half);
       }
       else if (half == 2 && minute  > 360.0f)       // second half ends the match.
       {

           print("End match");
           // Setting half to 3 makes both branches false from now on, so the end scene and whistle
           // fire only once.
           half = 3;
           this.GetComponent<Match>().bCanPlay = false;
           this.GetComponent<Camera>().setNewScene("bEndMatch");
           GameObject.Find("Whistle").audio.Play();
        }

		
		 
		// bFansMovement is the inverse of bCanPlay on every running frame. Particles polls it to
		// decide whether crowd effects play.
		if (this.bCanPlay) {
			this.bFansMovement = false;
			this.minute += Time.deltaTime; 
		}
		else{
			this.bFansMovement = true;
		}
		
            // During a stoppage in the match-start scene with no kick or penalty, the ball is held
            // on the centre spot (50, 0, 25).
            if (!bCanPlay && MainCamera.GetComponent<Camera>().bMatchStart && !MainCamera.GetComponent<Camera>().bKick && !MainCamera.GetComponent<Camera>().bPenalty)
            {
                this.Ball.transform.position = new Vector3(50, 0, 25);
            }


            // `&&` binds tighter than `|`, so the camera-position test only joins the
            // bGoalKeeperKick term. Any other flag in the list enables following on its own.
            if (!MainCamera.GetComponent<Controller>().bPreview && !this.GetComponent<Camera>().bEndMatch &&
                (MainCamera.GetComponent<Match>().bCanPlay | 
                MainCamera.GetComponent<Camera>().bMatchStart |
                MainCamera.GetComponent<Camera>().bAut | 
                MainCamera.GetComponent<Camera>().bKick | MainCamera.GetComponent<Camera>().bPenalty | 
                MainCamera.GetComponent<Camera>().bCorner | MainCamera.GetComponent<Camera>().bGoalKeeperKick &&
                this.transform.position != this.Ball.transform.position - new Vector3(0, -cameraY, -10 * (half * 2 - 3))))
            {
                // The target is the ball plus (0, 13, -10) in the first half and plus (0, 13, 10)
                // in the second. step grows by 15 per second until it reaches 30; only a distance
                // of exactly 5 leaves it unchanged.
                if (step < 30 && Vector3.Distance(this.transform.position, (this.Ball.transform.position - new Vector3(0, -cameraY, -10 * (half * 2 - 3)))) > 5)
                {
                    step += 15 * Time.deltaTime;

                }
                else if (step < 30 && Vector3.Distance(this.transform.position, (this.Ball.transform.position - new Vector3(0, -cameraY, -10 * (half * 2 - 3)))) < 5)
                {
                    step += 15 * Time.deltaTime;
					
                }
                Vector3 v = (this.Ball.transform.position - new Vector3(0, -cameraY, -10 * (half * 2 - 3)));
                Vector3 c = this.transform.position;
       			
                // The camera eases toward the target while it is inside the box x -20..120, z
                // -20..50, or while the ball is within 100 of the centre. Otherwise it only turns
                // toward the ball. With step 30 at 60 frames per second, each frame covers 1.5 *
                // 0.0167, about 2.5%, of the remaining gap.
                if ((c.x > -20 && this.transform.position.x < 120 && this.transform.position.z > -20 && this.transform.position.z < 50) | Vector3.Distance(new Vector3(50, 0, 25), this.Ball.transform.position) < 100)
                {
                    this.transform.position = Vector3.Lerp(this.transform.position, v, ((step / 20) * Time.deltaTime));
                    this.transform.rotation = Quaternion.Euler(new Vector3(50, (half - 1) * 180, 0));
                }
                else
                {
                    this.transform.rotation = Quaternion.LookRotation(this.Ball.transform.position - this.transform.position);
                }
            }

            #region -- for line rendering -
            // While play runs, no aim line is shown.
            if (this.bCanPlay)
            {
                lineRenderer.SetVertexCount(0);
            }
            else if ((MainCamera.GetComponent<Camera>().bKick && MainCamera.GetComponent<Kick>().ballOwner == "home" || MainCamera.GetComponent<Camera>().bPenalty && MainCamera.GetComponent<Penalty>().ballOwner == "home") && Input.GetMouseButton(0))
            {
                Vector3 p = MainCamera.GetComponent<Match>().vector;
                // vector is in screen axes, where z grows downward, so z is negated to map it onto
                // the pitch. y is set to 0.1 before scaling so the line sits above the grass.
                p = new Vector3(p.x, 0.1f, p.z * -1);
                // Dividing by the larger size of x and z scales the step so ten points span a
                // short line; when both are zero the division gives infinities.
                if (Mathf.Abs(p.z) > Mathf.Abs(p.x))
                {
                    p = p / Mathf.Abs(p.z);
                }
                else
                {
                    p = p / Mathf.Abs(p.x);
                }
                lineRenderer.SetVertexCount(10);
                lineRenderer.SetColors(Color.green, Color.green);
                lineRenderer.SetWidth(0.01f, 0.01f);
                // For example, p = (30, 0.1, -60) scales to (0.5, 0.0017, -1), so the ten points
                // run from the ball to 9 units along z.
                for (int i = 0; i < 10; i++)
                {
                    lineRenderer.SetPosition(i, this.Ball.transform.position + p * i);
                }
            }
            else if (MainCamera.GetComponent<Camera>().bPenalty && MainCamera.GetComponent<Penalty>().ballOwner == "visitor")
            {
                // The eight points trace an arrow around (0, 0.1, 25) rotated by arrowAngle. The
                // tip is at distance 3.5, the barbs are at ±20 degrees, and 0.1 is added to y
                // because detour returns y = 0.
                lineRenderer.SetVertexCount(8);
                lineRenderer.SetWidth(0.1f, 0.1f);
                lineRenderer.SetColors(Color.green, Color.green);
                lineRenderer.SetPosition(0, detour(new Vector3(0, 0.1f, 24.75f), 0.5f, 0 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(1, detour(new Vector3(0, 0.1f, 25), 2, 85 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(2, detour(new Vector3(0, 0.1f, 25), 1.8f, 70 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(3, detour(new Vector3(0, 0.1f, 25), 3.5f, 90 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(4, detour(new Vector3(0, 0.1f, 25), 1.8f, 110 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(5, detour(new Vector3(0, 0.1f, 25), 2, 95 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(6, detour(new Vector3(0, 0.1f, 24.75f), 0, 90 + arrowAngle) + new Vector3(0, 0.1f, 0));
                lineRenderer.SetPosition(7, new Vector3(0, 0.1f, 25) + new Vector3(0, 0.1f, 0));
            }
            #endregion

            // In kick or penalty preview the camera eases toward ball + (-4, 8, 0) and looks along
            // +x. Only the pitch differs between the two: 40 for a kick, 50 for a penalty.
            if (!MainCamera.GetComponent<Match>().bCanPlay && MainCamera.GetComponent<Camera>().bKick && MainCamera.GetComponent<Controller>().bPreview)
            {
                this.transform.position = Vector3.Lerp(this.transform.position, this.Ball.transform.position + new Vector3(-4, 8, 0), ((step / 20) * Time.deltaTime));
                this.transform.rotation = Quaternion.Euler(new Vector3(40, 90, 0));
            }
            else if (!MainCamera.GetComponent<Match>().bCanPlay && MainCamera.GetComponent<Camera>().bPenalty && MainCamera.GetComponent<Controller>().bPreview)
            {
                this.transform.position = Vector3.Lerp(this.transform.position, this.Ball.transform.position + new Vector3(-4, 8, 0), ((step / 20) * Time.deltaTime));
                this.transform.rotation = Quaternion.Euler(new Vector3(50, 90, 0));
            }

            #region - for ball deporting - 
            // When both horizontal speeds are under 0.8, the whole velocity, y included, is
            // divided by 1.08 every frame until the ball settles. For example, 0.7 becomes about
            // 0.648. The amount of slowing depends on frame rate.
            if (Mathf.Abs(GameObject.Find("Ball").rigidbody.velocity.x) < 0.8f)
            {
                if (Mathf.Abs(GameObject.Find("Ball").rigidbody.velocity.z) < 0.8f)
                {
                    GameObject.Find("Ball").rigidbody.velocity = GameObject.Find("Ball").rigidbody.velocity / 1.08f;
                }
            }
            #endregion
	}

    /// <summary>
    /// Both label styles are built fresh on each call and differ only in text colour. The font size
    /// is scaled through tx.
    /// </summary>
    public GUIStyle labelBlackBoard()
    {
        GUIStyle style = new GUIStyle();
        style.font = fontNormal;
        style.normal.textColor = Color.black;
        style.alignment = TextAnchor.MiddleCenter;
        style.fontSize = tx(20);
        return style;
    }

    public GUIStyle labelWhiteBoard()
    {
        GUIStyle style = new GUIStyle();
        style.font = fontNormal;
        style.normal.textColor = Color.white;
        style.alignment = TextAnchor.MiddleCenter;
        style.fontSize = tx(20);
        return style;
    }

    /// <summary>
    /// The first part is the number of whole 60-second units in minute and the second part is the
    /// remainder, each padded to two digits. For example, minute = 125.7 gives "02" and (int)5.7 =
    /// 5, so "02:05".
    /// </summary>
    public string timeFormat()
    {
        string hh = string.Empty;
        string mm = string.Empty;
        if (((int)((minute) - ((int)(minute / 60)) * 60)).ToString().Length == 1) mm = "0" + (int)((minute) - ((int)(minute / 60)) * 60);
        else mm = ((int)((minute) - ((int)(minute / 60)) * 60)).ToString();
        if (((int)(minute / 60)).ToString().Length == 1) hh = "0" + (int)(minute / 60);
        else hh = ((int)(minute / 60)).ToString();

        return hh + ":" + mm;
    }
	
	public bool quit = false;
	
    public bool bPlayerPreview = false;
	
	public bool bSceneArrive=false;

	public float fArena;

	private GameObject Ball;

	public Font fontNormal;
	
	void OnGUI () {
		GUI.depth = 2;
		// quit is not checked here, so the quit dialog below can still draw and respond.
		if (bHome|bPlayerPreview|bSceneArrive) {return; }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.GetComponent<Match>().bHome = true;
            this.GetComponent<Camera>().setNewScene("bHome");
        }

        if (quit) {
		// The dialog is centred at 696 by 269 scaled units. Its two buttons use an empty GUIStyle,
		// so they are invisible hit areas over the texture: the left one goes home and the right
		// one closes the dialog.
		GUI.DrawTexture(new Rect(Screen.width/2 - tx(696)/2, Screen.height/2 - ty(269)/2, tx(696), ty(269)), texturequit);
		if(GUI.Button(new Rect(Screen.width/2 - tx(696)/2 + tx(65), Screen.height/2 - ty(269)/2 + ty(142), tx(250), ty(76)), string.Empty, new GUIStyle())){
			GetComponent<Match>().bHome = true;
			this.GetComponent<Camera>().setNewScene("bHome");
		}
		if(GUI.Button(new Rect(Screen.width/2 - tx(696)/2 + tx(65) + tx(250) + tx(75), Screen.height/2 - ty(269)/2 + ty(142), tx(250), ty(76)), string.Empty, new GUIStyle())){
			quit = false;
		}
		}
        GUI.DrawTexture(new Rect(0 + tx(50), Screen.height - ty(252) - ty(50), tx(252), ty(252)), controller);
        GUI.DrawTexture(new Rect(0 + tx(10), ty(10), tx(400), ty(50)), scoreBoard);

        GUI.Label(new Rect(tx(135), ty(10), tx(70), ty(50)), TeamHomeName, labelBlackBoard());
        GUI.Label(new Rect(tx(270), ty(10), tx(70), ty(50)), TeamVisitorName, labelWhiteBoard());
        // The goals are floats, so whole scores print as, for example, "1:0".
        GUI.Label(new Rect(tx(200), ty(10), tx(70), ty(50)), GoalHome + ":" + GoalVisitor, labelWhiteBoard());
        GUI.Label(new Rect(tx(335), ty(10), tx(70), ty(50)), timeFormat(), labelWhiteBoard()); 


        // The mouse counts only while held inside the bottom-left 500 by 500 scaled area, since
        // mousePosition.y is measured from the bottom. The mouse takes precedence over keys, and
        // keys are tested in the listed order. The eight keys give points 5000 away, so only their
        // direction matters.
        if ((Input.GetMouseButton(0) && Input.mousePosition.x < tx(500) && Input.mousePosition.y < ty(500)) | Input.GetKey(KeyCode.Q) | Input.GetKey(KeyCode.W) | Input.GetKey(KeyCode.E) |
            Input.GetKey(KeyCode.D) | Input.GetKey(KeyCode.C) | Input.GetKey(KeyCode.X) | Input.GetKey(KeyCode.Z) | Input.GetKey(KeyCode.A))
        {
            Vector2 m = new Vector2(0, 0);
            if (Input.GetMouseButton(0))
            {
                m = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }
            else if (Input.GetKey(KeyCode.Q))
            {
                m = new Vector3(-5000, 5000);
            }
            else if (Input.GetKey(KeyCode.W))
            {
                m = new Vector3(0, 5000);
            }
            else if (Input.GetKey(KeyCode.E))
            {
                m = new Vector3(5000, 5000);
            }
            else if (Input.GetKey(KeyCode.D))
            {
                m = new Vector3(5000, 0);
            }
            else if (Input.GetKey(KeyCode.C))
            {
                m = new Vector3(5000, -5000);
            }
            else if (Input.GetKey(KeyCode.X))
            {
                m = new Vector3(0, -5000);
            }
            else if (Input.GetKey(KeyCode.Z))
            {
                m = new Vector3(-5000, -5000);
            }
            else if (Input.GetKey(KeyCode.A))
            {
                m = new Vector3(-5000, 0);
            }
            // Here z holds a screen y measured from the top, which is why the mouse y is flipped
            // below. centerOfCircle is the pad centre. basic is that centre shifted by roughly
            // half the arrow texture size, so the arrow is drawn around its middle.
            Vector3 basic = new Vector3(tx(50) + tx(126) - tx(28), 0, Screen.height - ty(252) - ty(50) + ty(126) - ty(25));		
            Vector3 centerOfCircle = new Vector3(tx(50) + tx(126), 0, Screen.height - ty(126) - ty(50));
            Vector3 mouse = new Vector3(m.x, 0, Screen.height - m.y);

            Quaternion rotMouseToZero = Quaternion.LookRotation(centerOfCircle - mouse);
            // The rotation looks from the mouse toward the centre. The negative distance therefore
            // places the arrow 90 scaled units from the pad centre on the mouse side.
            float xTemp = detour(basic, -tx(90), rotMouseToZero.eulerAngles.y).x;
            float zTemp = detour(basic, -ty(90), rotMouseToZero.eulerAngles.y).z;
            Rect rect = new Rect(xTemp, zTemp, tx(57), ty(50));
            Vector2 pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);

            // RotateAroundPivot changes GUI.matrix for every later draw, so the matrix is restored
            // right after the arrow.
            Matrix4x4 backupMatrix = GUI.matrix;
            GUIUtility.RotateAroundPivot(rotMouseToZero.eulerAngles.y * -1, pivot);
            GUI.DrawTexture(new Rect(xTemp, zTemp, tx(57), ty(50)), arrow);
            GUI.matrix = backupMatrix;

            // The camera yaw is 180 in the second half, so the direction is negated to keep pad
            // directions matching what is seen on screen.
            if (half == 1)
            {
                vector = mouse - centerOfCircle;
            }
            else
            {
                vector = (mouse - centerOfCircle) * -1;
            }
        }
    }

    /// <summary>
    /// smer of 1 or -1 turns arrowAngle at 1000 degrees per second, and any other value does
    /// nothing. The ±75 limit is checked before each step, so the angle can overshoot by one step.
    /// At 60 frames per second, 70 becomes about 86.7.
    /// </summary>
    public void penaltyAngle(float smer)
    {
        if (75 > arrowAngle && smer == 1)
        {
            arrowAngle += Time.deltaTime * 1000;
        }
        if (-75 < arrowAngle && smer == -1)
        {
            arrowAngle -= Time.deltaTime * 1000;
        }
       
    }

	Texture2D controller;
	Texture2D arrow;
	Texture2D texturequit;
	Texture2D scoreBoard;
  
  void Start() {
	// bHome suspends Update and OnGUI until it is cleared.
	bHome = true;
	controller = (Texture2D)Resources.Load("controller");
	arrow = (Texture2D)Resources.Load("arrow");
	texturequit = (Texture2D)Resources.Load("menu/quit");

    half = 1;
  
    scoreBoard = (Texture2D)Resources.Load("scoreboard");
    GoalHome = 0;
    GoalVisitor = 0;
    Texture2D sr1 = null;
    Texture2D sr2 = null;
    // Only StadionID 1 loads grass textures; any other value leaves sr1 and sr2 null.
    if (StadionID == 1)
    {
        sr1 = (Texture2D)Resources.Load("StadionID_1/grass_1");
        sr2 = (Texture2D)Resources.Load("StadionID_1/grass_2");
    }
    Ball = GameObject.Find("Ball");
    MainCamera = GameObject.Find("Main Camera");
    fontNormal = (Font)Resources.Load("tahoma", typeof(Font));
    // This builds twenty strips 5 units wide, centred from x = 2.5 to 97.5 at z = 25, covering x 0
    // to 100. Even i uses Field_1 and odd i uses Field_2. Setting sharedMaterial changes the
    // material used by every clone of that template.
    for (int i = 0; i < 20; i++)
    {
        GameObject field;
        Texture2D sr;
        if (i / 2f == Mathf.Floor(i / 2f))
        {
            field = (GameObject)Instantiate(GameObject.Find("Field_1"));
            sr = sr1;
        }
        else
        {
            field = (GameObject)Instantiate(GameObject.Find("Field_2"));
            sr = sr2;
        }
        field.transform.position = new Vector3((i) * 5 + 2.5f, 0.001f, 25);
        field.renderer.sharedMaterial.mainTexture = sr;
    }

    for (int i = 0; i < 6; i++)
    {
        GameObject b1 = GameObject.Find("Banner1_" + i);
        GameObject b2 = (GameObject)Instantiate(GameObject.Find("Banner1_" + i));
        GameObject b3 = (GameObject)Instantiate(GameObject.Find("Banner1_" + i));
        GameObject b4 = (GameObject)Instantiate(GameObject.Find("Banner1_" + i));

        // Each of the six templates gets one randomly picked billboard texture on both panels. The
        // three clones share that material and show the same texture.
        string sr = "bilboard_" + (int)Random.Range(1f, 11f);
        b1.transform.FindChild("Panel_1").renderer.sharedMaterial.mainTexture = (Texture2D)Resources.Load(sr);
        b1.transform.FindChild("Panel_2").renderer.sharedMaterial.mainTexture = (Texture2D)Resources.Load(sr);
        // b1 clones line the z = 0 side from x = -5 to 95, and b2 runs mirrored along z = 60. For
        // i < 3, b3 and b4 stand turned 90 degrees on the x = -5 and x = 115 ends at z = 10, 30
        // and 50.
        b1.transform.position = new Vector3((i) * 20 - 5, 0, 0);
        b2.transform.position = new Vector3(95 - (i) * 20, 0, 60);
        if (i < 3)
        {
            b3.transform.position = new Vector3(-5, 0, 10 + (i) * 20);
            b3.transform.localEulerAngles = new Vector3(0, 90, 0);
            b4.transform.position = new Vector3(115, 0, 10 + (i) * 20);
            b4.transform.localEulerAngles = new Vector3(0, 90, 0);
        }
    }

    // Fifty-one segments are placed at fi * 7.2 degrees, from 0 to 360, so the last one overlaps
    // the first. They sit on a radius of 9 around the centre spot, just above the grass.
    float degrees = 360.0f / 50.0f;
    float fi = 0;
    for (float i = 0; i < 51; i++)
    {
        GameObject b1 = (GameObject)Instantiate(GameObject.Find("Circle"));
        b1.transform.position = detour(new Vector3(50, 0, 25), 9, fi * degrees) + new Vector3(0, 0.008f, 0);
        b1.transform.rotation = Quaternion.Euler(0, fi * degrees, 0);
        fi++;
    }

    // An existing LineRenderer is reused; otherwise one is added. It starts with no points.
    if (this.GetComponent<LineRenderer>() == null)
    {
        lineRenderer = this.gameObject.AddComponent<LineRenderer>();
    }
    else
    {
        lineRenderer = this.GetComponent<LineRenderer>();
    }
    lineRenderer.SetVertexCount(0);
    lineRenderer.SetColors(Color.green, Color.green);
  }

    public void playerBasicPosition(string bo)
    {
        string line;
        int id;
        string hV = "home";

        // Before any play time has passed, the visitors kick off regardless of bo. After that, bo
        // names the side that gets the ball.
        if (this.minute < 0.00000001)
        {
            hV = "visitor";
        }
        else
        {
            hV = bo;
        }

        GameObject[] fans_h = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject fan in fans_h)
        {

            // player_position places each player by index and side and writes its mark and line.
            // getValFromXML then uses that mark and line to fill the surname.
            fan.gameObject.transform.position = this.GetComponent<Public>().player_position(fan.gameObject.GetComponent<Player>().index, "home", true, hV, out fan.GetComponent<Player>().mark, out line);
            fan.gameObject.transform.rotation = Quaternion.LookRotation(new Vector3(50, 0, 25) - fan.gameObject.transform.position);
            // The player with index 10 on the kicking side becomes the ball owner.
            if (fan.gameObject.GetComponent<Player>().index == 10 && hV == "home")
            {
                fan.gameObject.GetComponent<Player>().bBallOwner = true;
            }
            fan.gameObject.GetComponent<Player>().speed = 20;
            fan.gameObject.GetComponent<Player>().stopTime = 0.0f;

            fan.gameObject.GetComponent<Player>().surname = this.GetComponent<Public>().getValFromXML("home", fan.GetComponent<Player>().mark, line, out id);
            fan.gameObject.GetComponent<Anim>().setAnimation("Wait", true);
        }
        fans_h = GameObject.FindGameObjectsWithTag("Visitor");
        foreach (GameObject fan in fans_h)
        {
            fan.gameObject.transform.position = this.GetComponent<Public>().player_position(fan.gameObject.GetComponent<Player>().index, "visitor", true, hV, out fan.GetComponent<Player>().mark, out line);
            fan.gameObject.transform.rotation = Quaternion.LookRotation(new Vector3(50, 0, 25) - fan.gameObject.transform.position);
            if (fan.gameObject.GetComponent<Player>().index == 10 && hV == "visitor")
            {
                fan.gameObject.GetComponent<Player>().bBallOwner = true;
            }
            fan.gameObject.GetComponent<Player>().speed = 20;
            fan.gameObject.GetComponent<Player>().stopTime = 0.0f;
            fan.gameObject.GetComponent<Player>().surname = this.GetComponent<Public>().getValFromXML("visitor", fan.GetComponent<Player>().mark, line, out id);
            fan.gameObject.GetComponent<Anim>().setAnimation("Wait_2", true);
        }

        // The camera is reset to the first-half pose above the pitch. Play stays stopped and the
        // penalty arrow angle is zeroed before the whistle.
        this.transform.position = new Vector3(50, cameraY, 10);
        this.transform.rotation = Quaternion.Euler(50, 0, 0);
        this.bCanPlay = false;

        arrowAngle = 0;
        arrowAngleGoTo = 0;
        GameObject.Find("Applaus").audio.Stop();
        GameObject.Find("Whistle").audio.Play();

    }
    /// <summary>
    /// vector is the aim direction written by OnGUI and read in Update through the main camera's
    /// Match component.
    /// </summary>
    public Vector3 vector = new Vector3(0, 0, 0);

    /// <summary>
    /// step is the follow-speed factor for the camera lerps; Update raises it until it reaches 30.
    /// </summary>
    private float step;

    /// <summary>
    /// cameraY is the camera height above the ball when following, and the height used at kickoff.
    /// </summary>
    private float cameraY = 13f;
    
    
    /// <summary>
    /// angle is in degrees, measured from +z toward +x on the ground plane, and origin.y is
    /// dropped. For example, origin (50, 0, 25), distance 9 and angle 90 give (59, 0, 25).
    /// </summary>
    public Vector3 detour(Vector3 origin, float distance, float angle)
    {

        float tz = origin.z + distance * Mathf.Cos(angle * Mathf.PI / 180f);
        float tx = origin.x + distance * Mathf.Sin((angle) * Mathf.PI / 180f);
        return new Vector3(tx, 0, tz);
    }
	
	 /// <summary>
	 /// tx and ty pass sizes to Public for screen scaling.
	 /// </summary>
	 private int tx(int cx){
		return GetComponent<Public>().tx(cx);
	}
	
	 private int ty(int cy){
		return GetComponent<Public>().ty(cy);
	}
}
