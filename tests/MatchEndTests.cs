/*
 * Drives a fresh stadium scene through the Play and Game helpers, then sets the Match component on
 * the camera straight to an edge (a clock just short of 180 or 360, a set score, an open quit
 * dialog) and runs engine time. Outcomes are read from the static Engine's log, sounds, draws and
 * labels, and from flags on the camera's components.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchEndTests
{
    static global::Match Clock { get { return Game.Camera.GetComponent<global::Match>(); } }
    static Camera Scenes { get { return Game.Camera.GetComponent<Camera>(); } }

    [Fact]
    public void PastThreeMinutesOfPlayTheTeamsLineUpForTheSecondHalf()
    {
        Play.OpenPlay();
        // Game time counts in seconds: 179.9 passes 180, which is three minutes, within the next
        // half second.
        Clock.minute = 179.9f;
        Engine.Run(0.5f);
        Assert.Equal(2, Clock.half);
        Assert.False(Clock.bCanPlay);
        Assert.Contains("half time +2", Engine.Log);
        Engine.Run(3);
        Assert.True(Scenes.bMatchStart);
        // Assert.Equal goes through the stub's Vector3.Equals, which allows a gap under 1e-5.
        Assert.Equal(new Vector3(99, 0.005f, 25), Play.Player("Visitor", 1).transform.position);
        // Precision 0 rounds both values to whole degrees before comparing.
        Assert.Equal(180, Game.Camera.transform.rotation.eulerAngles.y, 0);

        // The pad's direction turns with the half: right on the pad now runs toward x = 0.
        OpenPlayTests.HoldPad(400, 624, 0.1f);
        Assert.True(Clock.vector.x < 0);
        Game.NoErrors();
    }

    [Fact]
    public void PastSixMinutesTheEndScreenShowsTheScoreAndItsButtonLeadsToANewMatch()
    {
        Play.OpenPlay();
        Clock.half = 2;
        Clock.GoalHome = 2;
        // 359.9 passes the six-minute end within the next half second.
        Clock.minute = 359.9f;
        Engine.Run(0.5f);
        Assert.Contains("End match", Engine.Log);
        // Counted first so that exactly one more applause can be asserted after the end screen.
        int applause = Engine.Sounds.Count(s => s == "Applaus");
        Engine.Run(3);
        Assert.True(Scenes.bEndMatch);
        Assert.Equal(applause + 1, Engine.Sounds.Count(s => s == "Applaus"));
        // The crowd keeps moving, and the lamp, once dimmed out, flashes back.
        UnityEngine.Light lamp = GameObject.Find("Light").GetComponent<UnityEngine.Light>();
        // SkipWhile drops intensities until the first one at 0 or below, so 8 must come after the
        // lamp goes dark; Contains stops stepping frames as soon as it finds 8.
        Assert.Contains(8, Enumerable.Range(0, 400).Select(i => { Engine.Frame(); return lamp.intensity; }).SkipWhile(i => i > 0));
        // From the home club's name on, the labels are both club names, then the scores 2 and 0.
        Assert.Equal(new[] { "Ankara Club", "SC Neusiedl 1919", "2", "0" }, Game.Labels().SkipWhile(l => l != "Ankara Club").Take(4).ToArray());
        Assert.Contains(Engine.Draws, d => d.Texture == "logo/1147");
        Assert.All(GameObject.FindGameObjectsWithTag("Home").Where(p => p.GetComponent<Player>().mark != "G"), p => Assert.Equal(new Vector3(50, 0, -5), p.GetComponent<Player>().position));

        Game.Click(639, 614);
        Engine.Run(0.5f);
        Assert.True(Game.Camera.GetComponent<Home>().bHome);
        Assert.DoesNotContain("0:0", Game.Labels());
        Assert.DoesNotContain(Engine.Draws, d => d.Texture == "controller");
        Assert.Contains("Ankara Club", Game.Labels());
        // The same point as the start button used in Play.WalkIn.
        Game.Click(876, 668);
        Engine.Run(0.5f);
        Assert.True(Scenes.bSceneArrive);
        Assert.Equal(0, Clock.GoalHome);
        Game.NoErrors();
    }

    [Fact]
    public void TheQuitDialogClosesOrLeadsBackToTheMenu()
    {
        Play.OpenPlay();
        Clock.quit = true;
        Engine.Frame();
        Assert.Contains(Engine.Draws, d => d.Texture == "menu/quit");
        // The point at x 807 only closes the dialog; the one at x 482 leads to the menu and plays
        // the music once more.
        Game.Click(807, 446);
        Assert.False(Clock.quit);
        Clock.quit = true;
        Engine.Frame();
        int music = Engine.Sounds.Count(s => s == "Music");
        Game.Click(482, 446);
        Engine.Run(1);
        Assert.True(Game.Camera.GetComponent<Home>().bHome);
        Assert.Equal(music + 1, Engine.Sounds.Count(s => s == "Music"));
    }

    [Fact]
    public void EscapeQuitsTheGame()
    {
        Game.Start();
        Engine.Keys.Add(KeyCode.Escape);
        Engine.Frame();
        Engine.Keys.Clear();
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void TheCrowdMovesWhilePlayIsStoppedAndKeepsStillDuringPlay()
    {
        Play.KickOff();
        GameObject fans = GameObject.Find("Fans");
        UnityEngine.Light lamp = GameObject.Find("Light").GetComponent<UnityEngine.Light>();
        Vector3 start = new Vector3(50, 3, 65);
        // Forty steps of 0.1 s sample the lamp over four seconds of stopped play.
        float[] intensities = Enumerable.Range(0, 40).Select(i => { Engine.Run(0.1f); return lamp.intensity; }).ToArray();
        Assert.NotEqual(start, fans.transform.position);
        Assert.True(Vector3.Distance(start, fans.transform.position) < 0.2f);
        Assert.True(intensities.Distinct().Count() > 1);
        Assert.True(GameObject.Find("Particles").GetComponent<ParticleSystem>().isPlaying);

        // Five more seconds get past the kick-off pass, so play runs, and from then on the crowd
        // must keep still.
        Engine.Run(5);
        Assert.True(Clock.bCanPlay);
        Vector3 still = fans.transform.position;
        Engine.Run(1);
        Assert.Equal(still, fans.transform.position);
    }
}
