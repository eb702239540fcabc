/*
 * Runs the end-of-match screen while the Camera component's bEndMatch flag is set. Each Update
 * stops play, sets every outfield player's target to (50, 0, -5), and moves the camera toward (0,
 * 2, 0) while turning it toward (50, 0, -3). OnGUI draws the final board with names, logos and
 * goals, and its button clears the match flags to return home. iScene is shared by both: it stays
 * 0 until setAnimations runs and goes back to 0 whenever the flag is off.
 */
using System;
using UnityEngine;

public class EndMatch : MonoBehaviour
{
    public bool bEndMatch;
    public float time;
    private int iScene;
    /// <summary>
    /// Camera destination; Update reassigns it every frame, so a value set elsewhere lasts only one
    /// frame.
    /// </summary>
    public Vector3 positionTo = new Vector3(0, 2, 0);
    public Vector3 vCamera = Vector3.zero;

    void Update()
    {
        positionTo = new Vector3(0, 2, 0);
        if (!this.GetComponent<Camera>().bEndMatch)
        {
            iScene = 0;
            return;
        }
        else
        {
            Vector3 vector = Vector3.zero;
           
            this.GetComponent<Match>().bCanPlay = false;
            this.GetComponent<Controller>().bHome = true;

            // setAnimations runs every frame, so the players keep their target; the speeds and the
            // applause are only set on the first frame of the end screen (iScene 0).
            setAnimations();            
            // MoveTowards advances at most 1 unit per second and never overshoots positionTo.
            this.transform.position = Vector3.MoveTowards(this.transform.position, positionTo, Time.deltaTime * 1);
            // A Slerp factor of deltaTime / 10 covers roughly a tenth of the remaining angle per
            // second, so the turn slows as it closes in.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(new Vector3(50, 0, -3) - this.transform.position), Time.deltaTime / 10);


        }
    }

    void OnGUI()
    {       
        if (!this.GetComponent<Camera>().bEndMatch)
        {
            iScene = 0;
            return;
        }

        // Sizes are design pixels passed through tx and ty. The 696 × 536 board is centred, and
        // the logos, goals and button are offset from its top-left corner, e.g. the home logo at
        // 133, 120.
        GUI.DrawTexture(new Rect(Screen.width / 2 - tx(696) / 2, Screen.height / 2 - ty(536) / 2,tx(696),ty(536)), GetComponent<Home>().scoreboardEnd);

        GUI.Label(new Rect(Screen.width / 2 - tx(696) / 2, ty(181), tx(362), ty(77)), GetComponent<Home>().TeamHomeName, GetComponent<Home>().labelWhiteBoard());
        GUI.Label(new Rect(Screen.width / 2 - tx(696) / 2 + tx(696) / 2, ty(181), tx(362), ty(77)), GetComponent<Home>().TeamVisitorsName, GetComponent<Home>().labelWhiteBoard());

        GUI.DrawTexture(new Rect(Screen.width / 2 - tx(696) / 2 + tx(133), Screen.height / 2 - ty(536) / 2 + ty(120), tx(150), ty(150)), GetComponent<Home>().logoHome);
        GUI.DrawTexture(new Rect(Screen.width / 2 - tx(696) / 2 + tx(450), Screen.height / 2 - ty(536) / 2 + ty(120), tx(150), ty(150)), GetComponent<Home>().logoVisitors);

        GUI.Label(new Rect(Screen.width / 2 - tx(696) / 2 + tx(83), Screen.height / 2 - ty(536) / 2 + ty(278), tx(224), ty(66)), GetComponent<Match>().GoalHome.ToString(), GetComponent<Home>().labelWhiteBoard());
        GUI.Label(new Rect(Screen.width / 2 - tx(696) / 2 + tx(403), Screen.height / 2 - ty(536) / 2 + ty(278), tx(224), ty(66)), GetComponent<Match>().GoalVisitor.ToString(), GetComponent<Home>().labelWhiteBoard());

        // The empty GUIStyle draws nothing, so the button is an invisible 426 × 94 click area at
        // 134, 435 on the board.
        if (GUI.Button(new Rect(Screen.width / 2 - tx(696) / 2 + tx(134), Screen.height / 2 - ty(536) / 2 + ty(435), tx(426), ty(94)), string.Empty, new GUIStyle()))
        {
            // Because bEndMatch becomes false here, Update and OnGUI return early from the next
            // pass on and reset iScene to 0 for the next end screen.
            GetComponent<Controller>().bHome = true;
            GetComponent<Camera>().bSceneArrive = false;
            GetComponent<Camera>().GetComponent<Camera>().bPlayerPreview = false;
            GetComponent<Camera>().GetComponent<Camera>().bMatchStart = false;
            GetComponent<Camera>().bAut = false;
            GetComponent<Camera>().bGoal = false;
            GetComponent<Camera>().bCorner = false;
            GetComponent<Camera>().bKick= false;
            GetComponent<Camera>().bGoalKeeperKick = false;
            GetComponent<Camera>().bPenalty = false;
            GetComponent<Camera>().bHome = true;
            GetComponent<Controller>().bHome = true;
            GetComponent<Camera>().bEndMatch = false;
            GetComponent<Home>().bHome = true;
            GetComponent<Match>().bHome = true;
            GameObject.Find("Music").audio.Play();
            print("home");
        }
    }
    /// <summary>
    /// Called every end-screen frame. It destroys any players with index 0 that still exist and
    /// gives the others the gathering target, clearing ball ownership and activation. Only on the
    /// iScene 0 frame does it draw speeds (Home 5..10, Visitor 5..20, float Range being inclusive)
    /// and start the applause.
    /// </summary>
    public void setAnimations()
    {        
        string HomeTeam = string.Empty;
        string visitorTeam = string.Empty;

        GameObject[] playersHome = GameObject.FindGameObjectsWithTag("Home");
        foreach (GameObject player in playersHome)
        {
            if (player.gameObject.GetComponent<Player>().index == 0)
            {
                Destroy(player.gameObject);
            }
            else
            {
                player.gameObject.GetComponent<Player>().position = new Vector3(50, 0, -5);
                if (iScene == 0) player.gameObject.GetComponent<Player>().speed = UnityEngine.Random.Range(5.0f, 10.0f);
                if (iScene == 0) player.gameObject.GetComponent<Player>().percentageSpeed = UnityEngine.Random.Range(0.6f, 0.8f);
                player.gameObject.GetComponent<Player>().bBallOwner = false;
                player.gameObject.GetComponent<Player>().bActivated = false;
            }
        }

        playersHome = GameObject.FindGameObjectsWithTag("Visitor");
        foreach (GameObject player in playersHome)
        {
            if (player.gameObject.GetComponent<Player>().index == 0)
            {
                Destroy(player.gameObject);
            }
            else
            {
                player.gameObject.GetComponent<Player>().position = new Vector3(50, 0, -5);
                if (iScene == 0) player.gameObject.GetComponent<Player>().speed = UnityEngine.Random.Range(5.0f, 20.0f);
                if (iScene == 0) player.gameObject.GetComponent<Player>().percentageSpeed = UnityEngine.Random.Range(0.6f, 0.8f);
                player.gameObject.GetComponent<Player>().bBallOwner = false;
                player.gameObject.GetComponent<Player>().bActivated = false;
            }
        }
        if (iScene == 0) GameObject.Find("Applaus").audio.Play();
        iScene = 1;

    }
    int tx(int cx)
    {
        return GetComponent<Public>().tx(cx);
    }
    int ty(int cy)
    {
        return GetComponent<Public>().ty(cy);
    }
}
