/*
 * Exercises open play: each test sets up a match with Play.OpenPlay, hands the ball to a chosen
 * player and presses the pad, keys or the three buttons while time runs. Results are read from the
 * Ball component on the camera, which holds the owner, the last owner and the last action, and
 * from each Player's flags and position. The tests cover dribbling, passing, long passes and
 * shots, the sprint cooldown, defending, hand-overs, the home keeper and a minute of play without
 * input.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class OpenPlayTests
{
    static Ball Owner { get { return Game.Camera.GetComponent<Ball>(); } }

    /// <summary>
    /// y is measured from the top of the screen and turned into the engine's bottom-up mouse y; the
    /// button is released at the end, so each call is one press of the given length.
    /// </summary>
    internal static void HoldPad(float x, float y, float seconds)
    {
        Engine.MousePosition = new Vector3(x, Engine.ScreenHeight - y);
        Engine.MouseHeld = true;
        Engine.Run(seconds);
        Engine.MouseHeld = false;
    }

    [Fact]
    public void ThePadAndTheKeysSteerTheHomeOwnerWithTheBallAtHisFeet()
    {
        Play.OpenPlay();
        Player p = Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        // A press at (400, 624) steers toward +x: after a second the owner is past x 31.5 while z
        // stays 25 to the nearest unit.
        HoldPad(400, 624, 1);
        Assert.True(p.transform.position.x > 31.5f);
        Assert.Equal(25, p.transform.position.z, 0);
        Assert.True(p.bBallOwner);
        Assert.True(Vector3.Distance(p.transform.position, Game.Ball.transform.position) < 1.2f);
        Assert.Contains(Engine.Draws, d => d.Texture == "arrow");

        Vector3 before = p.transform.position;
        // W alone steers toward +z; the keys are cleared so later frames get no input.
        Engine.Keys.Add(KeyCode.W);
        Engine.Run(1);
        Engine.Keys.Clear();
        Assert.True(p.transform.position.z > before.z + 1.5f);
        Assert.True(Vector3.Distance(p.transform.position, Game.Ball.transform.position) < 1.2f);
    }

    [Fact]
    public void AShortPassLeavesThePasserForATeamMate()
    {
        Play.OpenPlay();
        Player p = Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        HoldPad(400, 624, 1.6f);
        // One frame after button 1 the pass is made: the passer has let go and the ball moves
        // faster than 5.
        Play.Touch(1);
        Engine.Frame();
        Assert.False(p.bBallOwner);
        Assert.Equal("pass", Owner.lastAction);
        Assert.True(Game.Ball.rigidbody.velocity.magnitude > 5);
        Engine.Run(3);
        // Three seconds on, the ball is loose or with a different home player, never back with the
        // passer.
        Assert.True(Owner.ballOwnerGO == null || Owner.ballOwnerGO.tag == "Home" && Owner.ballOwnerGO != p.gameObject);
    }

    [Fact]
    public void TheSecondButtonLongPassesInTheOwnHalfAndShootsPastTheMiddle()
    {
        Play.OpenPlay();
        Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        Engine.Run(1.6f);
        Assert.Contains(Engine.Draws, d => d.Texture == "long_pass");
        Play.Touch(2);
        Engine.Frame();
        Assert.Equal("longPass", Owner.lastAction);
        // Height or upward speed both count, as one frame in the ball may still be low.
        Assert.True(Game.Ball.transform.position.y > 0.2f || Game.Ball.rigidbody.velocity.y > 1);

        // The visitors' outfield stands back, so the striker keeps the ball while the camera follows.
        foreach (GameObject v in GameObject.FindGameObjectsWithTag("Visitor"))
            if (v.GetComponent<Player>().mark != "G") v.transform.position += new Vector3(-35, 0, 0);
        // At x 80, past the middle, the same button reads shoot and sends the ball toward +x
        // faster than 20.
        Play.GiveBall("Home", 10, new Vector3(80, 0, 25));
        Engine.Run(2.5f);
        HoldPad(400, 624, 0.5f);
        Assert.Contains(Engine.Draws, d => d.Texture == "shoot");
        Play.Touch(2);
        Engine.Frame();
        Assert.Equal("shot", Owner.lastAction);
        Assert.True(Game.Ball.rigidbody.velocity.x > 20);
        Assert.Contains("BallSound", Engine.Sounds);
    }

    [Fact]
    public void SprintIsGrantedOncePerFifteenSeconds()
    {
        Play.OpenPlay();
        Player p = Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        Engine.Run(1.6f);
        Assert.Contains(Engine.Draws, d => d.Texture == "sprint");
        Play.Touch(3);
        Engine.Frame();
        Camera scenes = Game.Camera.GetComponent<Camera>();
        // Button 3 sets lastTimeSprint to about 15 and the button is no longer drawn.
        Assert.True(scenes.lastTimeSprint > 14.9f);
        Assert.DoesNotContain(Engine.Draws, d => d.Texture == "sprint");
        Engine.Run(1);
        Play.Touch(3);
        Engine.Frame();
        // A second touch a second later does not restart it: the value has counted down from 15 to
        // below 14.
        Assert.True(scenes.lastTimeSprint < 14);
    }

    [Fact]
    public void AgainstTheVisitorsTheButtonsSwitchSlideAndPress()
    {
        Play.OpenPlay();
        Player owner = Play.GiveBall("Visitor", 7, new Vector3(60, 0, 25));
        // With the ball at his feet and not held up by his own positioning (blockedFor), he keeps
        // it: the visitor who had it is blocked for a moment after losing it.
        Game.Ball.transform.position = owner.transform.position;
        owner.blockedFor = 0;
        Engine.Run(1.6f);
        // Against a visitor owner, button 1 activates exactly one home player, the one
        // getNearestPlayerToBall returns.
        Play.Touch(1);
        Engine.Frame();
        GameObject[] active = GameObject.FindGameObjectsWithTag("Home").Where(g => g.GetComponent<Player>().bActivated).ToArray();
        Assert.Single(active);
        Assert.Equal(Owner.getNearestPlayerToBall("home", Game.Camera), active[0]);

        Player slider = active[0].GetComponent<Player>();
        owner = Owner.ballOwnerGO.GetComponent<Player>();
        Assert.Equal("visitor", owner.hv);
        slider.transform.position = owner.transform.position + new Vector3(0, 0, 1.4f);
        Play.Touch(3);
        Engine.Frame();
        Assert.True(slider.bBallOwner);
        // The tackled visitor is held off for 2.5 s, to one decimal.
        Assert.Equal(2.5f, owner.blockedFor, 1);
        Assert.Contains("Slide", Engine.Sounds);

        owner = Play.GiveBall("Visitor", 8, new Vector3(70, 0, 30));
        Engine.Run(1.6f);
        Play.Touch(2);
        // Button 2 acts with no frame run: the home player nearest the owner is activated and his
        // position field takes the ball's x, to the nearest unit.
        Player presser = Game.Camera.GetComponent<Controller>().getNearPlayerToBallOwner("home", 0, out float _).GetComponent<Player>();
        Assert.True(presser.bActivated);
        Assert.Equal(Game.Ball.transform.position.x, presser.position.x, 0);
    }

    [Fact]
    public void TheOwnerBannerShowsTheNewOwnerForTwoSeconds()
    {
        Play.OpenPlay();
        Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        Engine.Frame();
        Assert.Contains("Gokalp[M]", Game.Labels());
        Engine.Run(2.1f);
        Assert.DoesNotContain("Gokalp[M]", Game.Labels());
    }

    [Fact]
    public void ANewOwnerFromTheOtherSideStopsAndTheOldOneIsHeldOffAndAVisitorMeantForAPassMeetsIt()
    {
        Play.OpenPlay();
        Player home = Play.GiveBall("Home", 7, new Vector3(30, 0, 25));
        Player visitor = Play.GiveBall("Visitor", 7, new Vector3(30, 0, 26));
        // Taking the ball from a nearby home owner makes the visitor stop, and the home player is
        // held off for 0.75 s.
        Assert.Equal("WSPstop", visitor.lastAnimation);
        Assert.Equal(0.75f, home.blockedFor);

        Player receiver = Play.Player("Visitor", 8).GetComponent<Player>();
        // A receiver named before he gets the ball meets the pass: Pass animation and a 0.275 s
        // hold.
        Owner.passToPlayerGO = receiver.gameObject;
        Play.GiveBall("Visitor", 8, new Vector3(40, 0, 25));
        Assert.Equal("Pass", receiver.animation);
        Assert.Equal(0.275f, receiver.blockedFor);
    }

    [Fact]
    public void TheHomeKeeperKeepsToHisArcAndParriesForward()
    {
        Play.OpenPlay();
        Player keeper = Play.Player("Home", 1).GetComponent<Player>();
        keeper.transform.position = new Vector3(5, 0, 25);
        RestartTests.Roll(new Vector3(4.5f, 0.15f, 10), Vector3.zero, "visitor");
        Engine.Run(1);
        // His spot on the arc, 5 from the goal centre toward the ball, is (1.5, 0, 20).
        Assert.True(keeper.transform.position.x < 4.6f && keeper.transform.position.z < 24.3f);

        // A free kick he is still blocked from catching comes loose beside him: he parries it
        // forward, away from his goal.
        keeper.transform.position = new Vector3(5, 0, 25);
        keeper.blockedFor = 1;
        RestartTests.Roll(new Vector3(6.5f, 0.5f, 25), Vector3.zero, "visitor");
        // Both fields are set by hand as a free kick would leave them.
        Owner.lastAction = "kick";
        Owner.shotDistance = 20;
        Engine.Frame();
        Assert.True(Game.Ball.transform.position.x > keeper.transform.position.x);
    }

    [Fact]
    public void AVisitorWithinTwentyOfGoalShootsOnlyNowAndThen()
    {
        Play.OpenPlay();
        Play.GiveBall("Visitor", 9, new Vector3(10, 0, 40));
        Game.Ball.transform.position = new Vector3(10, 0.15f, 39);
        Game.Camera.transform.position = new Vector3(10, 15, 30);
        // As the ball's owner poll would read it.
        Owner.ballOwner = "visitor";
        Engine.Frame();
        // Only one frame is checked, and it must not bring a shot.
        Assert.NotEqual("shot", Owner.lastAction);
    }

    [Fact]
    public void WithNoInputTheVisitorsPlayAMinuteAndTheKeepersAct()
    {
        Play.OpenPlay();
        HashSet<GameObject> visitorOwners = new HashSet<GameObject>();
        HashSet<string> actions = new HashSet<string>();
        Vector3 keeper = Play.Player("Home", 1).transform.position;
        // 120 steps of half a second make the minute; the owner and last action are sampled after
        // each.
        for (int i = 0; i < 120; i++)
        {
            Engine.Run(0.5f);
            if (Owner.ballOwner == "visitor") visitorOwners.Add(Owner.ballOwnerGO);
            actions.Add(Owner.lastAction);
        }
        Assert.True(visitorOwners.Count >= 3);
        Assert.Contains("pass", actions);
        Assert.NotEqual(keeper, Play.Player("Home", 1).transform.position);
        Game.NoErrors();
    }
}
