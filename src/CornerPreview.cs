/*
 * Stages and plays out a corner kick. basic_position picks the attacking side from the half that
 * the corner spot Match.vCorner lies in. It places every Home and Visitor player by role mark at a
 * randomised spot, makes the attacking player with index 5 the kicker beside the spot, and puts
 * the ball on the spot. move_to_basic_position makes the same choices but writes most players'
 * spots into Player.position instead of moving them. While the Camera component's bCorner flag is
 * set, Update keeps the kicker facing the spot and holds the ball there until Controller.bContinue
 * starts the run-up. On arrival it fires the kick and hands play back to Match.
 */
using System;
using UnityEngine;

public class CornerPreview : MonoBehaviour
{
    public bool bCorner;
    public float time;

    /// <summary>
    /// Cached in Start and read only by the kicker placement in both positioning methods; every
    /// other lookup in this class finds "Main Camera" by name, so both must reach the same object.
    /// </summary>
    public GameObject MainCamera;
    /// <summary>
    /// Set by basic_position or move_to_basic_position; Update dereferences it on every corner
    /// frame, so one of them has to run before the corner flag is raised.
    /// </summary>
    public GameObject GOkicker;
    /// <summary>
    /// Becomes true when the run-up is started or when the kick fires; while it is false, Update
    /// pins the ball to the corner spot and keeps bRun off.
    /// </summary>
    public bool bKick;
    /// <summary>
    /// True only during the run-up, when Update moves the kicker and checks its distance to the
    /// spot each frame.
    /// </summary>
    public bool bRun;
    /// <summary>
    /// Run-up speed: it starts at 10, rises by 0.05 per frame and is capped at 15, so it tops out
    /// after 100 running frames; it is reset to 10 whenever no corner is active.
    /// </summary>
    private float mySpeed = 10;



    /// <summary>
    /// Each frame steps through reset, aiming, ball pinning, run-up and kick in that order, and
    /// reads Controller.bContinue last, so a press only changes state for the next frame.
    /// </summary>
    void Update()
    {
        // When no corner is active, the run-up state and the corner's own flag are reset so the
        // next corner starts standing still at speed 10.
        if (!this.GetComponent<Camera>().bCorner)
        {
            bCorner = false;
            bRun = false;
            bKick = false;
            mySpeed = 10;
            return;
        }
        // Direction from the kicker to the spot, recomputed every frame so the kicker stays turned
        // toward it both while waiting and while running.
        Vector3 direction = GameObject.Find("Main Camera").GetComponent<Match>().vCorner - GOkicker.GetComponent<Player>().transform.position;      
        GOkicker.GetComponent<Player>().transform.rotation = Quaternion.LookRotation(direction);

        if (!bKick)
        {
            // Until the kick, the ball is put back on the spot each frame, which undoes anything
            // that moved it; clearing bRun here means the run-up only survives once bKick is also
            // set.
            GameObject.Find("Ball").transform.position = GameObject.Find("Main Camera").GetComponent<Match>().vCorner;
            bRun = false;
        }
        if (bRun)
        {          
            // The step is per frame and not scaled by deltaTime: from 10 it reaches the cap of 15
            // after 100 frames.
            mySpeed += 0.05f;
            if (mySpeed > 15)
                mySpeed = 15;
            GOkicker.GetComponent<Anim>().setAnimation("Run", false);
            // Translate moves along the kicker's own forward axis, which was just aimed at the
            // spot; per second it covers mySpeed / 12, e.g. 10 / 12 ≈ 0.83 units at the start and
            // 15 / 12 = 1.25 at the cap.
            GOkicker.GetComponent<Player>().transform.Translate(Vector3.forward * 1 * mySpeed * Time.deltaTime / 12);
            // Within 1 unit of the corner spot the kick fires once and clears Camera.bCorner, so
            // from the next frame the ball is no longer pinned to the spot and the kicker is no
            // longer turned toward it.
            if (Vector3.Distance(GOkicker.transform.position, GameObject.Find("Main Camera").GetComponent<Match>().vCorner) < 1f)
            {
                // bKick stays true after this, so later frames neither re-pin the ball nor restart
                // the run.
                bRun = false;
                bKick = true;
                // The kicker's hv string is recorded as the last owner in the Ball component on
                // the camera.
                GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = GOkicker.GetComponent<Player>().hv;
                // bCanPlay hands control back to the regular match flow.
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
                GameObject.Find("Main Camera").GetComponent<Camera>().bCorner = false;
                // For a visitor kicker, the target in Match.vector depends on which side of z = 25
                // it stands: below gives (54, 0, -129), above gives (54, 0, 103). For a
                // non-visitor kicker, or one exactly at z = 25, Match.vector keeps its previous
                // value.
                if (GOkicker.GetComponent<Player>().hv == "visitor" & GOkicker.transform.position.z < 25)
                {
                    GameObject.Find("Main Camera").GetComponent<Match>().vector = new Vector3(54, 0, -129);
                }
                else if (GOkicker.GetComponent<Player>().hv == "visitor" & GOkicker.transform.position.z > 25)
                {
                    GameObject.Find("Main Camera").GetComponent<Match>().vector = new Vector3(54, 0, 103);
                }

                // The target is passed to the kicker's corner method; bRun is cleared before and
                // after this call, so it runs once per corner.
                GOkicker.GetComponent<Player>().corner(GameObject.Find("Main Camera").GetComponent<Match>().vector);
                bRun = false;
            }
        }
        // Controller.bContinue starts the run-up, as the corner button does, so the ball is no
        // longer held. It is checked after the kick logic, so the run starts moving on the next
        // frame.
        if (GameObject.Find("Main Camera").GetComponent<Controller>().bContinue)
        {
            bRun = true;
            // Setting bKick together with bRun stops the pinning step above from clearing bRun
            // again on the next frame.
            bKick = true;
        }
    }

    /// <summary>
    /// MainCamera must be set before either positioning method reaches its kicker placement.
    /// </summary>
    void Start()
    {
        MainCamera = GameObject.Find("Main Camera");
    }
    /// <summary>
    /// Teleports the whole line-up into corner positions. Players whose mark is not C, CW, M, W, F
    /// or G keep their current position.
    /// </summary>
    public void basic_position()
    {
       
        string team = string.Empty;
        string teamAgainst = string.Empty;
        // The side is picked by the corner's x: for example, vCorner (100, 0, 50) makes Home the
        // attacking team and (0, 0, 0) makes Visitor the attacking team.
        if (GameObject.Find("Main Camera").GetComponent<Match>().vCorner.x > 50)
        {
            team = "Home";
            teamAgainst = "Visitor";
        }
        else
        {
            team = "Visitor";
            teamAgainst = "Home";
        }

        GameObject[] players;

        // In the Home case the attacking Home players crowd toward x = 100 and the defending
        // Visitor players gather near x ≈ 90. Each z is the player's base_position.z plus a small
        // jitter, so players stay in their lanes.
        if (team == "Home")
        {
            players = GameObject.FindGameObjectsWithTag("Home");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    // The integer Random.Range excludes its maximum, so the x offset is -2..9: a C
                    // player lands at x 48..59, with z in base_position.z -2..+1.
                    player.transform.position = new Vector3(50 + UnityEngine.Random.Range(-2, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    // CW has the widest spread: 70 + (-20..19) gives x 50..89.
                    player.transform.position = new Vector3(70 + UnityEngine.Random.Range(-20, 20), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.transform.position = new Vector3(65 + UnityEngine.Random.Range(0, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.transform.position = new Vector3(88 + UnityEngine.Random.Range(-3, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    // F players go nearest the far line: 89 + (-2..0) gives x 87..89, and their z
                    // jitter is wider at -3..+2.
                    player.transform.position = new Vector3(89 + UnityEngine.Random.Range(-2, 1), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    // Goalkeepers get fixed spots with no jitter: (0, 0, 25) for Home and (100, 0,
                    // 25) for Visitor, in both cases of this method.
                    player.transform.position = new Vector3(0, 0, 25);
                }
            }
            players = GameObject.FindGameObjectsWithTag("Visitor");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    // The defending Visitor roles cluster tightly before x = 100; for example, C
                    // at 92 + (-2..1) gives x 90..93.
                    player.transform.position = new Vector3(92 + UnityEngine.Random.Range(-2, 2), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.transform.position = new Vector3(92 + UnityEngine.Random.Range(-4, 4), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.transform.position = new Vector3(87 + UnityEngine.Random.Range(0, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.transform.position = new Vector3(90 + UnityEngine.Random.Range(0, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    // Visitor F players are the one defending role left far up the field, at x
                    // 50..69.
                    player.transform.position = new Vector3(60 + UnityEngine.Random.Range(-10, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.transform.position = new Vector3(100, 0, 25);
                }
            }
        }
        else
        {
            // The Visitor case reuses the same offsets mirrored about x = 50 through 100 - x: a
            // Visitor C gets 100 - (48..59) = 41..52, and a Home W gets 100 - (90..92) = 8..10.
            players = GameObject.FindGameObjectsWithTag("Visitor");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    player.transform.position = new Vector3(100 - (50 + UnityEngine.Random.Range(-2, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.transform.position = new Vector3(100 - (70 + UnityEngine.Random.Range(-20, 20)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.transform.position = new Vector3(100 - (65 + UnityEngine.Random.Range(0, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.transform.position = new Vector3(100 - (88 + UnityEngine.Random.Range(-3, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.transform.position = new Vector3(100 - (89 + UnityEngine.Random.Range(-2, 1)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.transform.position = new Vector3(100, 0, 25);
                }
            }
            players = GameObject.FindGameObjectsWithTag("Home");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    player.transform.position = new Vector3(100 - (92 + UnityEngine.Random.Range(-2, 2)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.transform.position = new Vector3(100 - (92 + UnityEngine.Random.Range(-4, 4)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.transform.position = new Vector3(100 - (87 + UnityEngine.Random.Range(0, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.transform.position = new Vector3(100 - (90 + UnityEngine.Random.Range(0, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.transform.position = new Vector3(100 - (60 + UnityEngine.Random.Range(-10, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.transform.position = new Vector3(0, 0, 25);
                }
            }
        }

        // Among the attacking team, a player with index 5 becomes the kicker; if several share
        // index 5, each is moved and the last one found stays as GOkicker.
        players = GameObject.FindGameObjectsWithTag(team);
        foreach (GameObject player in players)
        {           
            if (player.GetComponent<Player>().index == 5)
            {
                // The kicker stands one unit beyond the goal line and two units outside the
                // touchline of the matching corner: e.g. vCorner (100, 0, 0) puts it at (101, 0,
                // -2). Unity's Vector3 == compares within a tiny tolerance. A vCorner that matches
                // none of the four corners leaves the kicker where the role loop put it, but it
                // still becomes GOkicker.
                if (MainCamera.GetComponent<Match>().vCorner == new Vector3(100, 0, 0))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(1, 0, -2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(100, 0, 50))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(1, 0, 2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(0, 0, 0))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(-1, 0, -2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(0, 0, 50))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(-1, 0, 2);
                }
                GOkicker = player.GetComponent<Player>().gameObject;
                // Update re-aims the kicker at the spot on every frame while the corner flag is
                // set, so this rotation holds only until then.
                GOkicker.transform.rotation = Quaternion.LookRotation(MainCamera.GetComponent<Match>().vCorner);
            }
        }
        // The ball is placed after the players, so it is on the spot even before Update's pinning
        // starts for this corner.
        GameObject.Find("Ball").transform.position = GameObject.Find("Main Camera").GetComponent<Match>().vCorner;
	}
    /// <summary>
    /// Uses the same side choice, role ranges and kicker placement as basic_position, but outfield
    /// players and goalkeepers only get their spot written into Player.position and their
    /// transforms are not moved here. The kicker and the ball are still teleported. Every call
    /// draws fresh random offsets.
    /// </summary>
    public void move_to_basic_position()
    {

        string team = string.Empty;
        string teamAgainst = string.Empty;
        if (GameObject.Find("Main Camera").GetComponent<Match>().vCorner.x > 50)
        {
            team = "Home";
            teamAgainst = "Visitor";
        }
        else
        {
            team = "Visitor";
            teamAgainst = "Home";
        }

        GameObject[] players;

        if (team == "Home")
        {
            players = GameObject.FindGameObjectsWithTag("Home");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    // Same range as the teleporting version: x 48..59, stored as a target only.
                    player.GetComponent<Player>().position = new Vector3(50 + UnityEngine.Random.Range(-2, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.GetComponent<Player>().position = new Vector3(70 + UnityEngine.Random.Range(-20, 20), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.GetComponent<Player>().position = new Vector3(65 + UnityEngine.Random.Range(0, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.GetComponent<Player>().position = new Vector3(88 + UnityEngine.Random.Range(-3, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.GetComponent<Player>().position = new Vector3(89 + UnityEngine.Random.Range(-2, 1), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.GetComponent<Player>().position = new Vector3(0, 0, 25);
                }
            }
            players = GameObject.FindGameObjectsWithTag("Visitor");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    player.GetComponent<Player>().position = new Vector3(92 + UnityEngine.Random.Range(-2, 2), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.GetComponent<Player>().position = new Vector3(92 + UnityEngine.Random.Range(-4, 4), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.GetComponent<Player>().position = new Vector3(87 + UnityEngine.Random.Range(0, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.GetComponent<Player>().position = new Vector3(90 + UnityEngine.Random.Range(0, 3), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.GetComponent<Player>().position = new Vector3(60 + UnityEngine.Random.Range(-10, 10), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.GetComponent<Player>().position = new Vector3(100, 0, 25);
                }
            }
        }
        else
        {
            players = GameObject.FindGameObjectsWithTag("Visitor");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    // Mirrored as in the teleporting version: 100 - (48..59) gives an x target of
                    // 41..52.
                    player.GetComponent<Player>().position = new Vector3(100 - (50 + UnityEngine.Random.Range(-2, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (70 + UnityEngine.Random.Range(-20, 20)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (65 + UnityEngine.Random.Range(0, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (88 + UnityEngine.Random.Range(-3, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (89 + UnityEngine.Random.Range(-2, 1)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.GetComponent<Player>().position = new Vector3(100, 0, 25);
                }
            }
            players = GameObject.FindGameObjectsWithTag("Home");
            foreach (GameObject player in players)
            {
                if (player.GetComponent<Player>().mark == "C")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (92 + UnityEngine.Random.Range(-2, 2)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "CW")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (92 + UnityEngine.Random.Range(-4, 4)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "M")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (87 + UnityEngine.Random.Range(0, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "W")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (90 + UnityEngine.Random.Range(0, 3)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-2, 2));
                }
                else if (player.GetComponent<Player>().mark == "F")
                {
                    player.GetComponent<Player>().position = new Vector3(100 - (60 + UnityEngine.Random.Range(-10, 10)), 0, player.GetComponent<Player>().base_position.z + UnityEngine.Random.Range(-3, 3));
                }
                else if (player.GetComponent<Player>().mark == "G")
                {
                    player.GetComponent<Player>().position = new Vector3(0, 0, 25);
                }
            }
        }

        // Kicker placement still writes transform.position directly, so the kicker is at the
        // corner at once while the others have only received values in Player.position.
        players = GameObject.FindGameObjectsWithTag(team);
        foreach (GameObject player in players)
        {
            if (player.GetComponent<Player>().index == 5)
            {
                if (MainCamera.GetComponent<Match>().vCorner == new Vector3(100, 0, 0))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(1, 0, -2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(100, 0, 50))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(1, 0, 2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(0, 0, 0))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(-1, 0, -2);
                }
                else if (MainCamera.GetComponent<Match>().vCorner == new Vector3(0, 0, 50))
                {
                    player.GetComponent<Player>().transform.position = MainCamera.GetComponent<Match>().vCorner + new Vector3(-1, 0, 2);
                }
                GOkicker = player.GetComponent<Player>().gameObject;
                GOkicker.transform.rotation = Quaternion.LookRotation(MainCamera.GetComponent<Match>().vCorner);
            }
        }
        GameObject.Find("Ball").transform.position = GameObject.Find("Main Camera").GetComponent<Match>().vCorner;
    }
}
