/*
 * Checks the menu's default teams, formations and music, and three methods of the Public
 * component: a player's formation slot, a line crossing and a detour point.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheMenuSlidesInWithTheDefaultTeamsAndMusic()
    {
        Game.Start();
        Engine.Run(1.2f);
        string[] labels = Game.Labels();
        Assert.Contains("Ankara Club", labels);
        Assert.Contains("SC Neusiedl 1919", labels);
        // Both sides start on 4-4-2, so that label appears twice.
        Assert.Equal(2, System.Array.FindAll(labels, l => l == "4-4-2").Length);
        Assert.Contains("Music", Engine.Sounds);
        Game.NoErrors();
    }

    [Fact]
    public void FormationSlotsAreMirroredForTheVisitorsAndPulledInForTheKickOff()
    {
        Game.Start();
        Public pub = Game.Camera.GetComponent<Public>();
        pub.setup_home = "4-3-3";
        pub.setup_visitor = "4-3-3";
        string mark, sub;
        Assert.Equal(new Vector3(48, 0, 18), pub.player_position(9, "home", false, "home", out mark, out sub));
        Assert.Equal("F1", mark + sub);
        // Visitors' slots are mirrored across x 50: 48 becomes 100 minus 48, which is 52.
        Assert.Equal(new Vector3(52, 0, 18), pub.player_position(9, "visitor", false, "visitor", out mark, out sub));
        // Kick-off by this side: 9 is pulled to 44, 10 to the spot and 11 becomes the pass target.
        Assert.Equal(new Vector3(44, 0, 18), pub.player_position(9, "home", true, "home", out mark, out sub));
        Assert.Equal(new Vector3(49.8f, 0, 25.3f), pub.player_position(10, "home", true, "home", out mark, out sub));
        Assert.Equal(new Vector3(49, 0, 22), pub.player_position(11, "home", true, "home", out mark, out sub));
        // Asking for slot 11 of the kicking-off side also sets that player as Ball.passToPlayerGO.
        Assert.Equal(11, Game.Camera.GetComponent<Ball>().passToPlayerGO.GetComponent<Player>().index);
        // The side without the ball stays in its own half.
        Assert.Equal(new Vector3(60, 0, 25), pub.player_position(10, "visitor", true, "home", out mark, out sub));
    }

    [Fact]
    public void LinesMeetWhereTheyCrossAndParallelLinesGiveTheOrigin()
    {
        Game.Start();
        Public pub = Game.Camera.GetComponent<Public>();
        // Diagonals of the 10 by 10 square cross at (5, 0, 5); parallel lines give Vector3.zero,
        // the same value as a crossing at the origin.
        Assert.Equal(new Vector3(5, 0, 5), pub.priesecnik(new Vector3(0, 0, 0), new Vector3(10, 0, 10), new Vector3(0, 0, 10), new Vector3(10, 0, 0)));
        Assert.Equal(Vector3.zero, pub.priesecnik(new Vector3(0, 0, 0), new Vector3(10, 0, 0), new Vector3(0, 0, 5), new Vector3(10, 0, 5)));
        // An offset of 9 at angle 90 from (50, 0, 25) adds 9 to x only.
        Assert.Equal(new Vector3(59, 0, 25), pub.detour(new Vector3(50, 0, 25), 9, 90));
    }
}
