/*
 * Runs the per-frame refereeing of the ball: it keeps the ball above the ground, detects
 * throw-ins, goals, corners and goal kicks from fixed pitch coordinates, and reports each one
 * through the Match and Camera components on the main camera object. The pitch spans x 0 to 100
 * and z 0 to 50, with goal mouths centred on z 25 at either end. An event stops play by clearing
 * Match.bCanPlay and then asks Camera for a scene, either queued with setNewScene or loaded at
 * once with trueReloadScene for goals. A pending throw-in is shared through autPosition, which
 * pins the ball in place on every later frame.
 */
using UnityEngine;

public class BallAction : MonoBehaviour
{
    public GameObject MainCamera;
    /// <summary>
    /// Holds the ball position from the end of the previous Update, used to tell whether the ball
    /// has moved.
    /// </summary>
    public Vector3 lastPosition = new Vector3(0, 0, 0);
    /// <summary>
    /// Receives lastPosition just before it is overwritten, so it trails one frame further back.
    /// </summary>
    public Vector3 lastPositionBefore = new Vector3(0, 0, 0);
    /// <summary>
    /// A zero vector means no throw-in is pending; any other value makes Update pin the ball beside
    /// it every frame.
    /// </summary>
    public Vector3 autPosition = new Vector3(0, 0, 0);
    /// <summary>
    /// Seconds left during which a ball crossing a touchline starts no throw-in; Update lowers it
    /// by the frame time, so it goes negative and stays there until set again.
    /// </summary>
    public float blockBallFor;
    /// <summary>
    /// Compared against 10 while the ball is still, and zeroed whenever the ball has moved.
    /// </summary>
    public float ballSomePlace;

    private void Update()
    {
        this.blockBallFor -= Time.deltaTime;

        // The offset adds 0.15 minus y, so the ball ends at exactly 0.15; at y 0.1 it is raised by
        // 0.05.
        if (this.transform.position.y < 0.15f)
        {
            this.transform.position = this.transform.position + new Vector3(0, -this.transform.position.y + 0.15f, 0);
        }

        // The comparison uses the position saved after last frame's pinning, so a ball held at a
        // throw-in spot counts as not moving.
        if (this.lastPosition == this.transform.position)
        {
            if (this.ballSomePlace > 10.0f)
            {
                // Requests the restart scene through the Camera fade, then zeroes the counter so
                // the request does not repeat on the next frame.
                MainCamera.GetComponent<Camera>().setNewScene("bMatchStart");
                this.ballSomePlace = 0;
            }
        }
        else
        {
            this.ballSomePlace = 0;
        }
        

        // While play is stopped and the ball is within one unit of the centre spot (50, 0, 25),
        // its velocity is cleared so it stays put. Because this is the first branch, it also keeps
        // the touchline test from running there.
        if (!MainCamera.GetComponent<Match>().bCanPlay && Vector3.Distance(new Vector3(50,0,25), this.transform.position) < 1.0f)
        {
            GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
        }
        else if (this.transform.position.z > 50.3f || this.transform.position.z < -0.3f)
        {
            // Touchlines lie at z 0 and 50 with a 0.3 margin; a throw-in starts only while play
            // runs and blockBallFor has gone negative.
            if (MainCamera.GetComponent<Match>().bCanPlay && this.blockBallFor < 0)
            {
                // The throw-in spot is 0.5 outside the line that was crossed: a ball at z 50.6
                // gives 50.5, and one at z -0.4 gives -0.5.
                float throwInZ = 0.0f;
                if (this.transform.position.z > 50.3f)
                {
                    throwInZ = 50.5f;
                }
                else
                {
                    throwInZ = -0.5f;
                }

                // Clearing bCanPlay stops this branch and the goal-line checks from firing again
                // on later frames.
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bAut = true;
                GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bAut");

                // x comes from the main camera's position, not the ball's; y is 0 and is raised by
                // one unit when the ball is pinned below.
                this.autPosition = new Vector3(MainCamera.transform.position.x, 0.0f, throwInZ);
            }
        }

        // Goal mouth at the low-x end: under 2.4 high, z between 21.35 and 28.65, x between -1.5
        // and -0.3. It is tested before the wider goal-line branch, so a ball in the net counts as
        // a goal rather than a corner or goal kick.
        if (this.transform.position.y < 2.4f && this.transform.position.x < -0.3f && this.transform.position.z < 28.65f && this.transform.position.z > 21.35f && this.transform.position.x > -1.5f && MainCamera.GetComponent<Match>().bCanPlay)
        {

            GameObject.Find("Main Camera").GetComponent<Match>().GoalVisitor = GameObject.Find("Main Camera").GetComponent<Match>().GoalVisitor + 1;
            // bo is passed later to Match.playerBasicPosition when bMatchStart loads.
            GameObject.Find("Main Camera").GetComponent<Camera>().bo = "home";
            GameObject.Find("Main Camera").GetComponent<Match>().goalHv = "visitor";
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
            GameObject.Find("Main Camera").GetComponent<Match>().bGoal = true;
            // timeResponse of 3 keeps Camera.Update from loading any queued scene for 3 s. fAlpha
            // is zeroed so the below-0.95 guard in trueReloadScene passes and the goal scene loads
            // at once.
            GameObject.Find("Main Camera").GetComponent<Camera>().timeResponse = 3.0f;
            GameObject.Find("Main Camera").GetComponent<Camera>().fAlpha = 0.0f;
            GameObject.Find("Main Camera").GetComponent<Camera>().trueReloadScene("bGoal");

            // A scorer line of match time, a space, the owner's Player name and a newline is added
            // only when someone owns the ball; otherwise the goal counts without a line.
            if (GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO != null)
            {
                GameObject.Find("Main Camera").GetComponent<Match>().VisitorScores = GameObject.Find("Main Camera").GetComponent<Match>().VisitorScores + GameObject.Find("Main Camera").GetComponent<Match>().timeFormat() + " " + GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().name + "\n";
            }
            GameObject.Find("Whistle").audio.Play();
            GameObject.Find("Goal").audio.Play();

        }
        else if (this.transform.position.x < -0.3f && MainCamera.GetComponent<Match>().bCanPlay)
        {

            // The ball has crossed the low-x goal line outside the goal mouth; play stops before
            // the code chooses between a corner and a goal kick.
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;

            // A home last touch gives a corner at the nearer flag: z below 25 picks (0, 0, 0),
            // otherwise (0, 0, 50).
            if (MainCamera.GetComponent<Ball>().lastBallOwner == "home")
            {
                if (this.transform.position.z < 25.0f)
                {
                    MainCamera.GetComponent<Match>().vCorner = new Vector3(0, 0, 0);
                }
                else
                {
                    MainCamera.GetComponent<Match>().vCorner = new Vector3(0, 0, 50);
                }

                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bCorner = true;
                GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bCorner");
                GameObject.Find("Main Camera").GetComponent<CornerPreview>().move_to_basic_position();


                // The miss sound plays only when the last action was a kick, penalty or shot; any
                // other value falls through silently.
                switch(GameObject.Find("Main Camera").GetComponent<Ball>().lastAction)
                {
                case "kick":
                case "penalty":
                case "shot":
                        GameObject.Find("Missed").audio.Play();
                    break;


                }

                
                GameObject.Find("Whistle").audio.Play();
            }
            else
            {
                // Otherwise it is a goal kick from x 5, at z 20 or 30 depending on the half the
                // ball left by.
                if (this.transform.position.z < 25.0f)
                {
                    MainCamera.GetComponent<Match>().vKick = new Vector3(5, 0, 20);
                }
                else
                {
                    MainCamera.GetComponent<Match>().vKick = new Vector3(5, 0, 30);
                }

                GameObject[] homeControlledPlayers = GameObject.FindGameObjectsWithTag("Home");
                foreach (GameObject player in homeControlledPlayers)
                {

                    // Only Home-tagged players marked "G" are switched to the Wait animation.
                    if (player.GetComponent<Player>().mark == "G")
                    {
                        player.GetComponent<Anim>().setAnimation("Wait", true);
                    }

                }


                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bKick = true;
                GameObject.Find("Main Camera").GetComponent<Public>().standPosition();
                GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bGoalKeeperKick");

                switch (GameObject.Find("Main Camera").GetComponent<Ball>().lastAction)
                {
                    case "kick":
                    case "penalty":
                    case "shot":
                        GameObject.Find("Missed").audio.Play();
                        break;


                }


            }
        }

        // Mirrors the low-x checks at the high-x end: the goal mouth lies between x 100.3 and
        // 101.5, the goal credits home, and bo is set to visitor. Because the low-x branches
        // already cleared bCanPlay, both ends never fire in the same frame.
        if (this.transform.position.y < 2.4f && this.transform.position.x > 100.3f && this.transform.position.z < 28.65f && this.transform.position.z > 21.35f && this.transform.position.x < 101.5f && MainCamera.GetComponent<Match>().bCanPlay)
        {
            GameObject.Find("Main Camera").GetComponent<Match>().GoalHome = GameObject.Find("Main Camera").GetComponent<Match>().GoalHome + 1;
            GameObject.Find("Main Camera").GetComponent<Camera>().timeResponse = 3.0f;
            GameObject.Find("Main Camera").GetComponent<Camera>().bo = "visitor";

            if (GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO != null)
            {
                GameObject.Find("Main Camera").GetComponent<Match>().HomeScores = GameObject.Find("Main Camera").GetComponent<Match>().HomeScores + GameObject.Find("Main Camera").GetComponent<Match>().timeFormat() + " " + GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().name + "\n";
            }
            GameObject.Find("Main Camera").GetComponent<Match>().goalHv = "home";
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
            GameObject.Find("Main Camera").GetComponent<Match>().bGoal = true;
            GameObject.Find("Main Camera").GetComponent<Camera>().fAlpha = 0.0f;
            GameObject.Find("Main Camera").GetComponent<Camera>().trueReloadScene("bGoal");
            GameObject.Find("Whistle").audio.Play();
            GameObject.Find("Goal").audio.Play();

        }
        else if (this.transform.position.x > 100.3f && GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay)
        {
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;

            // Here a visitor last touch gives the corner, at (100, 0, 0) or (100, 0, 50);
            // otherwise a goal kick from x 95, with the Visitor-tagged keeper set waiting.
            if (MainCamera.GetComponent<Ball>().lastBallOwner == "visitor")
            {
                if (this.transform.position.z < 25.0f)
                {
                    MainCamera.GetComponent<Match>().vCorner = new Vector3(100, 0, 0);
                }
                else
                {
                    MainCamera.GetComponent<Match>().vCorner = new Vector3(100, 0, 50);
                }

                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bCorner = true;
                GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bCorner");
                GameObject.Find("Main Camera").GetComponent<CornerPreview>().move_to_basic_position();
                GameObject.Find("Whistle").audio.Play();


                switch (GameObject.Find("Main Camera").GetComponent<Ball>().lastAction)
                {
                    case "kick":
                    case "penalty":
                    case "shot":
                        GameObject.Find("Missed").audio.Play();
                        break;


                }

            }
            else
            {
                if (this.transform.position.z < 25.0f)
                {
                    MainCamera.GetComponent<Match>().vKick = new Vector3(95, 0, 20);
                }
                else
                {
                    MainCamera.GetComponent<Match>().vKick = new Vector3(95, 0, 30);
                }

                GameObject[] visitorControlledPlayers = GameObject.FindGameObjectsWithTag("Visitor");
                foreach (GameObject player in visitorControlledPlayers)
                {

                    if (player.GetComponent<Player>().mark == "G")
                    {
                        player.GetComponent<Anim>().setAnimation("Wait", true);
                    }


                }


                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Match>().bKick = true;
                GameObject.Find("Main Camera").GetComponent<Public>().standPosition();
                GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bGoalKeeperKick");

                switch (GameObject.Find("Main Camera").GetComponent<Ball>().lastAction)
                {
                    case "kick":
                    case "penalty":
                    case "shot":
                        GameObject.Find("Missed").audio.Play();
                        break;


                }

            }
        }

        // While a throw-in is pending, the ball is held one unit up and 0.5 back inside the line.
        // An autPosition z of 50.5 puts it at 50.0, and -0.5 puts it at 0.0; rotation is zeroed as
        // well.
        if (this.autPosition != new Vector3(0, 0, 0))
        {
            if (this.autPosition.z > 25.0f)
            {
                this.transform.position = this.autPosition + new Vector3(0, 1, -0.5f);
            }
            else
            {
                this.transform.position = this.autPosition + new Vector3(0, 1, 0.5f);
            }
            this.transform.eulerAngles = new Vector3(0, 0, 0);
        }

        // Saved last, after the floor clamp and pinning, so next frame's stillness test sees the
        // final position.
        this.lastPositionBefore = this.lastPosition;
        this.lastPosition = this.transform.position;
    }

    private void Start()
    {
        // Caches the main camera object; Update reaches Match, Camera and Ball through it.
        this.MainCamera = GameObject.Find("Main Camera").gameObject;

    }



}
