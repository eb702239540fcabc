/*
 * Runs the match's scene state machine and the full-screen fade overlay between scenes.
 * setNewScene queues a scene and chooses a starting fade value, and OnGUI lowers fAlpha on each
 * call while drawing the reload_bg texture. Update waits for timeToReload and timeResponse to run
 * out, then calls trueReloadScene. That method switches only once fAlpha is below 0.95, and hands
 * control to the matching component by raising its flag. Update also switches the controlled home
 * player on request and grants a timed sprint boost.
 */
using UnityEngine;

public class Camera : MonoBehaviour {

    /// <summary>
    /// Fade level of the overlay; OnGUI lowers it on each call, and scene loading waits until it is
    /// below 0.95.
    /// </summary>
    public float fAlpha;
    float cameraSpeedMax = 10;
    float cameraSpeedMin = -10;
    float cameraSpeed;
    /// <summary>
    /// Current per-call decrement of fAlpha; it grows by fAlphaSpeed/8 = 0.000125 per call and
    /// resets to 0.001 when fAlpha is clamped at 0.
    /// </summary>
    public float tmpSpeed = 0.001f;
    float fAlphaSpeed = 0.001f;

    public bool bSceneArrive;
    public bool bPlayerPreview;
    public bool bMatchStart;
    public bool bAut;
    public bool bGoal;
    public bool bKick;
    public bool bGoalKeeperKick;
    public bool bCorner;
    public bool bPreview;
    public bool bPenalty;
    public bool bHome;
    public bool bEndMatch;
    Texture2D background;

    /// <summary>
    /// Counts down in Update, and a queued scene loads only once it is negative; it starts at 2 s
    /// and reloadScene sets it to 3.
    /// </summary>
    float timeToReload = 2.0f;
    /// <summary>
    /// Read by OnGUI so a bGoal request draws even above 1.5; each trueReloadScene branch clears
    /// it.
    /// </summary>
    public string newScene = string.Empty;
    /// <summary>
    /// Scene waiting to load; Update retries it every frame until a trueReloadScene branch runs and
    /// clears it.
    /// </summary>
    string calledScene = string.Empty;
    public float reloadScreenTime = -2.0f;

    /// <summary>
    /// Cooldown for the sprint boost, counted down each frame and set to 15 s when a boost is
    /// given.
    /// </summary>
    public float lastTimeSprint;

    public string bo = "home";

    /// <summary>
    /// Clears every scene flag on this component except bEndMatch; flags on other components are
    /// left alone.
    /// </summary>
    public void resetPreview()
    {


        this.bSceneArrive = false;
        this.bPlayerPreview = false;
        this.bMatchStart = false;
        this.bAut = false;
        this.bGoal = false;
        this.bCorner = false;
        this.bKick = false;
        this.bGoalKeeperKick = false;
        this.bPenalty = false;
        this.bHome = false;
        this.bPreview = false;



    }

    /// <summary>
    /// Puts every Home- and Visitor-tagged player back into the Stand animation; each tagged object
    /// needs an Anim component.
    /// </summary>
    private void resetAnimation()
    {
        GameObject[] homeControlledPlayers = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject player in homeControlledPlayers)
        {
            player.GetComponent<Anim>().setAnimation("Stand", true);
        }

        GameObject[] visitorControlledPlayers = GameObject.FindGameObjectsWithTag("Visitor");
        foreach (GameObject player in visitorControlledPlayers)
        {
            player.GetComponent<Anim>().setAnimation("Stand", true);
        }

    }
    

    /// <summary>
    /// Each branch matches one scene name and runs only while fAlpha is below 0.95. A branch clears
    /// the scene flags, raises its own flag and the matching component's, clears newScene and
    /// calledScene so Update stops retrying, and resets players to Stand. An unknown name, or a
    /// fade still too high, changes nothing but Match.bHome.
    /// </summary>
    public void trueReloadScene(string scene)
    {
            float initFieldOfView = 60.0f;


        // Cleared on every call, even when no branch runs; the bHome branch sets it back.
        GetComponent<Match>().bHome = false;

        if (scene == "bHome" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bHome = true;
            GameObject.Find("Music").audio.Play();
            GetComponent<Home>().bHome = true;
            GetComponent<Match>().bHome = true;
            GetComponent<Controller>().bHome = true;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            this.resetAnimation();

        }

        if (scene == "bEndMatch" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bEndMatch = true;
            GetComponent<EndMatch>().bEndMatch = true;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            this.resetAnimation();

        }

        if (scene == "bGoalKeeperKick" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bGoalKeeperKick = true;
            GetComponent<GoalKeeperKick>().basic_position();
            GetComponent<GoalKeeperKick>().bKeeperKick = true;
            GetComponent<GoalKeeperKick>().time = 1.0f;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            // Most branches reset the attached camera's field of view to 60; bHome, bEndMatch and
            // bGoal leave it as it was.
            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bMatchStart" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bMatchStart = true;
            // Before players are placed for side bo, the controller and match preview flags are
            // cleared.
            GetComponent<Public>().setfRSpeed(0.0035f);
            GetComponent<Match>().quit = false;
            GetComponent<Controller>().bHome = false;
            GetComponent<Controller>().bSceneArrive = false;
            GetComponent<Controller>().bPlayerPreview = false;
            GetComponent<Match>().bSceneArrive = false;
            GetComponent<Match>().bPlayerPreview = false;
            GetComponent<Match>().playerBasicPosition(bo);
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bSceneArrive" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            GameObject.Find("Music").audio.Stop();
            GetComponent<Controller>().bSceneArrive = true;
            GetComponent<Match>().bSceneArrive = true;
            this.bSceneArrive = true;
            GetComponent<SceneArrive>().resetPlayerPosition();
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bPlayerPreview" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bPlayerPreview = true;
            GetComponent<Controller>().bPlayerPreview = true;
            GetComponent<Match>().bPlayerPreview = true;
            GetComponent<PlayerPreview>().resetCamera();
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bAut" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bAut = true;
            GetComponent<Aut>().bAut = true;
            GetComponent<Aut>().time = 1.0f;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;

            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }
        if (scene == "bGoal" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bGoal = true;
            // The goal preview starts from a zero camera vector with a time of 15.
            GetComponent<GoalPreview>().vCamera = new Vector3(0, 0, 0);
            GetComponent<GoalPreview>().bGoal = true;
            GetComponent<GoalPreview>().time = 15;
            
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            this.resetAnimation();
        }
        if (scene == "bKick" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bKick = true;
            GetComponent<Kick>().bKick = true;
            GetComponent<Kick>().time = 1.0f;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;

            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bPenalty" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bPenalty = true;
            GetComponent<Penalty>().bKick = true;
            GetComponent<Penalty>().time = 1.0f;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;

            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();
        }

        if (scene == "bCorner" && this.fAlpha < 0.95)
        {
            this.resetPreview();
            this.bCorner = true;
            GetComponent<CornerPreview>().basic_position();
            GetComponent<CornerPreview>().bCorner = true;
            GetComponent<CornerPreview>().time = 1.0f;
            this.newScene = string.Empty;
            this.calledScene = string.Empty;
            camera.fieldOfView = initFieldOfView;
            this.resetAnimation();

        }
    }

    /// <summary>
    /// Schedules a scene instead of loading it, with a 3 second delay before Update calls
    /// trueReloadScene.
    /// </summary>
    public void reloadScene(string scene)
    {
        this.calledScene = scene;
        this.timeToReload = 3;
    }

	private void OnGUI()
	{

            // A negative fade is clamped to 0 with the speed reset, but the decrement below still
            // runs on the same call. At rest fAlpha therefore ends each call at -0.001125 and
            // nothing is drawn.
            if (this.fAlpha < 0)
            {
                this.fAlpha = 0;
                this.tmpSpeed = 0.001f;
            }

            
            if (this.fAlpha > -0.000000000001f)
            {
                // The fade accelerates: from fAlpha 4 the first call gives tmpSpeed 0.001125 and
                // fAlpha 3.998875, and each later step is 0.000125 larger.
                this.tmpSpeed += this.fAlphaSpeed / 8;
                this.fAlpha -= this.tmpSpeed;

                
                if (this.fAlpha > -0.000000001f)
                {
                    Color bkup = GUI.color;


                    // Above 1.5 the overlay is fully transparent, so a start value of 4 acts as a
                    // delay before it appears; a bGoal request draws at fAlpha straight away.
                    if (this.fAlpha > 1.5f && this.newScene != "bGoal")
                    {
                        GUI.color = new Color(bkup.r, bkup.g, bkup.b, 0.0f);
                    }
                    else
                    {
                        GUI.color = new Color(bkup.r, bkup.g, bkup.b, this.fAlpha);
                    }

                    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);

                    // Restoring the colour keeps later GUI drawing from inheriting the overlay's
                    // alpha.
                    GUI.color = bkup;
                }
                
            }  
	}

    private void Update()
    {

        this.lastTimeSprint -= Time.deltaTime;
        this.timeResponse -= Time.deltaTime;
        this.timeToReload -= Time.deltaTime;

        // If fAlpha is still 0.95 or more, trueReloadScene does nothing, calledScene stays set,
        // and the call repeats next frame.
        if (this.calledScene != string.Empty && this.timeToReload < 0 && this.timeResponse < 0)
        {
            this.trueReloadScene(this.calledScene);
        }

        

        // Switches the controlled player while visitors hold the ball: with no active home player
        // it picks the one nearest the ball, otherwise the one nearest the active player.
        if (GetComponent<Controller>().bChange && GetComponent<Ball>().ballOwner == "visitor")
        {
            if (this.bIsAnyPlayerActivated() == false)
            {
                GameObject player = GetComponent<Ball>().getNearestPlayerToBall("home", Ball.gameObject);
                deactivateAllPlayers();
                player.GetComponent<Player>().bActivated = true;
                GetComponent<Controller>().bChange = false;
            }
            else if (this.bIsAnyPlayerActivated() == true)
            {
                GameObject playerTo = this.getActivatedPlayer();
                GameObject player = GetComponent<Ball>().getNearestPlayerToBall("home", playerTo.gameObject);
                // If no player comes back, nothing changes and bChange stays set, so the switch is
                // retried next frame.
                if (player != null)
                {
                    deactivateAllPlayers();
                    player.GetComponent<Player>().bActivated = true;
                    GetComponent<Controller>().bChange = false;
                }
            }
        }
        else if (GetComponent<Controller>().bSprint && GetComponent<Ball>().ballOwner == "home")
        {
            if (this.lastTimeSprint < 0)
            {
                // The boost raises the home ball owner's performance to 1.3, at most once every 15
                // s.
                GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().performance = 1.3f;
                this.lastTimeSprint = 15;
            }
        }

        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Returns the first activated Home-tagged player in FindGameObjectsWithTag order, or null when
    /// there is none.
    /// </summary>
    GameObject getActivatedPlayer()
    {
        GameObject[] playersGO = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject player in playersGO)
        {
            if (player.GetComponent<Player>().bActivated == true)
            {
                return player.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Clears bBallOwner as well as bActivated on each Home-tagged player.
    /// </summary>
    void deactivateAllPlayers()
    {
        GameObject[] playersGO = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject player in playersGO)
        {
            player.GetComponent<Player>().bActivated = false;
            player.GetComponent<Player>().bBallOwner = false;
        }
    }

    bool bIsAnyPlayerActivated()
    {
        GameObject[] playersGO = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject player in playersGO)
        {
            if (player.GetComponent<Player>().bActivated == true)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Clears scene flags, queues the scene and picks the fade start. That is 4 for bGoalKeeperKick
    /// and unlisted names, 1 for bPlayerPreview, unchanged for bSceneArrive, and 0 for the listed
    /// set. With 4 the overlay stays hidden until 1.5 and loading waits until below 0.95. Earlier
    /// tests take bGoalKeeperKick and bSceneArrive first, so the list acts on bGoal, bCorner,
    /// bKick, bPenalty and bHome.
    /// </summary>
    public void setNewScene(string scene)
    {
        this.resetPreview();
        this.newScene = scene;
        this.calledScene = scene;

        if (scene == "bGoalKeeperKick")
        {
            this.fAlpha = 4;
        }
        else if (scene == "bPlayerPreview")
        {
            this.fAlpha = 1;
            print(Time.deltaTime + " alfa 3 -" + scene);
        }
        else if (scene == "bSceneArrive")
        {
        }
        else if (scene == "bGoal" ||
                 scene == "bCorner" ||
                 scene == "bCorner" ||
                 scene == "bKick" ||
                 scene == "bGoalKeeperKick" ||
                 scene == "bPenalty" ||
                 scene == "bHome" ||
                 scene == "bSceneArrive")
        {
            this.fAlpha = 0f;
            print(Time.deltaTime + " alfa 0 -" + scene);
        }
        else
        {
            this.fAlpha = 4;
            print(Time.deltaTime + " alfa 4 -" + scene);
        }
    }

    private GameObject Ball;
    private void Start()
    {
        // Loads the overlay texture from Resources and caches the Ball object, which is the target
        // of the nearest-player search, before Public creates the players.
        background = (Texture2D)Resources.Load("reload_bg");


        this.Ball = GameObject.Find("Ball");

        GetComponent<Public>().create_players();
    }

    /// <summary>
    /// Counted down in Update, and a queued scene loads only when it is negative, so setting it to
    /// 3 holds off scene changes for 3 s.
    /// </summary>
    public float timeResponse;
}
