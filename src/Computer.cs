/*
 * Chooses what the visitor side does while one of its players holds the ball, running every frame.
 * Update reads the shared Ball and Match components on the "Main Camera" object and refreshes
 * cached pass targets and opponents every half second. It then walks an ordered chain of checks
 * and takes the first one that matches, so a later action runs only when every earlier condition
 * fails. Start must run first, because it finds the camera and ball objects that Update reads.
 */
using UnityEngine;

public class Computer : MonoBehaviour
{
    /// <summary>
    /// Object carrying the Ball and Match components that Update queries and changes.
    /// </summary>
    GameObject MainCamera;
    GameObject Ball;
    float timeToPlay = 4;
    /// <summary>
    /// Seconds the current visitor possession has lasted. It goes back to zero whenever the owner
    /// is not "visitor", so each possession is timed on its own.
    /// </summary>
    float timeOwnedBall = 0f;
    /// <summary>
    /// Countdown for re-rolling posunZ and timeOwnedBallMax. It restarts at 10 seconds after each
    /// re-roll.
    /// </summary>
    float refresh = 0;
    /// <summary>
    /// Countdown that limits the cached target lookups to one every 0.5 seconds.
    /// </summary>
    float refreshObject = 0;
    float posunZ = 0;
    /// <summary>
    /// Holding limit in seconds. Random.Range(3, 5) with int arguments leaves out the upper bound,
    /// so this is 3 or 4.
    /// </summary>
    float timeOwnedBallMax;
    GameObject nearestOponent;
    GameObject goodPlayerToPass;
    GameObject getGoodPlayerToPassByAngle = null;
    GameObject nearestOponentInfrontMe = null;
    GameObject GOThrueDefense = null;

    void Update()
    {

        // Does nothing while Match.bHome or Match.quit is set.
        if (GetComponent<Match>().bHome || GetComponent<Match>().quit) return;
        // Both timers decrease before the ownership check, so they keep running even when the
        // visitor does not have the ball.
        refresh -= Time.deltaTime;
        refreshObject -= Time.deltaTime;
        // The timer is cleared here so that the next visitor possession starts counting from zero.
        if (MainCamera.GetComponent<Ball>().ballOwner != "visitor")
        {
            timeOwnedBall = 0;
            return;
        }
        timeOwnedBall += Time.deltaTime;
        Vector3 oneTouch = Vector3.zero;
        // Between refreshes, the branches below use the results cached at the last refresh, which
        // can be up to half a second old.
        if (refreshObject < 0)
        {
            refreshObject = 0.5f;
            nearestOponent = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("home", Ball.gameObject);
            goodPlayerToPass = MainCamera.GetComponent<Ball>().getGoodPlayerToPass();
            getGoodPlayerToPassByAngle = GameObject.Find("Main Camera").GetComponent<Ball>().getGoodPlayerToPassByAngle();
            // Cleared first so that the value from an earlier refresh does not stay when the owner
            // is not a visitor player.
            nearestOponentInfrontMe = null;
            if (MainCamera.GetComponent<Ball>().ballOwnerGO != null && MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv == "visitor")
            {
                nearestOponentInfrontMe = MainCamera.GetComponent<Ball>().getNearestPlayerInfrontMe(MainCamera.GetComponent<Ball>().ballOwnerGO);
            }
            GOThrueDefense = MainCamera.GetComponent<Ball>().getGoodPlayerToPassThrueDefense();
        }
        float fMinPositionGoupHome = MainCamera.GetComponent<Ball>().minPositionGroupHome();
        float correctX = 0;
        if (refresh < 0)
        {
            posunZ = Random.Range(-3f, +3f);
            refresh = 10;
            if (this.Ball.transform.position.z > 28)
            {
                correctX = -Random.Range(0.8f, 1.2f);
            }
            else if (this.Ball.transform.position.z > 35)
            {
                correctX = -Random.Range(2.5f, 3.5f);
            }
            else if (this.Ball.transform.position.z < 22)
            {
                correctX = Random.Range(0.8f, 1.2f);
            }
            else if (this.Ball.transform.position.z < 15)
            {
                correctX = Random.Range(2.5f, 3.5f);
            }
            correctX = 0;

            timeOwnedBallMax = UnityEngine.Random.Range(3, 5);
            
        }

        // A keeper ("G") with the ball never plays on. The goal kick target depends on which side
        // of z = 25 the keeper stands, then the ball is released, play stops and the camera
        // switches scene.
        if (MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().mark == "G")
        {
            if (MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position.z < 25)
            {
                GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(95, 0, 20);
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<Match>().vKick = new Vector3(95, 0, 30);
            }
            GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
            GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = "home";
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
             GameObject.Find("Main Camera").GetComponent<Match>().bKick = true;
            GameObject.Find("Main Camera").GetComponent<Camera>().setNewScene("bGoalKeeperKick");
        }
        else if (this.Ball.transform.position.x < 5 && (this.Ball.transform.position.z > 33 || this.Ball.transform.position.z < 17) && GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO != null && GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv == "visitor")
        {
            GameObject goPlayerFrontYou16 = MainCamera.GetComponent<Ball>().getGoodPlayerToPass16();
            if (goPlayerFrontYou16 != null)
            {
                oneTouch = goPlayerFrontYou16.transform.position - this.Ball.transform.position;
                // The pass gets the ground-plane offset with z negated, times 1000. Example:
                // target (3,0,20) and ball (1,0,30) give an offset of (2,0,-10), which becomes
                // (2000,0,10000).
                oneTouch = new Vector3(oneTouch.x, 0, oneTouch.z * -1) * 1000;
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().pass("visitor", 1f, oneTouch);
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = new Vector3(5, 0, 25);
            }
        }
        else if (MainCamera.GetComponent<Match>().bCanPlay && Vector3.Distance(this.Ball.transform.position, new Vector3(0, 0, 25)) < 20 && Random.Range(0f, 1f) < 0.05 && transform.position.x < 13 && Random.Range(0f, 1f) < 0.2)
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().shot();

        }
        else if (this.Ball.transform.position.x < 25 && MainCamera.GetComponent<Ball>().getGoodPlayerToPass16() != null)
        {
            GameObject GoodPass = MainCamera.GetComponent<Ball>().getGoodPlayerToPass16();
            oneTouch = GoodPass.transform.position - this.Ball.transform.position;
            oneTouch = new Vector3(oneTouch.x, 0, oneTouch.z * -1) * 1000;
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().pass("visitor", 1f, oneTouch);
        }
        else if (Vector3.Distance(new Vector3(0, 0, 25), this.Ball.transform.position) < 12)
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().shot();
        }
        else if (Vector3.Distance(nearestOponent.transform.position, this.Ball.transform.position) > 1 && GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position == new Vector3(0, 0, 0) || fMinPositionGoupHome + 0.75f > MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position.x)
        {
            if (fMinPositionGoupHome + 0.75f > MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position.x)
            {
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().performance = 1.35f;
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = new Vector3(5, 0, 25);
            }


            // Random.Range(-5, -2) with int arguments gives -5, -4 or -3, so the new target is 3
            // to 5 units toward lower x.
            if (this.Ball.transform.position.x < 23)
            {
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().transform.position + new Vector3(Random.Range(-5, -2), 0, 0);
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().transform.position + new Vector3(Random.Range(-5, -2), 0, 0);
            }
            if (Vector3.Distance(GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.position, new Vector3(0, 0, 25)) < 16)
            {
                // Plays the sound on the "Noo" object when the owner is within 16 units of
                // (0,0,25).
                GameObject.Find("Noo").audio.Play();
            }


        }
        else if (GOThrueDefense != null)
        {
            // The through pass uses power 2.1 and aims at z = +45 when the owner is at a higher z
            // than the receiver, and at z = -45 otherwise. The receiver is then stored as
            // passToPlayerGO.
            Vector3 pos16 = new Vector3(-45, 0, 45);
            if (MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position.z > GOThrueDefense.transform.position.z)
            {
                pos16 = new Vector3(-45, 0, 45);
            }
            else
            {
                pos16 = new Vector3(-45, 0, -45);
            }
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().pass("visitor", 2.1f, pos16);
            GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = GOThrueDefense;
        }
        else if (nearestOponent != null && Vector3.Distance(nearestOponent.transform.position, this.Ball.transform.position) < 1 && getGoodPlayerToPassByAngle != null)
        {
            oneTouch = getGoodPlayerToPassByAngle.transform.position - this.Ball.transform.position;
            oneTouch = new Vector3(oneTouch.x, 0, oneTouch.z * -1) * 1000;
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().pass("visitor", 1f, oneTouch);
        }
        else if (timeOwnedBall > timeOwnedBallMax)
        {
            if (goodPlayerToPass != null)
            {
                oneTouch = goodPlayerToPass.transform.position - this.Ball.transform.position;
                oneTouch = new Vector3(oneTouch.x, 0, oneTouch.z * -1) * 1000;
                GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().pass("visitor", 1f, oneTouch);
            }
        }
        else if (MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position == new Vector3(0, 0, 0))
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.position - new Vector3(1, 0, 0);
        }
    }

    /// <summary>
    /// Finds the objects by name once. Update relies on both being present.
    /// </summary>
    void Start()
    {
        MainCamera = GameObject.Find("Main Camera").gameObject;
        Ball = GameObject.Find("Ball").gameObject;
    }
}
