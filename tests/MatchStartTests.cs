/*
 * Follows a fresh match from the menu's start button through the home walk-in, the visitors'
 * preview and the kick-off, using the Play helpers and engine time in seconds. Progress shows in
 * the flags of the camera's Camera component, in the labels and textures drawn, and in where the
 * camera, ball and players stand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchStartTests
{
    static Camera Scenes { get { return Game.Camera.GetComponent<Camera>(); } }

    [Fact]
    public void TheTeamsWalkInUnderTheHomeBoardAndTheSceneEndsOnItsOwn()
    {
        Play.WalkIn();
        Assert.True(Scenes.bSceneArrive);
        Assert.Contains("Applaus", Engine.Sounds);
        Vector3 camera = Game.Camera.transform.position;
        Engine.Run(8);
        // Eight seconds in, the first three labels are skipped and the rest must be the eleven
        // home names in order.
        string[] labels = Game.Labels();
        Assert.Contains("Ankara Club", labels);
        Assert.Equal(new[] { "Arslan", "Ekinci", "Boztepe", "Cengiz", "Firat", "Kocak", "Gokalp", "Hazar", "Levent", "Mutlu", "Ongun" }, labels.Skip(3).ToArray());
        Assert.Contains(Engine.Draws, d => d.Texture == "logo/1147");
        // The camera must end more than 7 units closer to (45, 15, 15) than where it started.
        Assert.True(Vector3.Distance(Game.Camera.transform.position, new Vector3(45, 15, 15)) < Vector3.Distance(camera, new Vector3(45, 15, 15)) - 7);
        Assert.All(GameObject.FindGameObjectsWithTag("Home").Concat(GameObject.FindGameObjectsWithTag("Visitor")), p => Assert.True(p.transform.position.z > 5));
        // 8 + 18 = 26 seconds after the start button, the preview begins on its own.
        Engine.Run(18);
        Assert.True(Scenes.bPlayerPreview);
        Game.NoErrors();
    }

    [Fact]
    public void AClickInTheWalkInGoesStraightToTheKickOff()
    {
        Play.WalkIn();
        // The same skip click that Play.KickOff uses.
        Game.Click(600, 400);
        Engine.Run(5);
        Assert.True(Scenes.bMatchStart);
        Assert.False(Scenes.bPlayerPreview);
    }

    [Fact]
    public void TheVisitorsPreviewShowsTheirBoardAndAClickStartsTheMatch()
    {
        Play.WalkIn();
        Engine.Run(26);
        Assert.True(Scenes.bPlayerPreview);
        Engine.Run(2);
        string[] labels = Game.Labels();
        Assert.Contains("SC Neusiedl 1919", labels);
        Assert.Equal(new[] { "Aigner", "Fuchsberger", "Brandl", "Doppler", "Gruber", "Leitgeb", "Hofstaetter", "Jaritz", "Moser", "Pichlbauer", "Rainer" }, labels.Skip(3).ToArray());
        float x = Game.Camera.transform.position.x;
        Engine.Run(1);
        // During the preview the camera slides along x at 0.5 per second, checked to two decimals.
        Assert.Equal(x + 0.5f, Game.Camera.transform.position.x, 2);
        Game.Click(600, 400);
        Engine.Run(5);
        Assert.True(Scenes.bMatchStart);
    }

    [Fact]
    public void AtTheKickOffTheTeamsStandInTheirFormationsAndTheVisitorsPlayFirst()
    {
        Play.KickOff();
        Assert.Equal(new Vector3(50, 0.15f, 25), Game.Ball.transform.position);
        // The first four labels are the two team codes, the score and the clock.
        Assert.Equal(new[] { "ANK", "SCN", "0:0", "00:00" }, Game.Labels().Take(4).ToArray());
        GameObject[] home = GameObject.FindGameObjectsWithTag("Home");
        GameObject[] visitors = GameObject.FindGameObjectsWithTag("Visitor");
        Assert.Equal(new Vector3(39, 0.005f, 15), home.Single(p => p.GetComponent<Player>().index == 6).transform.position);
        Assert.Equal(new Vector3(99, 0.005f, 25), visitors.Single(p => p.GetComponent<Player>().index == 1).transform.position);
        Assert.All(home, p => Assert.True(p.transform.position.x <= 40));
        Player taker = visitors.Single(p => p.GetComponent<Player>().index == 10).GetComponent<Player>();
        // Visitor 10 holds the ball at the kick-off. The clock stays at 0 until he loses it,
        // between three and four seconds in.
        Assert.True(taker.bBallOwner);

        Engine.Run(3);
        Assert.True(taker.bBallOwner);
        Assert.Equal(0, Game.Camera.GetComponent<global::Match>().minute);
        Engine.Run(1);
        Assert.False(taker.bBallOwner);
        Assert.True(Game.Camera.GetComponent<global::Match>().bCanPlay);
        Engine.Run(1);
        Assert.Equal("00:01", Game.Labels()[3]);
        Game.NoErrors();
    }
}
