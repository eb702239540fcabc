/*
 * Drives one footballer per GameObject: each frame Update decides whether the player is held for a
 * restart, steered by Controller input, chasing the ball or drifting toward a role spot, then
 * moves, turns and animates it. Match state lives on components of the "Main Camera" object (Ball,
 * Match, Camera, Controller, Aut and others), which this class reads and writes; players also set
 * each other's public fields such as blockedFor and position. The ball actions pass, longPass,
 * shot, kick, corner, aut and keeperKick push the "Ball" rigidbody with aim · mass · strength ·
 * 300 / largestAxis and clear the owner through setBallOwner(null). All of them except keeperKick
 * then block the kicker briefly. Start caches Ball and MainCamera, which Update relies on, so it
 * must run first.
 */
using System;
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Players with index 1 are left out of playerAutoMove's replanning and out of the extreme x
    /// that minMaxPosition reports.
    /// </summary>
    public int index;

    /// <summary>
    /// Role code that selects behaviour. "G" players get no clip from playerAnimation and no call
    /// to playerAutoMove, and run playerAutoMoveKeeper instead. "C", "CW", "M", "W" and "F" each
    /// get their own offsets, pace and x limits in playerAutoMove.
    /// </summary>
    public string mark;

    public string surname;

    /// <summary>
    /// Home spot of this player. playerAutoMove adds targetPosition to it, and teammates subtract
    /// it from this player's position to learn how far it has shifted.
    /// </summary>
    public Vector3 base_position;

    /// <summary>
    /// Current movement target. Vector3.zero means "no target": many checks test for it, and Update
    /// resets the target to zero once the player is within 0.3 of it.
    /// </summary>
    public Vector3 position;

    /// <summary>
    /// Target held before the latest replan, compared with the new target to detect a turn back.
    /// </summary>
    public Vector3 lastPosition;

    public string action;

    /// <summary>
    /// Seconds the player is locked out of the ball. While it is above 0.1, Update clears
    /// bNearToBall, bActivated and bBallOwner every frame. It counts down in normal play, is zeroed
    /// while play is stopped, and never goes below 0.
    /// </summary>
    public float blockedFor;

    public bool bBallOwner;

    public bool bNearToBall;

    public bool bControlledByPlayer;

    /// <summary>
    /// Seconds this player has been Ball.ballOwnerGO without a break. Above 2 s it lowers
    /// percentageSpeed in steps.
    /// </summary>
    public float ballOwnTime;

    private GameObject Ball;

    private GameObject MainCamera;

    public string hv = "home";

    /// <summary>
    /// Force multiplier for keeperKick and corner, which both overwrite it. pass, longPass and aut
    /// use their own strength parameter, which hides this field.
    /// </summary>
    public float strenght = 12000f;

    public float speed = 20f;

    /// <summary>
    /// Speed factor actually used by movement. It follows performance by 0.05 per frame instead of
    /// jumping to it.
    /// </summary>
    public float actualPerformance = 1f;

    /// <summary>
    /// Target speed factor, set by role and sprint choices in playerAutoMove and by the control and
    /// chase logic in Update.
    /// </summary>
    public float performance = 1f;

    /// <summary>
    /// Scales the steered and chasing movement steps. playerAnimation resets values above 1.5
    /// unless the clip is "Slide", and Update's possession step sets it each frame in play.
    /// </summary>
    public float percentageSpeed = 1f;

    /// <summary>
    /// ballDistance, together with the four fields after it and ballAction, drives how far ahead of
    /// its owner the carried ball is placed. Update swings ballDistance between ballMinDistance and
    /// ballMaxDistance, then pauses for ballNextTime seconds.
    /// </summary>
    private float ballDistance = 0.1f;

    private float ballMinDistance = 0.25f;

    private float ballMaxDistance = 0.49f;

    private float ballUpDown = 1f;

    private float ballNextTime = 1f;

    /// <summary>
    /// Multiplier inside the Slerp blend factors used for turning.
    /// </summary>
    public float fRspeed = 0.01f;

    private bool ballAction = true;

    /// <summary>
    /// Time.fixedTime before which playerAutoMove does not check for a sprint again. Each check
    /// sets it 1 s ahead.
    /// </summary>
    private float timeToSprint;

    /// <summary>
    /// Offset from base_position, chosen in playerAutoMove. It starts from the nearest teammate's
    /// shift from its own base and then takes a role offset.
    /// </summary>
    public Vector3 targetPosition = Vector3.zero;

    /// <summary>
    /// Countdown to the next playerAutoMove call. Once it is below zero, Update reschedules it to a
    /// random 0.1 to 1 s.
    /// </summary>
    public float positionNextTime;

    /// <summary>
    /// Name of the clip playerAnimation last chose, plus a few direct picks. It is compared so that
    /// "Pass" and "WSPstop" are not restarted.
    /// </summary>
    public string animation = string.Empty;

    public string lastAnimation = string.Empty;

    public string lastAnimationCategory = string.Empty;

    /// <summary>
    /// Extra multiplier on every movement step.
    /// </summary>
    public float divide = 1f;

    private bool bTurn;

    /// <summary>
    /// Time.fixedTime of the last replan. Starting at -2.5 lets the first check pass even at time
    /// 0, because -2.5 + 1.5 is below 0.
    /// </summary>
    private float lastPositionChange = -2.5f;

    /// <summary>
    /// drawLineFrom and drawLineTo hold the ball and receiver positions of the last pass or
    /// longPass that found a receiver; the aim is their difference.
    /// </summary>
    private Vector3 drawLineFrom;

    private Vector3 drawLineTo;

    /// <summary>
    /// Refreshed each frame in play as the distance from the player to its target, even when the
    /// target is zero.
    /// </summary>
    public float distanceToPosition;

    public float distanceToBall;

    /// <summary>
    /// Rank that pass and longPass read after calling Public.setPlayerDistanceToBall. Teammates are
    /// visited by rank 1, 2, 3 and so on.
    /// </summary>
    public int distanceOrderToBall;

    /// <summary>
    /// Seconds play has been stopped. At 2 s an owner triggers the whistle, and past 4 s a visitor
    /// owner restarts play.
    /// </summary>
    public float stopTime;

    /// <summary>
    /// Marks the home player that reads Controller input. A home ball owner becomes activated, and
    /// any blockedFor above 0.1 clears it.
    /// </summary>
    public bool bActivated;

    /// <summary>
    /// The three textures are loaded in Start; tWhite recolours visitor kits.
    /// </summary>
    private Texture2D tWhite;

    private Texture2D tRedBrown;

    private Texture2D tBlack;

    /// <summary>
    /// Time.time of the last "ShortStrafe" in playerAutoMoveKeeper, which limits that clip to once
    /// per 0.5 s.
    /// </summary>
    private float lastKeeperMove;

    /// <summary>
    /// Time.fixedTime of the last "WSPstop" turn under Controller steering, which limits it to once
    /// per 5 s.
    /// </summary>
    private float lastWP;

    /// <summary>
    /// Picks the looping base clip from a priority chain and records it in animation; the first
    /// case that matches wins. Update calls it when no clip is playing at all, and when a player
    /// moving to a target has no locomotion clip running.
    /// </summary>
    public void playerAnimation()
    {
        // A percentageSpeed above 1.5, such as the 4 that slide sets, drops back to 1 unless the
        // current clip is "Slide".
        if (animation != "Slide" & percentageSpeed > 1.5)
        {
            percentageSpeed = 1f;
        }
        // playerAnimation chooses nothing for "G" players; their clips come from direct
        // setAnimation calls elsewhere.
        if (mark == "G")
        {
            return;
        }
        // While Camera.bGoal is set, every non-"G" player with a target gets "Run". Precedence
        // reads this as bGoal && (not "G" & target set).
        if (MainCamera.GetComponent<Camera>().bGoal && !(mark == "G") & position != new Vector3(0f, 0f, 0f))
        {
            GetComponent<Anim>().setAnimation("Run", false);
            animation = "Run";
        }
        else if (!bBallOwner && Ball.transform.position.y < 0.5f && Vector3.Distance(Ball.transform.position, transform.position) < 5f & Vector3.Distance(Ball.transform.position, transform.position) > 4.75f && MainCamera.GetComponent<Ball>().passToPlayerGO != null && MainCamera.GetComponent<Ball>().passToPlayerGO == transform.gameObject && setGetBallAnimation() && animation != "Pass")
        {
            // Reached when this player is the pass target, is not the owner, the ball is low (y
            // below 0.5) and 4.75 to 5 units away, and neither "Pass" nor "WSPstop" is playing.
            // Only that narrow 0.25-unit ring starts the receive clip.
            GetComponent<Anim>().setAnimation("Pass", false);
            animation = "Pass";
        }
        else if (!bBallOwner && Ball.transform.position.y > 0.5f && Vector3.Distance(Ball.transform.position, transform.position) < 5f && MainCamera.GetComponent<Ball>().passToPlayerGO != null && MainCamera.GetComponent<Ball>().passToPlayerGO == transform.gameObject && setGetBallAnimation() && animation != "WSPstop")
        {
            // Same pass-target test for a ball above 0.5 within 5 units, which gets "WSPstop"
            // instead of "Pass".
            GetComponent<Anim>().setAnimation("WSPstop", false);
            animation = "WSPstop";
        }
        else if (position == new Vector3(0f, 0f, 0f) & !bBallOwner)
        {
            // A non-owner with no target stands still.
            GetComponent<Anim>().setAnimation("Stand", false);
            animation = "Stand";
        }
        else if (MainCamera.GetComponent<Camera>().bPlayerPreview | MainCamera.GetComponent<Match>().minute == 0f & MainCamera.GetComponent<Camera>().bMatchStart)
        {
            // Precedence makes this Camera.bPlayerPreview OR (minute 0 AND Camera.bMatchStart), so
            // a preview stands regardless of the minute.
            GetComponent<Anim>().setAnimation("Stand", false);
            animation = "Stand";
        }
        else if (MainCamera.GetComponent<Match>().bCanPlay & Vector3.Distance(transform.position, Ball.transform.position) > 12f && position != new Vector3(0f, 0f, 0f))
        {
            // In play and more than 12 units from the ball, a player with a target walks at 0.35
            // speed. This test comes before the speed tests, so it overrides them.
            percentageSpeed = 0.35f;
            GetComponent<Anim>().setAnimation("Walk", false);
            animation = "Walk";
        }
        else if (percentageSpeed <= 0.5 & position != new Vector3(0f, 0f, 0f))
        {
            // A percentageSpeed of exactly 0.5 matches here before the Run range below, so it
            // walks.
            GetComponent<Anim>().setAnimation("Walk", false);
            animation = "Walk";
        }
        else if (percentageSpeed >= 0.5 & percentageSpeed <= 1f & position != new Vector3(0f, 0f, 0f))
        {
            GetComponent<Anim>().setAnimation("Run", false);
            animation = "Run";
        }
        else
        {
            // Reached by speeds above 1 with a target, or by an owner without a target, since the
            // earlier cases all exclude those.
            GetComponent<Anim>().setAnimation("Run", false);
            animation = "Run";
        }
    }

    /// <summary>
    /// True when the child "Futbolero_genericAnm" plays neither "Pass" nor "WSPstop". Callers use
    /// it so a receive clip is not restarted while it runs.
    /// </summary>
    private bool setGetBallAnimation()
    {
        if (!transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Pass") & (!transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("WSPstop")))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when none of the eight listed clips is playing. Callers start a run only then, so an
    /// ongoing "Slide", "Feint" or "WSPstop" is not cut off.
    /// </summary>
    private bool setRunAnimation()
    {
        if (!transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Run") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Sprint") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Walk") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Walk_2") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Walk_3") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Feint") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("WSPstop") & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Slide"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Per-frame logic in a fixed order: performance targets and blocking, a height snap,
    /// stopped-play handling, the restart or Controller action, then (during play) chasing, target
    /// moves, "G" player logic, replanning and dribbling. Later steps read flags set by earlier
    /// ones. For example, a blockedFor above 0.1 has already cleared bBallOwner before the action
    /// checks run.
    /// </summary>
    private void Update()
    {
        // An activated visitor keeps its current performance and an inactive visitor resets to 1.
        // A home owner gets 1.25 once Camera.lastTimeSprint exceeds 10; precedence groups that
        // test as owner && (home & lastTimeSprint > 10).
        if (bActivated & hv == "visitor")
        {
        }
        else if (!bActivated & hv == "visitor")
        {
            performance = 1f;
        }
        else if (bBallOwner && hv == "home" & MainCamera.GetComponent<Camera>().lastTimeSprint > 10f)
        {
            performance = 1.25f;
        }

        if (bBallOwner & hv == "home")
        {
            bActivated = true;
        }
        // A freshly blocked player, such as one given blockedFor 5 after losing a tackle, loses
        // ownership, control and chase at once.
        if (blockedFor > 0.1f)
        {
            bNearToBall = false;
            bActivated = false;
            bBallOwner = false;
        }
        // Example: easing from actualPerformance 1 to a performance of 1.25 takes five frames of
        // +0.05.
        if (performance > actualPerformance)
        {
            actualPerformance += 0.05f;
        }
        else if (performance < actualPerformance)
        {
            actualPerformance -= 0.05f;
        }
        // Keeps the feet on the pitch: any y outside 0.001 to 0.01 is moved to 0.005. For example,
        // y 0.3 is shifted by -0.295.
        if (transform.position.y > 0.01f | transform.position.y < 0.001f)
        {
            transform.position += new Vector3(0f, -transform.position.y + 0.005f, 0f);
        }

        // Play stopped. Speed returns to 20, and idle players (not activated, not owner) turn
        // toward the ball on the ground plane. The first of them within 1 unit of an unowned ball
        // is made owner through Ball.setBallOwner.
        if (!MainCamera.GetComponent<Match>().bCanPlay)
        {
            speed = 20f;
            if (!bActivated && !bBallOwner)
            {
                Vector3 toBall = Ball.transform.position - transform.position;
                // The check skips LookRotation when the ball is straight above or below, where the
                // flat direction would be zero.
                if (toBall.x != 0f | toBall.z != 0f)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(toBall.x, 0f, toBall.z)), Time.time * fRspeed);
                }

                if (MainCamera.GetComponent<Ball>().ballOwnerGO == null && Vector3.Distance(transform.position, Ball.transform.position) < 1f)
                {
                    GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(transform.gameObject);
                }
            }
            // While play is stopped, blocks are lifted and stopTime grows; stopTime feeds the
            // whistle and the visitor restart below.
            blockedFor = 0f;
            stopTime += Time.deltaTime;
            // The whistle plays once, on the frame the owner's wait passes 2 s.
            if (stopTime > 2f & stopTime - Time.deltaTime <= 2f & bBallOwner)
            {
                GameObject.Find("Whistle").audio.Play();
            }
        }
        else if (MainCamera.GetComponent<Match>().bCanPlay && transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("Wait"))
        {
            // While "Wait" plays in live play, the player only turns to the ball. blockedFor does
            // not count down and stopTime is not reset in this branch.
            Vector3 toBall = Ball.transform.position - transform.position;
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(new Vector3(toBall.x, 0f, toBall.z)), Time.time);
        }
        else
        {
            // Normal play: the stop timer resets and any block counts down; the clamp after this
            // keeps it from going negative.
            stopTime = 0f;
            blockedFor -= Time.deltaTime;
        }

        if (blockedFor < 0f)
        {
            blockedFor = 0f;
        }
        // Restart or short pass. Precedence reads it as owner && ((home && activated &&
        // Controller.bShortPass) || (stopTime > 4 & visitor)), so a visitor owner kicks off on its
        // own after 4 s of stoppage.
        if (bBallOwner && (hv == "home" && bActivated && MainCamera.GetComponent<Controller>().bShortPass || stopTime > 4f & hv == "visitor"))
        {
            // The input is cleared, the "Arena" sound plays, and BallAction.blockBallFor is set to
            // 0.5 before the ball is played.
            GameObject.Find("Main Camera").GetComponent<Controller>().reset();
            GameObject.Find("Arena").audio.Play();
            GameObject.Find("Ball").GetComponent<BallAction>().autPosition = new Vector3(0f, 0f, 0f);
            GameObject.Find("Ball").GetComponent<BallAction>().blockBallFor = 0.5f;
            float power = 2f;
            // A stopped ball within 2 units of (50,0,25) makes Match.vector (0,0,50), uses power 1
            // and records this side in Ball.lastBallOwner.
            if (!MainCamera.GetComponent<Match>().bCanPlay & Vector3.Distance(Ball.transform.position, new Vector3(50f, 0f, 25f)) < 2f)
            {
                MainCamera.GetComponent<Match>().vector = new Vector3(0f, 0f, 50f);
                power = 1f;
                GameObject.Find("Main Camera").GetComponent<Ball>().lastBallOwner = hv;
            }

            // Throw-in while Aut.bAut is set. A visitor first gets a random aim chosen by which
            // half of z the ball is in, then aims at the teammate from getNearestPlayerToBall if
            // there is one, with z flipped into Match.vector's convention. aut ignores the power
            // given and uses 2.
            if (MainCamera.GetComponent<Aut>().bAut)
            {
                power = 0.8f;
                if (hv == "visitor")
                {
                    if (Ball.transform.position.z < 25f)
                    {
                        MainCamera.GetComponent<Match>().vector = new Vector3(UnityEngine.Random.Range(-3, 3), 0f, 50f);
                    }
                    else
                    {
                        MainCamera.GetComponent<Match>().vector = new Vector3(UnityEngine.Random.Range(-3, 3), 0f, 0f);
                    }

                    GameObject receiver = MainCamera.GetComponent<Ball>().getNearestPlayerToBall(hv, transform.gameObject);
                    if (receiver != null)
                    {
                        Vector3 toReceiver = receiver.transform.position - transform.position;
                        MainCamera.GetComponent<Match>().vector = new Vector3(toReceiver.x, 0f, toReceiver.z * -1f);
                    }
                }

                aut(power, MainCamera.GetComponent<Match>().vector);
            }
            else
            {
                // pass raises a power of 2 or 1 to its 2.5 floor; if pass finds a receiver, the
                // distance ladder replaces it anyway.
                pass(hv, power, MainCamera.GetComponent<Match>().vector);
            }
            GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = true;
            // At minute 0 or at matchTime / 2 + 1, the taker is blocked 0.75 s, so the pickup
            // check cannot hand it the ball straight back.
            if (MainCamera.GetComponent<Match>().minute == 0f || MainCamera.GetComponent<Match>().minute == MainCamera.GetComponent<Match>().matchTime / 2f + 1f)
            {
                blockedFor = 0.75f;
            }
        }
        else if (bActivated & hv == "home" && bBallOwner && MainCamera.GetComponent<Controller>().bLongPass)
        {
            // A long pass on Controller.bLongPass with strength 5.5, aimed along Match.vector.
            GameObject.Find("Main Camera").GetComponent<Controller>().reset();
            longPass("home", 5.5f, MainCamera.GetComponent<Match>().vector);
        }
        else if (bActivated & hv == "home" && bBallOwner && MainCamera.GetComponent<Controller>().bShoot)
        {
            // With bShoot pressed below x 50 the player makes a 5.5 pass; shot is only taken from
            // x 50 upward.
            if (Ball.transform.position.x < 50f)
            {
                pass("home", 5.5f, MainCamera.GetComponent<Match>().vector);
            }
            else
            {
                shot();
            }
        }

        // Play stopped outside a scene arrival or the match end. Otherwise (play running, a scene
        // arrival or the match end) the main movement block in the else branch runs.
        if (!MainCamera.GetComponent<Match>().bCanPlay & !MainCamera.GetComponent<Camera>().bSceneArrive & !MainCamera.GetComponent<Camera>().bEndMatch)
        {
            // Precedence reads this as home && (owner | activated) && a nonzero aim. That player
            // drops its target and turns toward the Controller aim.
            if (hv == "home" && bBallOwner | bActivated && MainCamera.GetComponent<Match>().vector != new Vector3(0f, 0f, 0f))
            {
                position = new Vector3(0f, 0f, 0f);
                // Match.vector stores z with the opposite sign to world space. Each use flips it
                // back, as here, before LookRotation or AddForce.
                Vector3 aim = new Vector3(MainCamera.GetComponent<Match>().vector.x, 0f, -1f * MainCamera.GetComponent<Match>().vector.z);

                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(aim), Time.time * fRspeed);
            }
        }
        else
        {
            if (!MainCamera.GetComponent<Camera>().bSceneArrive)
            {
                if (MainCamera.GetComponent<Ball>().ballOwnerGO == transform.gameObject)
                {
                    // percentageSpeed is reset to 1 here on every such frame, so an earlier value
                    // lasts only until this point.
                    ballOwnTime += Time.deltaTime;
                    percentageSpeed = 1f;
                }
                else
                {
                    ballOwnTime = 0f;
                    percentageSpeed = 1f;
                }

                // Fatigue steps for the owner. Example: owning for 3.5 s gives 0.9, and more than
                // 5 s gives 0.8.
                if (bBallOwner)
                {
                    if (ballOwnTime > 5f)
                    {
                        percentageSpeed = 0.8f;
                    }
                    else if (ballOwnTime > 4f)
                    {
                        percentageSpeed = 0.85f;
                    }
                    else if (ballOwnTime > 3f)
                    {
                        percentageSpeed = 0.9f;
                    }
                    else if (ballOwnTime > 2f)
                    {
                        percentageSpeed = 0.95f;
                    }
                }
            }
            // Controller steering for home. When the minute is neither 0 nor matchTime / 2 + 1,
            // play is running and the aim is nonzero, an owner or activated player walks straight
            // along the aim, ignoring position.
            if (MainCamera.GetComponent<Match>().minute != 0f && MainCamera.GetComponent<Match>().minute != MainCamera.GetComponent<Match>().matchTime / 2f + 1f && hv == "home" && (bBallOwner | bActivated) & MainCamera.GetComponent<Match>().bCanPlay & MainCamera.GetComponent<Match>().vector != new Vector3(0f, 0f, 0f))
            {
                position = new Vector3(0f, 0f, 0f);
                Vector3 aim = new Vector3(MainCamera.GetComponent<Match>().vector.x, 0f, -1f * MainCamera.GetComponent<Match>().vector.z);
                // A turn of more than 130 degrees from the aim plays "WSPstop", at most once per 5
                // s and not while it is already playing.
                if (Quaternion.Angle(transform.rotation, Quaternion.LookRotation(aim)) > 130f & !transform.FindChild("Futbolero_genericAnm").animation.IsPlaying("WSPstop") & lastWP + 5f < Time.fixedTime)
                {
                    GetComponent<Anim>().setAnimation("WSPstop", true);
                    animation = "WSPstop";
                    lastWP = Time.fixedTime;
                }
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(aim), Time.time * fRspeed);
                performance = 1f;
                // Example: actualPerformance 1, divide 1, speed 20 and percentageSpeed 1 move the
                // player 20 / 6 ≈ 3.33 units per second along its forward.
                transform.Translate(Vector3.forward * actualPerformance * divide * speed * Time.deltaTime / 6f * percentageSpeed);
                if (setRunAnimation())
                {
                    GetComponent<Anim>().setAnimation("Run", true);
                }
            }
            // Only the object returned by Ball.getGoodPlayerToBall for this side targets the ball,
            // and only when it is not the owner and play is running; bNearToBall then enables the
            // pickup check below.
            GameObject chaser = MainCamera.GetComponent<Ball>().getGoodPlayerToBall(hv);
            if (chaser != null && !bBallOwner && MainCamera.GetComponent<Match>().bCanPlay && transform.gameObject == chaser.gameObject)
            {
                position = getPositionByBall();
                bNearToBall = true;
                performance = 1f;
            }
            else
            {
                // This block is skipped only when this player is the pass target, LBO is set, the
                // ball has moved more than 0.1 from BallAction.lastPositionBefore, and the ball is
                // now nearer to this player than that earlier spot was. In that case nothing here
                // changes the player's target.
                if (!(MainCamera.GetComponent<Ball>().LBO != null && MainCamera.GetComponent<Ball>().passToPlayerGO != null && MainCamera.GetComponent<Ball>().passToPlayerGO == transform.gameObject && Vector3.Distance(transform.position, Ball.GetComponent<BallAction>().lastPositionBefore) > Vector3.Distance(transform.position, Ball.transform.position)) || !(Vector3.Distance(Ball.GetComponent<BallAction>().lastPositionBefore, Ball.transform.position) > 0.1f))
                {
                    if (!bBallOwner && MainCamera.GetComponent<Match>().bCanPlay && transform.gameObject == MainCamera.GetComponent<Ball>().passToPlayerGO)
                    {
                        // A pass target that is not yet the owner stops where it is. Within 2
                        // units it plays "Pass" to receive; farther away it stands.
                        position = transform.position;
                        if (Vector3.Distance(Ball.transform.position, transform.position) > 2f)
                        {
                            GetComponent<Anim>().setAnimation("Stand", false);
                        }
                        else if (setGetBallAnimation())
                        {
                            GetComponent<Anim>().setAnimation("Pass", true);
                        }
                    }
                    else if (bBallOwner)
                    {
                        // An owner whose side differs from Ball.ballOwner takes a small step of
                        // 0.25 to 0.5 units along +x for home or -x for visitors.
                        if (MainCamera.GetComponent<Ball>().ballOwner != hv)
                        {
                            if (hv == "home")
                            {
                                position = transform.position + new Vector3(UnityEngine.Random.Range(0.25f, 0.5f), 0f, 0f);
                            }
                            else
                            {
                                position = transform.position - new Vector3(UnityEngine.Random.Range(0.25f, 0.5f), 0f, 0f);
                            }

                            bNearToBall = true;
                            performance = 1f;
                        }
                    }
                    else
                    {
                        bNearToBall = false;
                    }
                }
            }
            // Pickup or tackle: a chaser with no block that is within 1 unit takes the ball. The
            // previous owner, if any, is blocked 5 s and its target shifted 2 units in z, and the
            // ball's velocity is zeroed before it is carried.
            if (bNearToBall && !bBallOwner && blockedFor == 0f && (Vector3.Distance(transform.position, Ball.transform.position) < 1f || Vector3.Distance(transform.position, Ball.transform.position) < 1f && MainCamera.GetComponent<Ball>().passToPlayerGO == transform.gameObject) && blockedFor < 0.001f)
            {
                if (MainCamera.GetComponent<Ball>().ballOwnerGO != transform.gameObject && MainCamera.GetComponent<Ball>().ballOwnerGO != null)
                {
                    GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().blockedFor = 5f;
                    GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position + new Vector3(0f, 0f, 2f);
                }

                GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(transform.gameObject);
                GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
            }

            // Precedence reads this as (not owner & not activated) || visitor. Every visitor, even
            // an owner, walks to its target here, while home owners and activated players are
            // steered instead.
            if (position != new Vector3(0f, 0f, 0f))
            {
                if (!bBallOwner & !bActivated || hv == "visitor")
                {
                    if (Vector3.Distance(transform.position, position) > 0.3f)
                    {
                        // A close target (under 5 units) with a heading error above 5 degrees is
                        // approached at /12, half the usual /6 step, while turning. Other targets
                        // use the full step below, provided a scene arrival, the match end or a
                        // minute above 0 holds.
                        if (Quaternion.Angle(transform.rotation, Quaternion.LookRotation(position - transform.position)) > 5f && Vector3.Distance(transform.position, position) < 5f)
                        {
                            if (mark != "G")
                            {
                                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position - transform.position), Time.time * fRspeed);
                                transform.Translate(Vector3.forward * divide * actualPerformance * speed * Time.deltaTime / 12f);
                            }

                            if (setRunAnimation())
                            {
                                GetComponent<Anim>().setAnimation("Run", true);
                            }
                        }
                        else if (!bBallOwner && !bNearToBall && position == new Vector3(0f, 0f, 0f))
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - transform.position), Time.time * fRspeed);
                        }
                        else if (position != new Vector3(0f, 0f, 0f) & (MainCamera.GetComponent<Camera>().bSceneArrive | MainCamera.GetComponent<Camera>().bEndMatch | MainCamera.GetComponent<Match>().minute > 0f))
                        {
                            if (mark != "G")
                            {
                                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(position - transform.position), Time.time * fRspeed);
                                transform.Translate(Vector3.forward * divide * actualPerformance * speed * Time.deltaTime / 6f);
                            }

                            if (setRunAnimation())
                            {
                                playerAnimation();
                            }
                            bTurn = false;
                        }
                        // A "G" player only turns toward the ball here; its moves come from
                        // playerAutoMoveKeeper.
                        if (mark == "G")
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - transform.position), Time.time * fRspeed);
                        }
                    }
                }
            }
            // Within 0.3 of the target, the target is cleared and actualPerformance drops to 0.5,
            // so the next run starts slow and eases up by 0.05 per frame.
            distanceToPosition = Vector3.Distance(transform.position, position);
            if (distanceToPosition < 0.3f)
            {
                position = new Vector3(0f, 0f, 0f);
                actualPerformance = 0.5f;
            }

            // Removes any pitch or roll so the player stays upright; only the yaw is kept.
            if (transform.rotation.eulerAngles.x != 0f || transform.rotation.eulerAngles.z != 0f)
            {
                transform.eulerAngles = new Vector3(0f, transform.rotation.eulerAngles.y, 0f);
            }

            if (mark == "G")
            {
                playerAutoMoveKeeper();
            }
            // Replanning happens once the countdown falls below zero, followed by a new random
            // wait of 0.1 to 1 s. The sprint marker shows only for a performance above 1.25, for
            // example a sprint roll of 1.3.
            if (positionNextTime < 0f)
            {
                if (mark != "G")
                {
                    playerAutoMove();
                }

                positionNextTime = UnityEngine.Random.Range(0.1f, 1f);
                if (performance > 1.25f)
                {
                    disableEnableSprint(true);
                }
                else
                {
                    disableEnableSprint(false);
                }
            }

            // The Sprint child gets the negative of the player's yaw, and the parent has yaw only,
            // so the child keeps a world yaw of 0.
            transform.Find("Sprint").transform.localEulerAngles = new Vector3(0f, -transform.rotation.eulerAngles.y, 0f);
            if (bBallOwner | bActivated)
            {
                // The on_off marker is visible only for the owner or the activated player.
                transform.FindChild("on_off").active = true;
            }
            else
            {
                transform.FindChild("on_off").active = false;
            }

            positionNextTime -= Time.deltaTime;
            // Dribble swing: ballDistance moves by 1 unit per second between its limits while
            // ballAction is true.
            if (bBallOwner)
            {
                if (ballNextTime > 0f)
                {
                    ballNextTime -= Time.deltaTime;
                }
                else
                {
                    ballAction = true;
                }

                if (ballAction)
                {
                    if (ballDistance < ballMinDistance || ballDistance > ballMaxDistance)
                    {
                        ballUpDown *= -1f;
                        if (ballDistance >= ballMaxDistance)
                        {
                            ballDistance = ballMaxDistance;
                            ballAction = false;
                            // The int overload of Random.Range gives a whole-second pause of 4 to
                            // 7 before the next swing.
                            ballNextTime = UnityEngine.Random.Range(4, 8);
                        }

                        if (ballDistance < ballMinDistance)
                        {
                            ballDistance = ballMinDistance;
                        }
                    }
                    ballDistance += Time.deltaTime * 1f * ballUpDown;
                }
                if (ballDistance < 0.75f)
                {
                    ballDistance = 0.75f;
                }

                // detour places the ball ballDistance ahead along the player's yaw. The ball is
                // moved only when this player is also Ball.ballOwnerGO, while the spin torque
                // below is applied whenever bBallOwner is set.
                Vector3 ballSpot = detour(transform.position, ballDistance, transform.rotation.eulerAngles.y);
                if (transform.gameObject == MainCamera.GetComponent<Ball>().ballOwnerGO)
                {
                    GameObject.Find("Ball").transform.position = ballSpot;
                }

                GameObject.Find("Ball").rigidbody.AddRelativeTorque(0f, 0f, 5f);
            }
            if (bActivated & hv == "home" && MainCamera.GetComponent<Controller>().bSlide)
            {
                // The flag is cleared before slide runs, so one press gives one slide.
                MainCamera.GetComponent<Controller>().bSlide = false;
                slide();
            }
            if (position == new Vector3(0f, 0f, 0f) & !bBallOwner)
            {
                // Non-owners with no target keep facing the ball.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - transform.position), Time.time * fRspeed);
            }
            if (!transform.FindChild("Futbolero_genericAnm").animation.isPlaying)
            {
                // When the animation component is idle, a new base clip is chosen.
                playerAnimation();
            }
        }
    }

    /// <summary>
    /// Target for the chaser: the ball itself. The exception is a visitor while someone owns the
    /// ball, which aims 0.35 units further along z.
    /// </summary>
    private Vector3 getPositionByBall()
    {
        if (MainCamera.GetComponent<Ball>().ballOwnerGO == null)
        {
            return Ball.transform.position;
        }
        if (hv == "home")
        {
            return Ball.transform.position;
        }
        if (hv == "visitor")
        {
            return Ball.transform.position + new Vector3(0f, 0f, 0.35f);
        }
        return Ball.transform.position;
    }

    /// <summary>
    /// Tackle lunge. The player targets a point 1.5 units past the ball along its own facing, takes
    /// the ball from an owner within 1.5 units, and may call a foul on a coin flip. It ends with
    /// the "Slide" clip and percentageSpeed 4.
    /// </summary>
    private void slide()
    {
        position = detour(Ball.transform.position, 1.5f, transform.rotation.eulerAngles.y);
        // The player who loses the ball plays "StandUp" and then "Run", and is blocked 2.5 s. Its
        // target becomes its position plus (1.5·sin a, 0, 1 + 1.5·cos a), where a is its yaw + 45.
        if (MainCamera.GetComponent<Ball>().ballOwnerGO != null & Vector3.Distance(transform.position, MainCamera.GetComponent<Ball>().ballOwnerGO.transform.position) < 1.5f)
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Anim>().setAnimation("StandUp", true);
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Anim>().setAnimation("Run", false);
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().position = GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.position + detour(new Vector3(0f, 0f, 1f), 1.5f, GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.transform.rotation.eulerAngles.y + 45f);
            GameObject.Find("Main Camera").GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().blockedFor = 2.5f;
            GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(transform.gameObject);
        }

        // A visitor slide fouls half the time, wherever the ball is. With the ball at x > 84 and
        // 17 < z < 33, Penalty.ballOwner becomes "home" and the scene reloads with "bPenalty".
        // Elsewhere a "bKick" restart for home is set at the ball's spot. Both stop play and play
        // the "Boo" and "Whistle" sounds.
        if (hv == "visitor" & UnityEngine.Random.Range(0f, 1f) < 0.5)
        {
            if (Ball.transform.position.x > 84f & Ball.transform.position.z > 17f & Ball.transform.position.z < 33f)
            {
                GameObject.Find("Main Camera").GetComponent<Penalty>().ballOwner = "home";
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bPenalty");
                GameObject.Find("Boo").audio.Play();
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<Kick>().ballOwner = "home";
                GameObject.Find("Main Camera").GetComponent<Kick>().position = Ball.transform.position;
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bKick");
                GameObject.Find("Boo").audio.Play();
            }
            GameObject.Find("Whistle").audio.Play();
        }

        // A home slide fouls half the time, but only within 1.2 units of the ball. The penalty
        // area test uses x < 16 with the same z band, and the restart goes to "visitor".
        if (hv == "home" & UnityEngine.Random.Range(0f, 1f) < 0.5 & Vector3.Distance(transform.position, Ball.transform.position) < 1.2f)
        {
            if (Ball.transform.position.x < 16f & Ball.transform.position.z > 17f & Ball.transform.position.z < 33f)
            {
                GameObject.Find("Main Camera").GetComponent<Penalty>().ballOwner = "visitor";
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bPenalty");
                GameObject.Find("Boo").audio.Play();
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<Kick>().ballOwner = "visitor";
                GameObject.Find("Main Camera").GetComponent<Kick>().position = Ball.transform.position;
                GameObject.Find("Main Camera").GetComponent<Match>().bCanPlay = false;
                GameObject.Find("Main Camera").GetComponent<Camera>().reloadScene("bKick");
                GameObject.Find("Boo").audio.Play();
            }
            GameObject.Find("Whistle").audio.Play();
        }

        percentageSpeed = 4f;
        GetComponent<Anim>().setAnimation("Slide", true);
        GameObject.Find("Slide").audio.Play();
        GetComponent<Anim>().setAnimation("Run", false);
    }

    /// <summary>
    /// Per-frame movement for "G" players, as a chain of cases. The first five each return when
    /// they match. The player chases the ball when near it, holds when owning it, backs off from an
    /// opponent's shot within 10 units, or walks to a spot 5 units in from its end point when more
    /// than 6 away. Otherwise it tracks the ball on a square of half-size 5 around (0,0,25) or
    /// (100,0,25). The visitor parry check runs after the tracking cases.
    /// </summary>
    private void playerAutoMoveKeeper()
    {
        if (bNearToBall & !bBallOwner)
        {
            Vector3 vector = Ball.transform.position - transform.position;
            vector = new Vector3(vector.x, 0f, vector.z);
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(vector), Time.time * fRspeed);
            performance = 1f;
            transform.Translate(Vector3.forward * actualPerformance * divide * speed * Time.deltaTime / 6f * percentageSpeed);
            if (setRunAnimation())
            {
                GetComponent<Anim>().setAnimation("Run", true);
            }
            return;
        }
        if (bBallOwner)
        {
            return;
        }
        // This case applies after a shot (Ball.lastAction "shot") whose LBO is on the other side,
        // with the ball within 10 units and farther up the pitch in x than this player. Each
        // second it translates by normalizeVector(own position − ball).
        if (MainCamera.GetComponent<Ball>().LBO != null && MainCamera.GetComponent<Ball>().lastAction == "shot" & MainCamera.GetComponent<Ball>().LBO.GetComponent<Player>().hv != hv && Vector3.Distance(transform.position, Ball.transform.position) < 10f && ((hv == "home" && Ball.transform.position.x > transform.position.x) || (hv == "visitor" && Ball.transform.position.x < transform.position.x)))
        {
            Vector3 direction = transform.position - Ball.transform.position;
            transform.Translate(normalizeVector(direction) * Time.deltaTime);
            return;
        }
        // Home, more than 6 units from (0,0,25): walks at 1 unit per second to (5,0,25), with
        // "Walk" until within 0.5.
        if (!bNearToBall & !bBallOwner && hv == "home" && Vector3.Distance(transform.position, new Vector3(0f, 0f, 25f)) > 6f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - new Vector3(5f, 0f, 25f)), Time.deltaTime * fRspeed);
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(5f, 0f, 25f), Time.deltaTime);
            if (Vector3.Distance(transform.position, new Vector3(5f, 0f, 25f)) > 0.5f)
            {
                GetComponent<Anim>().setAnimation("Walk", false);
            }
            return;
        }
        // Visitor mirror that returns to (95,0,25). The 0.3 test is always met once the distance
        // is above 6.
        if (!bNearToBall & !bBallOwner && hv == "visitor" && Vector3.Distance(transform.position, new Vector3(100f, 0f, 25f)) > 6f & Vector3.Distance(transform.position, new Vector3(100f, 0f, 25f)) > 0.3f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - new Vector3(95f, 0f, 25f)), Time.deltaTime * fRspeed);
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(95f, 0f, 25f), Time.deltaTime);
            if (Vector3.Distance(transform.position, new Vector3(95f, 0f, 25f)) > 0.5f)
            {
                GetComponent<Anim>().setAnimation("Walk", false);
            }
            return;
        }
        // Home tracking applies when the ball's x exceeds the player's x − 1 and is beyond 3. The
        // target is the ball's direction from (0,0,25) scaled so that its larger of |x| and |z| is
        // 5. Example: a ball at (20,0,35) gives (20,0,10), then (5,0,2.5), so the target is
        // (5,0,27.5).
        if (hv == "home" && Ball.transform.position.x + 1f > transform.position.x && Ball.transform.position.x > 3f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - new Vector3(0f, Ball.transform.position.y, 0f) - new Vector3(0f, 0f, 25f)), Time.deltaTime * fRspeed);
            Vector3 vector = normalizeVector(Ball.transform.position - new Vector3(0f, 0f, 25f)) * 5f;
            transform.position = Vector3.MoveTowards(transform.position, vector + new Vector3(0f, 0f, 25f), Time.deltaTime);
            // position is cleared so that Update treats this player as having no target while
            // tracking.
            position = new Vector3(0f, 0f, 0f);
            // The player shows "Walk" while more than 0.5 from the tracking point; once there,
            // "ShortStrafe" at most every 0.5 s, and "Wait" in between.
            if (Vector3.Distance(transform.position, vector + new Vector3(0f, 0f, 25f)) > 0.5f)
            {
                GetComponent<Anim>().setAnimation("Walk", false);
            }
            else if (lastKeeperMove + 0.5f < Time.time)
            {
                GetComponent<Anim>().setAnimation("ShortStrafe", false);
                lastKeeperMove = Time.time;
            }
            else
            {
                GetComponent<Anim>().setAnimation("Wait", false);
            }
            // Home parry: with no owner, the ball within 1.7 units and a recorded
            // Ball.shotDistance above 0, the ball is stopped and placed 1 unit along +x. It is
            // then given a random push with x in -2..-1, y in 0.3..1.5 and z in -1..1.
            if (MainCamera.GetComponent<Ball>().ballOwnerGO == null && Vector3.Distance(transform.position, Ball.transform.position) < 1.7 && MainCamera.GetComponent<Ball>().shotDistance > 0f)
            {
                GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwnerNull();
                GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
                GameObject.Find("Ball").transform.position = transform.position + new Vector3(1f, 0f, 0f);
                GameObject.Find("Ball").rigidbody.AddForce(new Vector3(-UnityEngine.Random.Range(1f, 2f), UnityEngine.Random.Range(0.3f, 1.5f), UnityEngine.Random.Range(-1f, 1f)));
                GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
            }
        }
        else if (hv == "visitor" && Ball.transform.position.x - 1f < transform.position.x && Ball.transform.position.x < 97f)
        {
            // Visitor tracking mirrors the home case around (100,0,25). It applies while the
            // ball's x is below the player's x + 1 and below 97.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Ball.transform.position - new Vector3(0f, Ball.transform.position.y, 0f) - new Vector3(100f, 0f, 25f)), Time.deltaTime * fRspeed);
            Vector3 arcPoint = normalizeVector(Ball.transform.position - new Vector3(100f, 0f, 25f)) * 5f;
            transform.position = Vector3.MoveTowards(transform.position, arcPoint + new Vector3(100f, 0f, 25f), Time.deltaTime);
            position = new Vector3(0f, 0f, 0f);
            if (Vector3.Distance(transform.position, arcPoint + new Vector3(100f, 0f, 25f)) > 0.5f)
            {
                GetComponent<Anim>().setAnimation("Walk", false);
            }
            else if (lastKeeperMove + 0.5f < Time.time)
            {
                GetComponent<Anim>().setAnimation("ShortStrafe", false);
                lastKeeperMove = Time.time;
            }
            else
            {
                GetComponent<Anim>().setAnimation("Wait", false);
            }
        }
        // The visitor keeper's parry, after the arc tracking (the home keeper's is above). Here the
        // ball is placed 1 unit toward -x.
        if (hv == "visitor" && MainCamera.GetComponent<Ball>().ballOwnerGO == null && Vector3.Distance(transform.position, Ball.transform.position) < 1.7 && MainCamera.GetComponent<Ball>().shotDistance > 0f)
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwnerNull();
            GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
            GameObject.Find("Ball").transform.position = transform.position - new Vector3(1f, 0f, 0f);
            GameObject.Find("Ball").rigidbody.AddForce(new Vector3(-UnityEngine.Random.Range(1f, 2f), UnityEngine.Random.Range(0.3f, 1.5f), UnityEngine.Random.Range(-1f, 1f)));
            GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        }
    }

    /// <summary>
    /// Replans an outfield player's target. It copies the nearest teammate's shift from its base,
    /// adds a role offset, then clamps by the role's x limit and by the other side's extreme x.
    /// Update calls it on the positionNextTime timer, but the real replan happens at most once per
    /// 1.5 s.
    /// </summary>
    private void playerAutoMove()
    {
        float side;
        if (hv == "home")
        {
            side = 1f;
        }
        else
        {
            side = -1f;
        }

        // Activated players, owners, unblocked chasers, a home player holding the ball, index 1
        // and the minutes 0 and matchTime / 2 + 1 all keep their current target.
        if (bActivated)
        {
            return;
        }
        if (bBallOwner)
        {
            return;
        }
        lastPosition = position;
        string ownerSide = string.Empty;
        if (bNearToBall && blockedFor == 0f)
        {
            return;
        }
        if (hv != "visitor" && transform.gameObject == MainCamera.GetComponent<Ball>().ballOwnerGO)
        {
            return;
        }
        if (index == 1)
        {
            return;
        }
        if (MainCamera.GetComponent<Match>().minute == 0f)
        {
            return;
        }
        if (MainCamera.GetComponent<Match>().minute == 0f || MainCamera.GetComponent<Match>().minute == MainCamera.GetComponent<Match>().matchTime / 2f + 1f)
        {
            return;
        }
        if (MainCamera.GetComponent<Ball>().ballOwnerGO != null)
        {
            ownerSide = MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv;
        }
        // A visitor within 1.5 units of the ball while a home player owns it slides on 3% of
        // calls. This check sits before the 1.5 s limit, so every call gets a chance.
        if (hv == "visitor" & Vector3.Distance(Ball.transform.position, transform.position) < 1.5f & MainCamera.GetComponent<Ball>().ballOwnerGO != null & UnityEngine.Random.Range(0f, 1f) < 0.03f && MainCamera.GetComponent<Ball>().ballOwnerGO.GetComponent<Player>().hv == "home")
        {
            slide();
        }
        if (lastPositionChange + 1.5f > Time.fixedTime)
        {
            return;
        }
        lastPositionChange = Time.fixedTime;
        // The nearest teammate's offset from its own base is copied, so players shift together. If
        // none comes back, targetPosition keeps its previous value and the role offset is added on
        // top of it.
        GameObject nearest = MainCamera.GetComponent<Ball>().getNearestPlayerToBall(hv, transform.gameObject);
        if (nearest != null)
        {
            targetPosition = nearest.GetComponent<Player>().transform.position - nearest.GetComponent<Player>().base_position;
        }

        float homeLine = 0f;
        performance = 1f;
        // Each role gets its own random offset and pace, split by whether the ball holder is on
        // this side. `side` mirrors the x offsets for the visitor.
        if (ownerSide != hv)
        {
            if (mark == "C")
            {
                // The int overload of Random.Range makes these offsets whole units; side mirrors
                // the x part for visitors.
                targetPosition += new Vector3(UnityEngine.Random.Range(2, -14), 0f, UnityEngine.Random.Range(-2, 2)) * side;
                performance = 0.85f;
            }
            else if (mark == "CW")
            {
                targetPosition += new Vector3(UnityEngine.Random.Range(2, -14), 0f, UnityEngine.Random.Range(-2, 2)) * side;
                performance = 0.9f;
            }
            else if (mark == "M")
            {
                targetPosition += new Vector3(UnityEngine.Random.Range(2, -14), 0f, UnityEngine.Random.Range(-2, 2)) * side;
                performance = 1.05f;
            }
            else if (mark == "W")
            {
                targetPosition += new Vector3(UnityEngine.Random.Range(4, 10), 0f, UnityEngine.Random.Range(-2, 2)) * side;
                performance = 1.1f;
            }
            else if (mark == "F")
            {
                targetPosition += new Vector3(UnityEngine.Random.Range(-2, -18), 0f, UnityEngine.Random.Range(-2, 2)) * side;
                performance = 1.1f;
            }
        }
        else if (mark == "C")
        {
            targetPosition += new Vector3(UnityEngine.Random.Range(0, -10), 0f, UnityEngine.Random.Range(-2, 2)) * side;
            performance = 1.15f;
        }
        else if (mark == "CW")
        {
            targetPosition += new Vector3(UnityEngine.Random.Range(2, -10), 0f, UnityEngine.Random.Range(-2, 2)) * side;
            performance = 1.15f;
        }
        else if (mark == "M")
        {
            targetPosition += new Vector3(UnityEngine.Random.Range(3, -3), 0f, UnityEngine.Random.Range(-2, 2)) * side;
        }
        else if (mark == "W")
        {
            targetPosition += new Vector3(UnityEngine.Random.Range(10, 20), 0f, UnityEngine.Random.Range(-2, 2)) * side;
            performance = 0.85f;
        }
        else if (mark == "F")
        {
            targetPosition += new Vector3(UnityEngine.Random.Range(5, 10), 0f, UnityEngine.Random.Range(-2, 2)) * side;
            performance = 0.8f;
        }
        // Once per second, the teammate nearest LBO (or nearest the ball when LBO is null)
        // replaces its role pace with a random 1.25 to 1.4, which can show the sprint marker.
        if (timeToSprint < Time.fixedTime)
        {
            if (transform.gameObject == getNearPlayerToBallOwner(hv))
            {
                performance = UnityEngine.Random.Range(1.25f, 1.4f);
            }
            timeToSprint = Time.fixedTime + 1f;
        }
        // The z offset is held near ±7. Example: an offset of 9 becomes 7 plus a random 0 to 1.
        if (targetPosition.z > 7f)
        {
            targetPosition = new Vector3(targetPosition.x, 0f, 7f + UnityEngine.Random.Range(0f, 1f));
        }
        else if (targetPosition.z < -7f)
        {
            targetPosition = new Vector3(targetPosition.x, 0f, -7f + UnityEngine.Random.Range(-1f, 0f));
        }

        position = base_position + targetPosition;
        // Role limits in x. A home "C" or "CW" below 16 is put at about 16 with a small integer
        // jitter, "M" or "W" at 24 and "F" at 36. Visitors mirror this above 84, 76 and 64.
        if (hv == "home")
        {
            if ((mark == "C" | mark == "CW") & position.x < 16f)
            {
                position = new Vector3(16 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
            else if ((mark == "M" | mark == "W") & position.x < 24f)
            {
                position = new Vector3(24 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
            else if (mark == "F" & position.x < 36f)
            {
                position = new Vector3(36 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
        }
        else if (hv == "visitor")
        {
            if ((mark == "C" | mark == "CW") & position.x > 84f)
            {
                position = new Vector3(84 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
            else if ((mark == "M" | mark == "W") & position.x > 76f)
            {
                position = new Vector3(76 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
            else if (mark == "F" & position.x > 64f)
            {
                position = new Vector3(64 + UnityEngine.Random.Range(2, -2), 0f, position.z);
            }
        }
        // Home targets never pass the largest x among visitors other than index 1, and visitor
        // targets never pass the smallest home x. Example: with visitors at most at x 72, a home
        // target at x 80 moves back to 72.
        if (hv == "home")
        {
            float visitorLine = minMaxPosition("Visitor", "max");
            if (position.x > visitorLine)
            {
                position -= new Vector3(position.x - visitorLine, 0f, 0f);
            }
        }
        else
        {
            homeLine = minMaxPosition("Home", "min");
            if (position.x < homeLine)
            {
                position += new Vector3(homeLine - position.x, 0f, 0f);
            }
        }

        position = new Vector3(position.x, 0f, position.z);
        // Precedence reads this as ((ahead of both) || (behind both)) & a 10% roll. When the
        // player's x lies beyond both the old and the new target on the same side, it may stop
        // instead: no target, "Wait" and a 1.5 s block.
        if ((transform.position.x > lastPosition.x & transform.position.x > position.x || transform.position.x < lastPosition.x & transform.position.x < position.x) & UnityEngine.Random.Range(0f, 1f) < 0.1f)
        {
            position = new Vector3(0f, 0f, 0f);
            GetComponent<Anim>().setAnimation("Wait", false);
            blockedFor = 1.5f;
        }
    }

    /// <summary>
    /// Returns the smallest ("min") or largest ("max") x among objects tagged with the hv
    /// parameter, which hides the field, skipping index 1. With none found it returns the start
    /// value: 500 for min, 0 for max. Example: visitors at x 40, 60 and 72 give a max of 72.
    /// </summary>
    private float minMaxPosition(string hv, string minMax)
    {
        float edgeX = 0f;
        if (minMax == "min")
        {
            edgeX = 500f;
        }
        else
        {
            edgeX = 0f;
        }

        foreach (GameObject player in GameObject.FindGameObjectsWithTag(hv))
        {
            if (player.GetComponent<Player>().index != 1)
            {
                if (player.GetComponent<Player>().transform.position.x < edgeX & minMax == "min" || player.GetComponent<Player>().transform.position.x > edgeX & minMax == "max")
                {
                    edgeX = player.GetComponent<Player>().transform.position.x;
                }
            }
        }

        return edgeX;
    }

    /// <summary>
    /// Clears the ball with the "Kick" clip. Home uses the aim from Match.vector and visitors use a
    /// fixed aim toward -x with a random integer added to z. The ball is grounded, pushed, released
    /// with setBallOwner(null), and recorded as "keeperKick".
    /// </summary>
    public void keeperKick()
    {
        GetComponent<Anim>().setAnimation("Kick", true);
        if (hv == "home")
        {
            // Random.Range with equal bounds returns that bound, so the strength is 8.5 for home
            // and 5.5 for visitors.
            strenght = UnityEngine.Random.Range(8.5f, 8.5f);
        }
        else
        {
            strenght = UnityEngine.Random.Range(5.5f, 5.5f);
        }

        Vector3 vector = MainCamera.GetComponent<Match>().vector;
        float angleToGoal = 0f;
        if (hv == "home")
        {
            angleToGoal = Quaternion.Angle(Quaternion.LookRotation(vector), Quaternion.LookRotation(new Vector3(100f, 0f, 25f)));
        }
        if ((angleToGoal < 60f || angleToGoal > 60f) && hv == "home")
        {
            vector = MainCamera.GetComponent<Match>().vector;
            vector = new Vector3(vector.x, vector.x * 0.65f, vector.z);
        }

        if (hv == "visitor")
        {
            vector = new Vector3(-100f, 55f, -25 + UnityEngine.Random.Range(5, -5));
        }

        // largestAxis is the larger of |x| and |z| before the lift is added. Dividing the force by
        // it makes the horizontal push roughly the same size whatever the length of the aim vector.
        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        // z flips back to world space, and a lift of the larger horizontal part / 1.2 is added.
        // Example with zero jitter for a visitor: (−100,55,−25) flattens to (−100,0,25) and gains
        // a lift of about 83.3; with strength 5.5 and largestAxis 100 the force is 16.5·mass times
        // that.
        vector = new Vector3(vector.x, 0f, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 1.2f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 1.2f), 0f);
        }

        MonoBehaviour.print("vector keeper kick " + vector + " force: " + vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        // The ball's y is set to 0 before the push, so every push starts from the ground.
        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, -GameObject.Find("Ball").transform.position.y, 0f);
        // Force = direction * mass * strenght * 300 / largestAxis. Example: mass 1, strenght 8.5,
        // largestAxis 30 and x 30 give 255 along x.
        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "keeperKick";
        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
    }

    /// <summary>
    /// Free kick: a visitor's in the home half goes toward the home goal, else along Match.vector.
    /// </summary>
    public void kick()
    {
        GetComponent<Anim>().setAnimation("Kick", true);
        float power = UnityEngine.Random.Range(6.5f, 6.5f);
        Vector3 vector;
        // A visitor below x 50 aims at (0,0,25) with an integer z jitter of −2 to 1 and a y of
        // 0.2·x; that y is dropped when the vector is flattened below. shotDistance is set in both
        // cases and read by the parry checks in playerAutoMoveKeeper.
        if (Ball.transform.position.x < 50f & hv == "visitor")
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(Ball.transform.position, new Vector3(0f, 0f, 25f));
            vector = new Vector3(0f, 0f, 25f) - Ball.transform.position + new Vector3(0f, 0f, UnityEngine.Random.Range(-2, 2));
            vector = new Vector3(vector.x, vector.x * 0.2f, vector.z * -1f);
        }
        else
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(Ball.transform.position, new Vector3(100f, 0f, 25f));
            vector = MainCamera.GetComponent<Match>().vector;
        }

        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        // A zero aim is kicked with no push instead of a division by zero.
        if (largestAxis == 0f)
        {
            largestAxis = 1f;
        }

        vector = new Vector3(vector.x, 0f, -1f * vector.z);
        // The lift is half the larger horizontal part. Example: a visitor ball at (30,0,20) gives
        // (−30,0,5). With zero jitter that becomes (−30,−6,−5), largestAxis 30, flattened to
        // (−30,0,5), lift 15. The force is (−30,15,5)·mass·6.5·300/30, which is (−1950,975,325)
        // for mass 1.
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x) / 2f, 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z) / 2f, 0f);
        }

        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, -GameObject.Find("Ball").transform.position.y, 0f);
        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * power * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "kick";
        // The kicker is blocked 0.75 s so that the pickup check cannot return the ball to it at
        // once.
        blockedFor = 0.75f;
        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
    }

    /// <summary>
    /// Only runs in live play. It picks "Head", "Jump_2" or "Kick" by ball height and pushes the
    /// ball with a random power of 5 to 9. It then alerts the other side's "G" players, each of
    /// whom steps 2 units in z toward the side the shot heads to and plays "Catch".
    /// </summary>
    public void shot()
    {
        if (!MainCamera.GetComponent<Match>().bCanPlay)
        {
            return;
        }
        // A y above 1.49 gives a header, a y from 1.49 down to just above 1 gives "Jump_2", and
        // anything lower gives "Kick".
        if (Ball.transform.position.y > 1.49f)
        {
            GetComponent<Anim>().setAnimation("Head", true);
        }
        else if (Ball.transform.position.y > 1f & Ball.transform.position.y < 1.5f)
        {
            GetComponent<Anim>().setAnimation("Jump_2", true);
        }
        else
        {
            GetComponent<Anim>().setAnimation("Kick", true);
        }

        GameObject.Find("BallSound").audio.Play();
        float power = UnityEngine.Random.Range(5f, 9f);
        Vector3 vector;
        if (Ball.transform.position.x < 50f)
        {
            GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(Ball.transform.position, new Vector3(0f, 0f, 25f));
            // The aim vector toward the home goal at (0,0,25) is scaled by 1000 and jittered by up
            // to 8 in z. After the division by largestAxis only its direction matters.
            vector = (new Vector3(0f, 0f, 25f) - Ball.transform.position + new Vector3(0f, 0f, UnityEngine.Random.Range(-8, 8))) * 1000f;
            vector = new Vector3(vector.x, vector.y, vector.z * -1f);
        }
        else
        {
            // From x 50 up the shot uses Match.vector. Farther than 16 units from (100,0,25), a z
            // jitter of up to ±shotDistance/3 is added, for example ±10 at 30 units.
            GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance = Vector3.Distance(Ball.transform.position, new Vector3(100f, 0f, 25f));
            vector = MainCamera.GetComponent<Match>().vector;
            if (GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance > 16f)
            {
                vector += new Vector3(0f, 0f, UnityEngine.Random.Range(GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance / 3f * -1f, GameObject.Find("Main Camera").GetComponent<Ball>().shotDistance / 3f));
            }
        }

        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        if (largestAxis == 0f)
        {
            largestAxis = 1f;
        }

        // A shot rises a fifth of its larger horizontal part, less than the half used by kick and
        // corner.
        vector = new Vector3(vector.x, 0f, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 5f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 5f), 0f);
        }

        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, -GameObject.Find("Ball").transform.position.y, 0f);
        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * power * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        // Recording "shot" enables the back-off case in playerAutoMoveKeeper for the other side.
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "shot";
        blockedFor = 0.75f;
        float d;
        float angle;
        string hv;
        // The local hv holds the opposing tag and hides the field, so this.hv is used for the
        // test. d is the ball's distance to that side's end point, and angle is the yaw of the
        // flat shot direction.
        if (this.hv == "home")
        {
            hv = "Visitor";
            d = Vector3.Distance(Ball.transform.position, new Vector3(100f, 0f, 25f));
            angle = Quaternion.LookRotation(new Vector3(vector.x, 0f, vector.z)).eulerAngles.y;
        }
        else
        {
            hv = "Home";
            d = Vector3.Distance(Ball.transform.position, new Vector3(0f, 0f, 25f));
            angle = Quaternion.LookRotation(new Vector3(vector.x, 0f, vector.z)).eulerAngles.y;
        }

        // divePoint lies d units along the shot's yaw. Whether its z is above or below each "G"
        // player's z decides a step of +2 or −2 in z, and that player is blocked 1 s.
        Vector3 divePoint = detour(Ball.transform.position, d, angle);
        foreach (GameObject keeper in GameObject.FindGameObjectsWithTag(hv))
        {
            if (keeper.GetComponent<Player>().mark == "G")
            {
                if (divePoint.z > keeper.transform.position.z)
                {
                    keeper.GetComponent<Player>().position = keeper.GetComponent<Player>().transform.position + new Vector3(0f, 0f, 2f);
                }
                else
                {
                    keeper.GetComponent<Player>().position = keeper.GetComponent<Player>().transform.position + new Vector3(0f, 0f, -2f);
                }

                keeper.GetComponent<Anim>().setAnimation("Catch", true);
                keeper.GetComponent<Player>().blockedFor = 1f;
            }
        }

        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
    }

    /// <summary>
    /// Corner along the given aim with strength 5.1. It clears both bAut flags, stops the ball and
    /// raises it 0.1, then pushes with a lift of half the larger horizontal part, and records
    /// "corner".
    /// </summary>
    public void corner(Vector3 vector)
    {
        GetComponent<Anim>().setAnimation("Kick", true);
        GameObject.Find("BallSound").audio.Play();
        strenght = 5.1f;
        blockedFor = 0.5f;
        MainCamera.GetComponent<Aut>().bAut = false;
        MainCamera.GetComponent<Camera>().bAut = false;
        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }
        // A zero aim is kicked with no push instead of a division by zero.
        if (largestAxis == 0f)
        {
            largestAxis = 1f;
        }

        vector = new Vector3(vector.x, 0f, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 2f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 2f), 0f);
        }

        GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, 0.1f, 0f);
        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "corner";
        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
    }

    /// <summary>
    /// Like pass, but it tries only ranks 1 to 10 and needs a teammate more than 20 units away and
    /// within 45 degrees of the aim. The first match becomes Ball.passToPlayerGO with a 2.5 s
    /// check, and its capsule collider is enlarged.
    /// </summary>
    public void longPass(string hv, float strenght, Vector3 vector)
    {
        GetComponent<Anim>().setAnimation("Pass", true);
        GetComponent<Anim>().setAnimation("Run", false);
        GameObject.Find("BallSound").audio.Play();
        bBallOwner = false;
        // The 2.5 floor applies when no receiver is found; a found receiver replaces the strength
        // from its distance.
        if (strenght < 2.5f)
        {
            strenght = 2.5f;
        }

        GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
        Vector3 toTeammate = Vector3.zero;
        bool bReceiverFound = false;
        string tag;
        if (hv == "home")
        {
            tag = "Home";
        }
        else
        {
            tag = "Visitor";
        }

        GameObject[] teammates = GameObject.FindGameObjectsWithTag(tag);
        GameObject.Find("Main Camera").GetComponent<Public>().setPlayerDistanceToBall(hv);
        // The break ends only the inner foreach. bReceiverFound then makes later ranks skip, so
        // the lowest matching rank wins.
        int j = 1;
        while (j < 11)
        {
            if (!bReceiverFound)
            {
                foreach (GameObject teammate in teammates)
                {
                    if (teammate.GetComponent<Player>().distanceOrderToBall == j)
                    {
                        toTeammate = teammate.transform.position - Ball.transform.position;
                        toTeammate = new Vector3(toTeammate.x, 0f, toTeammate.z * -1f);
                        float distance = Vector3.Distance(teammate.transform.position, Ball.transform.position);
                        if (distance > 20f && Vector3.Angle(vector, toTeammate) < 45f)
                        {
                            strenght = strenght * Vector3.Distance(teammate.transform.position, Ball.transform.position) / 1.5f;
                            // Receivers here are always beyond 20 units, so this ladder gives 4.5
                            // or 4, and the cap at 4 leaves 4.
                            if (distance < 5f)
                            {
                                strenght = 2.3f;
                            }
                            else if (distance < 10f)
                            {
                                strenght = 3f;
                            }
                            else if (distance < 15f)
                            {
                                strenght = 3.5f;
                            }
                            else if (distance < 20f)
                            {
                                strenght = 4f;
                            }
                            else if (distance < 25f)
                            {
                                strenght = 4.5f;
                            }
                            else
                            {
                                strenght = 4f;
                            }

                            if (strenght < 1.5)
                            {
                                strenght = 1.5f;
                            }
                            if (strenght > 4f)
                            {
                                strenght = 4f;
                            }

                            GameObject.Find("Ball").transform.rotation = Quaternion.LookRotation(new Vector3(teammate.transform.position.x, 0f, -1f * teammate.transform.position.z));
                            drawLineFrom = Ball.transform.position;
                            drawLineTo = teammate.transform.position;
                            // The aim becomes receiver minus ball, with y 0.1 and z flipped into
                            // Match.vector's convention, because it is flipped back below.
                            vector = drawLineTo - drawLineFrom;
                            vector = new Vector3(vector.x, 0.1f, -1f * vector.z);
                            GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = teammate;
                            GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 2.5f;
                            CapsuleCollider capsule = teammate.transform.GetComponent<CapsuleCollider>();
                            capsule.height = 6f;
                            capsule.radius = 3f;
                            capsule.center = new Vector3(0f, 0.06f, -0.6f);
                            bReceiverFound = true;
                            break;
                        }
                    }
                }
            }

            j++;
        }

        // If no receiver matched, `vector` is still the raw aim passed in, and largestAxis may be 0; it
        // then becomes 1 before the push, so a zero aim gives none.
        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        // Example: a receiver 30 units along +x gives an aim of (30,0.1,0) and largestAxis 30. The
        // y becomes 0.9 and the lift adds 10, giving (30,10.9,0). With strength 4 the multiplier
        // is 40·mass, so the force is (1200,436,0) for mass 1.
        vector = new Vector3(vector.x, 0.03f * largestAxis, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 3f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 3f), 0f);
        }
        if (largestAxis == 0f)
        {
            largestAxis = 1f;
        }

        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, -GameObject.Find("Ball").transform.position.y, 0f);
        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "longPass";
        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
        // The nearest home and visitor players other than the passer are blocked 0.75 s if within
        // 1.7 units of the ball, and so is the passer; none of them can pick it up as it leaves.
        GameObject nearestHome = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("home", transform.gameObject);
        GameObject nearestVisitor = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("visitor", transform.gameObject);
        if (Vector3.Distance(Ball.transform.position, nearestHome.transform.position) < 1.7f)
        {
            nearestHome.GetComponent<Player>().blockedFor = 0.75f;
        }
        if (Vector3.Distance(Ball.transform.position, nearestVisitor.transform.position) < 1.7f)
        {
            nearestVisitor.GetComponent<Player>().blockedFor = 0.75f;
        }
        blockedFor = 0.75f;
    }

    /// <summary>
    /// Ground pass. It picks the lowest-ranked teammate by distanceOrderToBall (1 to 49) that is
    /// more than 1 unit away and within 35 degrees of the aim. It re-aims at that teammate and sets
    /// the strength from the distance.
    /// </summary>
    public void pass(string hv, float strenght, Vector3 vector)
    {
        GetComponent<Anim>().setAnimation("Pass", true);
        GetComponent<Anim>().setAnimation("Run", false);
        GameObject.Find("BallSound").audio.Play();
        bBallOwner = false;
        if (strenght < 2.5f)
        {
            strenght = 2.5f;
        }

        GameObject.Find("Ball").rigidbody.velocity = Vector3.zero;
        Vector3 toTeammate = Vector3.zero;
        bool bReceiverFound = false;
        string tag;
        if (hv == "home")
        {
            tag = "Home";
        }
        else
        {
            tag = "Visitor";
        }

        GameObject[] teammates = GameObject.FindGameObjectsWithTag(tag);
        GameObject.Find("Main Camera").GetComponent<Public>().setPlayerDistanceToBall(hv);
        int j = 1;
        while (j < 50)
        {
            if (!bReceiverFound)
            {
                foreach (GameObject teammate in teammates)
                {
                    if (teammate.GetComponent<Player>().distanceOrderToBall == j)
                    {
                        toTeammate = teammate.transform.position - Ball.transform.position;
                        toTeammate = new Vector3(toTeammate.x, 0f, toTeammate.z * -1f);
                        float distance = Vector3.Distance(teammate.transform.position, Ball.transform.position);
                        if (distance > 1f && Vector3.Angle(vector, toTeammate) < 35f)
                        {
                            strenght = strenght * Vector3.Distance(teammate.transform.position, Ball.transform.position) / 1.5f;
                            // Distance ladder: under 5 gives 2.3, under 10 gives 3, under 15 gives
                            // 3.5, under 20 gives 4, under 25 gives 4.5 (then capped to 4), and
                            // farther gives 4. Example: a teammate 12 units away gets 3.5.
                            if (distance < 5f)
                            {
                                strenght = 2.3f;
                            }
                            else if (distance < 10f)
                            {
                                strenght = 3f;
                            }
                            else if (distance < 15f)
                            {
                                strenght = 3.5f;
                            }
                            else if (distance < 20f)
                            {
                                strenght = 4f;
                            }
                            else if (distance < 25f)
                            {
                                strenght = 4.5f;
                            }
                            else
                            {
                                strenght = 4f;
                            }

                            if (strenght < 1.5)
                            {
                                strenght = 1.5f;
                            }
                            if (strenght > 4f)
                            {
                                strenght = 4f;
                            }

                            // The aim is rebuilt from the receiver, and the receiver is recorded
                            // for 2.5 s with an enlarged capsule collider, as in longPass.
                            GameObject.Find("Ball").transform.rotation = Quaternion.LookRotation(new Vector3(teammate.transform.position.x, 0f, -1f * teammate.transform.position.z));
                            drawLineFrom = Ball.transform.position;
                            drawLineTo = teammate.transform.position;
                            vector = drawLineTo - drawLineFrom;
                            vector = new Vector3(vector.x, 0.1f, -1f * vector.z);
                            GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = teammate;
                            GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 2.5f;
                            CapsuleCollider capsule = teammate.transform.GetComponent<CapsuleCollider>();
                            capsule.height = 6f;
                            capsule.radius = 3f;
                            capsule.center = new Vector3(0f, 0.06f, -0.6f);
                            bReceiverFound = true;
                            break;
                        }
                    }
                }
            }

            j++;
        }

        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        vector = new Vector3(vector.x, 0.03f * largestAxis, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 5f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 5f), 0f);
        }

        // y is zeroed, so the pass force lies in the ground plane.
        vector = new Vector3(vector.x, 0f, vector.z);
        GameObject.Find("Ball").transform.position = GameObject.Find("Ball").transform.position + new Vector3(0f, -GameObject.Find("Ball").transform.position.y, 0f);
        // With a zero aim and no receiver, the ball gets no push at all.
        if (largestAxis != 0f)
        {
            GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        }
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Ball>().lastAction = "pass";
        // When no receiver matched, each teammate is tested against a box chosen by the signs of
        // the aim's x and z. The box reaches 7 units on the aim's x side and 4 on the other, and
        // up to 8 units in z on the aim's z side. A match sets passToPlayerGO with a 1.5 s check,
        // and an aim with a zero x or z matches no box.
        if (MainCamera.GetComponent<Ball>().passToPlayerGO == null)
        {
            foreach (GameObject teammate in teammates)
            {
                if (vector.z > 0f & vector.x > 0f)
                {
                    if (teammate.transform.position.x + 7f > transform.position.x)
                    {
                        if (teammate.transform.position.x - 4f < transform.position.x)
                        {
                            if (teammate.transform.position.z > transform.position.z)
                            {
                                if (teammate.transform.position.z < transform.position.z + 8f)
                                {
                                    GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = transform.gameObject;
                                    GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 1.5f;
                                }
                            }
                        }
                    }
                    continue;
                }
                if (vector.z > 0f & vector.x < 0f)
                {
                    if (teammate.transform.position.x - 7f < transform.position.x)
                    {
                        if (teammate.transform.position.x + 4f > transform.position.x)
                        {
                            if (teammate.transform.position.z > transform.position.z)
                            {
                                if (teammate.transform.position.z < transform.position.z + 8f)
                                {
                                    GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = transform.gameObject;
                                    GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 1.5f;
                                }
                            }
                        }
                    }
                    continue;
                }
                if (vector.z < 0f & vector.x > 0f)
                {
                    if (teammate.transform.position.x + 7f > transform.position.x)
                    {
                        if (teammate.transform.position.x - 4f < transform.position.x)
                        {
                            if (teammate.transform.position.z < transform.position.z)
                            {
                                if (teammate.transform.position.z + 8f > transform.position.z)
                                {
                                    GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = transform.gameObject;
                                    GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 1.5f;
                                }
                            }
                        }
                    }
                    continue;
                }
                if (vector.z < 0f & vector.x < 0f)
                {
                    if (teammate.transform.position.x - 7f < transform.position.x)
                    {
                        if (teammate.transform.position.x + 4f > transform.position.x)
                        {
                            if (teammate.transform.position.z < transform.position.z)
                            {
                                if (teammate.transform.position.z + 8f > transform.position.z)
                                {
                                    GameObject.Find("Main Camera").GetComponent<Ball>().passToPlayerGO = transform.gameObject;
                                    GameObject.Find("Main Camera").GetComponent<Ball>().timeToCheckpassToPlayerGO = 1.5f;
                                }
                            }
                        }
                    }
                }
            }
        }

        // As in longPass, the nearest players of both sides within 1.7 units of the ball are
        // blocked 0.75 s, and so is the passer.
        GameObject nearestHome = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("home", transform.gameObject);
        GameObject nearestVisitor = MainCamera.GetComponent<Ball>().getNearestPlayerToBall("visitor", transform.gameObject);
        if (Vector3.Distance(Ball.transform.position, nearestHome.transform.position) < 1.7f)
        {
            nearestHome.GetComponent<Player>().blockedFor = 0.75f;
        }

        if (Vector3.Distance(Ball.transform.position, nearestVisitor.transform.position) < 1.7f)
        {
            nearestVisitor.GetComponent<Player>().blockedFor = 0.75f;
        }

        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
        blockedFor = 0.75f;
    }

    /// <summary>
    /// Throw-in: the strength is fixed at 2 whatever is passed in, both bAut flags are cleared and
    /// "Aut" plays. The ball is pushed with a lift of a fifth of the larger horizontal part,
    /// without being grounded or stopped first.
    /// </summary>
    private void aut(float strenght, Vector3 vector)
    {
        strenght = 2f;
        blockedFor = 0.5f;
        MainCamera.GetComponent<Camera>().bAut = false;
        MainCamera.GetComponent<Aut>().bAut = false;
        GetComponent<Anim>().setAnimation("Aut", true);
        float largestAxis;
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            largestAxis = Mathf.Abs(vector.x);
        }
        else
        {
            largestAxis = Mathf.Abs(vector.z);
        }

        // A zero aim is thrown with no push instead of a division by zero.
        if (largestAxis == 0f)
        {
            largestAxis = 1f;
        }

        vector = new Vector3(vector.x, 0f, -1f * vector.z);
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            vector += new Vector3(0f, Mathf.Abs(vector.x / 5f), 0f);
        }
        else
        {
            vector += new Vector3(0f, Mathf.Abs(vector.z / 5f), 0f);
        }

        GameObject.Find("Ball").rigidbody.AddForce(vector * GameObject.Find("Ball").rigidbody.mass * strenght * 300f / largestAxis);
        GameObject.Find("Main Camera").GetComponent<Ball>().setBallOwner(null);
        GameObject.Find("Main Camera").GetComponent<Controller>().resetController();
    }

    /// <summary>
    /// Scales the vector so that the larger of |x| and |z| becomes 1, keeping signs, then drops y.
    /// The result is not unit length: (1,0,1) has length about 1.41. Example: (−4,3,2) becomes
    /// (−1,0,0.5).
    /// </summary>
    public Vector3 normalizeVector(Vector3 vector)
    {
        if (Mathf.Abs(vector.x) > Mathf.Abs(vector.z))
        {
            if (vector.x > 1f)
            {
                vector /= Mathf.Abs(vector.x);
            }
            else
            {
                vector *= 1f / Mathf.Abs(vector.x);
            }
        }
        else if (vector.z > 1f)
        {
            vector /= Mathf.Abs(vector.z);
        }
        else
        {
            vector *= 1f / Mathf.Abs(vector.z);
        }

        return new Vector3(vector.x, 0f, vector.z);
    }

    /// <summary>
    /// Caches the "Ball" and "Main Camera" objects by name; Unity runs Start before the first
    /// Update, which uses them. Visitors get tWhite on the second material of the named mesh. The
    /// on_off and Sprint markers start hidden, and Home-tagged players also hide the renderers
    /// under the arrow's "Plane".
    /// </summary>
    private void Start()
    {
        Ball = GameObject.Find("Ball");
        MainCamera = GameObject.Find("Main Camera");
        tWhite = (Texture2D)Resources.Load("white");
        tBlack = (Texture2D)Resources.Load("black");
        tRedBrown = (Texture2D)Resources.Load("red_brown");
        if (hv == "home")
        {
        }
        else if (hv == "visitor")
        {
            transform.FindChild("Futbolero_genericAnm").transform.FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture = tWhite;
        }

        transform.FindChild("on_off").active = false;
        disableEnableSprint(false);
        if (transform.tag != "Home")
        {
            return;
        }

        disableEnableChildren(transform.FindChild("arrow").transform.FindChild("Plane").gameObject, false);
    }

    /// <summary>
    /// Shows or hides the Sprint child's mesh; Update turns it on for a performance above 1.25.
    /// </summary>
    public void disableEnableSprint(bool val)
    {
        transform.Find("Sprint").GetComponent<MeshRenderer>().enabled = val;
    }

    /// <summary>
    /// Recursively enables or disables the MeshRenderer and SkinnedMeshRenderer on obj and all its
    /// descendants. It does nothing unless this player is tagged "Home".
    /// </summary>
    public void disableEnableChildren(GameObject obj, bool val)
    {
        if (transform.tag != "Home")
        {
            return;
        }
        if (obj.GetComponent<MeshRenderer>() != null)
        {
            obj.GetComponent<MeshRenderer>().enabled = val;
        }

        foreach (Transform trans in obj.transform)
        {
            if (trans.GetComponent<MeshRenderer>() != null)
            {
                trans.GetComponent<MeshRenderer>().enabled = val;
            }

            if (trans.GetComponent<SkinnedMeshRenderer>() != null)
            {
                trans.GetComponent<SkinnedMeshRenderer>().enabled = val;
            }

            disableEnableChildren(trans.gameObject, val);
        }
    }

    /// <summary>
    /// Returns the point at distance along a yaw angle in degrees on the y = 0 plane, using sin for
    /// x and cos for z as Unity's forward does. Example: origin (10,0,10), distance 2 and angle 90
    /// give (12,0,10).
    /// </summary>
    public Vector3 detour(Vector3 origin, float distance, float angle)
    {
        float z = origin.z + distance * Mathf.Cos(angle * Mathf.Deg2Rad);
        float x = origin.x + distance * Mathf.Sin(angle * Mathf.Deg2Rad);
        return new Vector3(x, 0f, z);
    }

    /// <summary>
    /// Returns the player of the given side nearest to Ball.LBO, or to the ball when LBO is null.
    /// The origin itself and players at exactly zero distance are skipped, and null comes back when
    /// none qualify.
    /// </summary>
    public GameObject getNearPlayerToBallOwner(string hv)
    {
        float nearestDistance = 100000f;
        GameObject result = null;
        GameObject origin = MainCamera.GetComponent<Ball>().LBO;
        if (origin == null)
        {
            origin = Ball;
        }

        if (hv == "home")
        {
            hv = "Home";
        }
        else
        {
            hv = "Visitor";
        }

        foreach (GameObject player in GameObject.FindGameObjectsWithTag(hv))
        {
            if (origin != player && Vector3.Distance(origin.transform.position, player.transform.position) < nearestDistance & Vector3.Distance(origin.transform.position, player.transform.position) > 0f)
            {
                nearestDistance = Vector3.Distance(origin.transform.position, player.transform.position);
                result = player;
            }
        }

        return result;
    }
}
