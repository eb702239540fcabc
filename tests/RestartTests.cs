/*
 * Plays each restart from the situation that causes it: goals and the kick-off after, throw-ins,
 * corners, goal kicks, free kicks and penalties. Roll leaves a loose, moving ball with a given
 * last owner, which decides whose restart it is; Foul makes one player slide into another through
 * the private slide method until the Boo sound plays. Each test waits for the restart's flag on
 * the Camera component, takes the restart with the pad and buttons, and checks that Match.bCanPlay
 * is set again.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RestartTests
{
    static global::Match Score { get { return Game.Camera.GetComponent<global::Match>(); } }
    static Camera Scenes { get { return Game.Camera.GetComponent<Camera>(); } }
    static Ball Owner { get { return Game.Camera.GetComponent<Ball>(); } }

    /// <summary>Sends the loose ball on its way, last played by that side.</summary>
    internal static void Roll(Vector3 from, Vector3 velocity, string lastOwner)
    {
        // Clearing the owner first makes the ball loose; lastBallOwner then decides the restart,
        // so a throw-in last played by the visitors goes to the home side.
        Owner.setBallOwner(null);
        Owner.lastBallOwner = lastOwner;
        Game.Ball.transform.position = from;
        Game.Ball.rigidbody.velocity = velocity;
    }

    /// <summary>
    /// The slider tackles the carrier, as the game's own code calls it, until the referee whistles
    /// a foul. He slides from a spot the given distance in front of the ball: from 1.2 he is beyond
    /// the carrier's reach, so the fouled carrier keeps the ball; from 0.5 the slider takes it.
    /// </summary>
    internal static void Foul(Player slider, Player carrier, Vector3 at, float inFront)
    {
        // slide is private, so it is found by reflection; if it is renamed, GetMethod returns null
        // and the Invoke below throws.
        MethodInfo slide = typeof(Player).GetMethod("slide", BindingFlags.Instance | BindingFlags.NonPublic);
        Vector3 ahead = carrier.transform.rotation * Vector3.forward;
        // A slide does not always draw a whistle, so up to 30 tries are made, stopping at the
        // first Boo.
        for (int i = 0; i < 30 && !Engine.Sounds.Contains("Boo"); i++)
        {
            // Each try resets the carrier with the ball, puts the ball 0.75 ahead of him and the
            // slider inFront beyond the ball: with 1.2 the slider starts 1.95 ahead of the
            // carrier.
            Play.GiveBall(carrier.tag, carrier.index, at);
            Game.Ball.transform.position = at + ahead * 0.75f;
            slider.transform.position = at + ahead * (0.75f + inFront);
            slide.Invoke(slider, null);
        }
        // Thirty tries without a whistle fail the test here.
        Assert.Contains("Boo", Engine.Sounds);
        // Until the scene loads the ball waits on the centre spot (Camera.bMatchStart is still set
        // from the kick-off), so nobody may stand there to take it.
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("Home").Concat(GameObject.FindGameObjectsWithTag("Visitor")))
            if (Vector3.Distance(g.transform.position, new Vector3(50, 0, 25)) < 2) g.transform.position += new Vector3(0, 0, 4);
    }

    [Fact]
    public void AGoalCountsForTheScorersAndTheSideThatConcededKicksOff()
    {
        Play.OpenPlay();
        // The visitors' keeper is moved away so the ball rolled from x 99.5 toward +x goes in.
        Play.Player("Visitor", 1).transform.position = new Vector3(90, 0, 40);
        Roll(new Vector3(99.5f, 0.5f, 25), new Vector3(20, 0, 0), "home");
        Engine.Run(0.1f);
        // A tenth of a second is enough to count the goal and start the goal scene.
        Assert.Equal(1, Score.GoalHome);
        Assert.True(Scenes.bGoal);
        Assert.Contains("Goal", Engine.Sounds);
        // Some of the scorers run off to celebrate by the corner flag, the scorer among them or not.
        Engine.Run(1);
        Assert.Contains(GameObject.FindGameObjectsWithTag("Home"), g => Vector3.Distance(g.GetComponent<Player>().position, new Vector3(100, 0, 0)) < 3);
        // Ten seconds in all bring the kick-off: the score label reads 1:0 and the visitors, who
        // conceded, kick off through player 10 with the ball on the centre spot.
        Engine.Run(9);
        Assert.True(Scenes.bMatchStart);
        Assert.Equal("1:0", Game.Labels()[2]);
        Assert.True(Play.Player("Visitor", 10).GetComponent<Player>().bBallOwner);
        Assert.Equal(new Vector3(50, 0.15f, 25), Game.Ball.transform.position);

        Play.Player("Home", 1).transform.position = new Vector3(10, 0, 40);
        Roll(new Vector3(0.5f, 0.5f, 25), new Vector3(-20, 0, 0), "visitor");
        // bCanPlay is set by hand so the ball at the other goal counts without the kick-off being
        // taken.
        Score.bCanPlay = true;
        Engine.Run(0.1f);
        Assert.Equal(1, Score.GoalVisitor);
        Assert.Equal("home", Scenes.bo);
        Game.NoErrors();
    }

    [Fact]
    public void AThrowInLinesTheTeamsUpAndIsTakenByTheOtherSide()
    {
        Play.OpenPlay();
        // Crossing z 50 with the visitors last on it gives a throw-in to the home side.
        Roll(new Vector3(40, 0.15f, 50), new Vector3(0, 0, 5), "visitor");
        Engine.Run(0.2f);
        Assert.True(Score.bAut);
        Engine.Run(3);
        Assert.True(Scenes.bAut);
        Player taker = Owner.ballOwnerGO.GetComponent<Player>();
        Assert.Equal("home", taker.hv);
        Assert.Equal("M", taker.mark);
        // The home midfielder taking it stands at z 50.5, just past the line, and is the only
        // owner.
        Assert.Equal(50.5f, taker.transform.position.z, 1);
        Assert.Single(GameObject.FindGameObjectsWithTag("Home").Concat(GameObject.FindGameObjectsWithTag("Visitor")), g => g.GetComponent<Player>().bBallOwner);
        // The pad pressed at its very centre aims nowhere: the ball is thrown without a push.
        OpenPlayTests.HoldPad(176, 624, 0.1f);
        Assert.Equal(Vector3.zero, Score.vector);
        Play.Touch(1);
        Engine.Run(0.5f);
        // A throw with a zero aim must still leave the ball at a number; afterwards play resumes
        // and the throw-in state is cleared.
        Assert.False(float.IsNaN(Game.Ball.transform.position.x));
        Assert.True(Score.bCanPlay);
        Assert.Equal(Vector3.zero, Game.Ball.GetComponent<BallAction>().autPosition);
        Assert.False(Game.Camera.GetComponent<Aut>().bAut);

        // The other line, z 0, with home last on it: a visitor midfielder takes the throw.
        Roll(new Vector3(60, 0.15f, 0), new Vector3(0, 0, -5), "home");
        Engine.Run(3.2f);
        Player visitor = Owner.ballOwnerGO.GetComponent<Player>();
        Assert.Equal("visitor", visitor.hv);
        Assert.Equal("M", visitor.mark);
        // With no input he throws on his own within two seconds and play resumes.
        Engine.Run(2);
        Assert.False(visitor.bBallOwner);
        Assert.True(Score.bCanPlay);
        Game.NoErrors();
    }

    [Fact]
    public void ABallOverTheEndLineLastTouchedByTheDefendersIsACorner()
    {
        Play.OpenPlay();
        // Over x 100 at z 10 off a visitor: a home corner taken by player 5, with the ball on
        // (100, 0, 0) apart from its height.
        Roll(new Vector3(100, 0.15f, 10), new Vector3(10, 0, 0), "visitor");
        Engine.Run(0.5f);
        Assert.True(Scenes.bCorner);
        CornerPreview corner = Game.Camera.GetComponent<CornerPreview>();
        Assert.Equal(5, corner.GOkicker.GetComponent<Player>().index);
        Assert.Equal("Home", corner.GOkicker.tag);
        Assert.Equal(new Vector3(100, 0, 0), Game.Ball.transform.position - new Vector3(0, Game.Ball.transform.position.y, 0));
        Engine.Run(3);
        OpenPlayTests.HoldPad(128, 524, 0.2f);
        Play.Touch(2);
        Engine.Run(3);
        Assert.Equal("corner", Owner.lastAction);
        Assert.True(Score.bCanPlay);
        Engine.Run(1);
        // A second later both corner flags are off and ordinary control is back.
        Assert.False(Scenes.bCorner);
        Assert.False(corner.bCorner);
        Player taker = Play.GiveBall("Home", 5, new Vector3(50, 0, 25));
        OpenPlayTests.HoldPad(400, 624, 1);
        Assert.True(taker.transform.position.x > 51);
        // A yaw of 90 degrees faces +x, so 75 to 100 means he turns the way the pad steers.
        Assert.InRange(taker.transform.rotation.eulerAngles.y, 75, 100);
    }

    [Fact]
    public void ABallOverTheEndLineLastTouchedByTheAttackersOrHeldByAKeeperIsAGoalKick()
    {
        Play.OpenPlay();
        // Over x 0 off a visitor, who attacks that end: the home keeper takes a goal kick from (5,
        // 0.15, 20).
        Roll(new Vector3(0, 0.15f, 10), new Vector3(-10, 0, 0), "visitor");
        Engine.Run(5);
        Assert.True(Scenes.bGoalKeeperKick);
        GoalKeeperKick kick = Game.Camera.GetComponent<GoalKeeperKick>();
        Assert.Equal("G", kick.GOkicker.GetComponent<Player>().mark);
        Assert.Equal("Home", kick.GOkicker.tag);
        Assert.Equal(new Vector3(5, 0.15f, 20), Game.Ball.transform.position);
        OpenPlayTests.HoldPad(400, 624, 0.2f);
        Play.Touch(2);
        Engine.Run(3);
        Assert.Equal("keeperKick", Owner.lastAction);
        Assert.True(Score.bCanPlay);

        // A visitor keeper holding the ball at x 97 for six seconds also leads to a goal kick, for
        // the visitors.
        Play.GiveBall("Visitor", 1, new Vector3(97, 0, 25));
        Engine.Run(6);
        Assert.True(Scenes.bGoalKeeperKick);
        Assert.Equal("Visitor", kick.GOkicker.tag);
        Play.Touch(2);
        Engine.Run(3);
        Assert.Equal("keeperKick", Owner.lastAction);
        Game.NoErrors();
    }

    [Fact]
    public void HomeTakesAFreeKickWithAShot()
    {
        Play.OpenPlay();
        Player slider = Play.Player("Visitor", 7).GetComponent<Player>();
        Foul(slider, Play.Player("Home", 7).GetComponent<Player>(), new Vector3(60, 0, 25), 1.2f);
        // The slider runs to a spot 1.5 past the ball.
        Assert.Equal(1.5f, Vector3.Distance(slider.position, Game.Ball.transform.position), 0);
        Kick kick = Game.Camera.GetComponent<Kick>();
        // With 1.2 the fouled home carrier keeps the ball and the free kick is home's.
        Assert.Equal("home", kick.ballOwner);
        while (kick.time != 0 || kick.GOkicker == null) Engine.Frame();
        // The kicker, placed beside the ball, faces it.
        Assert.InRange(Quaternion.Angle(kick.GOkicker.transform.rotation, Quaternion.LookRotation(kick.position - kick.GOkicker.transform.position)), 0, 15);
        Engine.Run(5);
        Assert.True(Scenes.bKick);
        Assert.Equal(Game.Camera.GetComponent<Kick>().position.x, Game.Ball.transform.position.x);
        // Aiming backwards draws the aim line backwards, ten steps of 1.
        OpenPlayTests.HoldPad(100, 624, 0.2f);
        Vector3[] line = Score.lineRenderer.positions;
        // Index 9 is the tenth point, 9 behind the ball along x, within one decimal.
        Assert.Equal(Game.Ball.transform.position.x - 9, line[9].x, 1);
        // A finger kept on the preview button turns the preview on once.
        Engine.Touches.Add(new Vector2(1225, Engine.ScreenHeight - 650));
        Engine.Run(0.08f);
        Engine.Touches.Clear();
        Assert.True(Game.Camera.GetComponent<Controller>().bPreview);
        Play.Touch(3);
        OpenPlayTests.HoldPad(400, 624, 0.2f);
        Play.Touch(2);
        Engine.Run(4);
        // The kick then counts as home's and play resumes.
        Assert.Equal("kick", Owner.lastAction);
        Assert.Equal("home", Owner.lastBallOwner);
        Assert.True(Score.bCanPlay);
        Game.NoErrors();
    }

    [Fact]
    public void AHomeFreeKickInTheOwnHalfGoesWhereThePadAims()
    {
        Play.OpenPlay();
        Foul(Play.Player("Visitor", 7).GetComponent<Player>(), Play.Player("Home", 7).GetComponent<Player>(), new Vector3(40, 0, 25), 1.2f);
        Engine.Run(5);
        Assert.True(Scenes.bKick);
        OpenPlayTests.HoldPad(400, 624, 0.2f);
        Play.Touch(2);
        Engine.Run(3);
        Assert.Equal("kick", Owner.lastAction);
        // A foul at x 40, in the home half, aimed toward +x: the ball is past 45 after three
        // seconds.
        Assert.True(Game.Ball.transform.position.x > 45);
    }

    [Fact]
    public void HomeStillGetsItsFreeKickWhenTheFoulingVisitorWinsTheBall()
    {
        Play.OpenPlay();
        Player slider = Play.Player("Visitor", 7).GetComponent<Player>();
        // Not held up by his own positioning (blockedFor), so he keeps the ball he wins.
        slider.blockedFor = 0;
        // 0.5 puts the slider within reach, so the visitor wins the ball.
        Foul(slider, Play.Player("Home", 7).GetComponent<Player>(), new Vector3(60, 0, 25), 0.5f);
        Engine.Run(1);
        Assert.True(slider.bBallOwner);
        Engine.Run(4);
        // Even so, the free kick scene comes on for home, play is halted and button 2 reads shoot.
        Assert.True(Scenes.bKick);
        Assert.False(Score.bCanPlay);
        Assert.Contains(Engine.Draws, d => d.Texture == "shoot");
        Play.Touch(2);
        Engine.Run(4);
        Assert.Equal("kick", Owner.lastAction);
        Assert.Equal("home", Owner.lastBallOwner);
        Game.NoErrors();
    }

    [Fact]
    public void TheVisitorsTakeAFreeKickOnPlay()
    {
        Play.OpenPlay();
        Foul(Play.Player("Home", 7).GetComponent<Player>(), Play.Player("Visitor", 7).GetComponent<Player>(), new Vector3(40, 0, 25), 0.5f);
        Assert.Equal("visitor", Game.Camera.GetComponent<Kick>().ballOwner);
        Engine.Run(5);
        Assert.True(Scenes.bKick);
        Assert.Equal("Visitor", Game.Camera.GetComponent<Kick>().GOkicker.tag);
        // No pad input comes before button 2; the kick is still the visitors'.
        Play.Touch(2);
        Engine.Run(4);
        Assert.Equal("visitor", Owner.lastBallOwner);
        Assert.True(Score.bCanPlay);
        Game.NoErrors();
    }

    [Fact]
    public void HomeShootsAPenaltyAfterAFoulInTheVisitorsBox()
    {
        Play.OpenPlay();
        Foul(Play.Player("Visitor", 7).GetComponent<Player>(), Play.Player("Home", 7).GetComponent<Player>(), new Vector3(90, 0, 25), 1.2f);
        Penalty penalty = Game.Camera.GetComponent<Penalty>();
        Assert.Equal("home", penalty.ballOwner);
        Engine.Run(5);
        Assert.True(Scenes.bPenalty);
        Assert.Equal("Home", penalty.GOkicker.tag);
        // A foul at x 90, in the visitors' box, puts the ball on the spot at x 89, z 25.
        Assert.Equal(new Vector3(89, 0, 25), Game.Ball.transform.position - new Vector3(0, Game.Ball.transform.position.y, 0));
        Play.Touch(2);
        Engine.Run(3);
        Assert.Equal("shot", Owner.lastAction);
        Assert.Equal("home", Owner.lastBallOwner);
        Game.NoErrors();
    }

    [Fact]
    public void AgainstAVisitorsPenaltyTheButtonsAreLeftRightAndPlay()
    {
        Play.OpenPlay();
        Foul(Play.Player("Home", 7).GetComponent<Player>(), Play.Player("Visitor", 7).GetComponent<Player>(), new Vector3(10, 0, 25), 0.5f);
        Penalty penalty = Game.Camera.GetComponent<Penalty>();
        Assert.Equal("visitor", penalty.ballOwner);
        Engine.Run(5);
        Assert.True(Scenes.bPenalty);
        Assert.Equal("Visitor", penalty.GOkicker.tag);
        Play.Touch(1);
        // Button 1 turns the aim arrow at once, without a frame, to a negative angle; button 3
        // then lets the kick go.
        Assert.True(Score.arrowAngle < 0);
        Play.Touch(3);
        Engine.Run(3);
        Assert.Equal("visitor", Owner.lastBallOwner);
        Assert.Equal("shot", Owner.lastAction);
        Game.NoErrors();
    }
}
