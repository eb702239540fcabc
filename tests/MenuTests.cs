/*
 * Drives the team menu with clicks and simulated time, then reads the menu's Home component, the
 * match components and the saved preferences. Each test starts the game and lets 1.2 s run; one
 * click opens a list or grid and a second click picks from it. Starting the match copies the
 * choices into Match, Public and the players' shirts, and saves them so a later start with the
 * same file shows them again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static Home Menu { get { return Game.Camera.GetComponent<Home>(); } }

    /// <summary>
    /// Clicks at x 200 to open a list, then at x 300 to pick a row, letting 0.3 s run after each
    /// click before the next input.
    /// </summary>
    static void Pick(float buttonY, float rowY)
    {
        Game.Click(200, buttonY);
        Engine.Run(0.3f);
        Game.Click(300, rowY);
        Engine.Run(0.3f);
    }

    [Fact]
    public void ARowOfTheTeamListBecomesTheHomeTeam()
    {
        Game.Start();
        Engine.Run(1.2f);
        Game.Click(200, 230);
        Engine.Run(0.3f);
        string[] labels = Game.Labels();
        Assert.Contains("Lig 1", labels);
        Assert.Contains("Costa", labels);
        Assert.Contains("71%", labels);
        Game.Click(300, 245);
        Engine.Run(0.3f);
        // Once picked, the team's name is the first label drawn, and its logo, id and shirt code
        // follow from the row.
        Assert.Equal("Porto Vale", Game.Labels()[0]);
        Assert.Contains(Engine.Draws, d => d.Texture == "logo/2210");
        Assert.Equal(2210, Menu.TeamIDHome);
        Assert.Equal("3_1", Menu.TeamHomeDressText);
        Assert.Equal("shirts/3_1", Menu.TeamHomeDress.name);
    }

    [Fact]
    public void TheVisitorsAreChosenTheSameWayAndTheListScrollsAndCloses()
    {
        Game.Start();
        Engine.Run(1.2f);
        Pick(400, 275);
        Assert.Equal("Anker Rovers", Menu.TeamVisitorsName);
        Assert.Equal(3320, Menu.TeamIDVisitors);
        Assert.Equal("Ankara Club", Menu.TeamHomeName);

        Game.Click(200, 400);
        Engine.Run(0.3f);
        // The literal 800 flips the top-down y as HoldPad does with Engine.ScreenHeight, so the
        // two agree only while the screen is 800 high.
        Engine.MousePosition = new Vector3(1215, 800 - 709);
        Engine.MouseHeld = true;
        Engine.Run(0.12f);
        Engine.MouseHeld = false;
        Engine.Frame();
        // The drag scrolls the list; the label two after the heading, matched by its exact
        // spelling, must now be the named team.
        Assert.Equal("Porto Vale", Game.Labels().SkipWhile(l => l != "Team strenght").Skip(2).First());
        // Clicking here closes the list without a pick, so the visitors chosen before are still
        // shown.
        Game.Click(1215, 152);
        Engine.Run(0.3f);
        Assert.Contains("Anker Rovers", Game.Labels());
    }

    [Fact]
    public void TheFormationGridSetsEachSide()
    {
        Game.Start();
        Engine.Run(1.2f);
        Game.Click(200, 310);
        Engine.Run(0.3f);
        Game.Click(200, 260);
        Engine.Run(0.3f);
        Game.Click(200, 480);
        Engine.Run(0.3f);
        Game.Click(750, 550);
        Engine.Run(0.3f);
        string[] labels = Game.Labels();
        // Two open-and-pick click pairs, one per side; the labels from the third on must be
        // exactly these two formations, in this order.
        Assert.Equal(new[] { "3-4-3", "5-4-1" }, labels.Skip(2).ToArray());
    }

    [Fact]
    public void StartingSavesTheChoicesHandsMatchTheCodesAndDressesThePlayers()
    {
        string prefs = System.IO.Path.GetTempFileName();
        // The temp file is deleted so the first start finds no saved choices.
        System.IO.File.Delete(prefs);
        Game.Start(prefs);
        Engine.Run(1.2f);
        Pick(230, 245);
        Game.Click(876, 668);
        Engine.Run(0.5f);
        Match match = Game.Camera.GetComponent<Match>();
        // Here each code is the name's first three letters in capitals.
        Assert.Equal("POR", match.TeamHomeName);
        Assert.Equal("SCN", match.TeamVisitorName);
        Assert.Equal(2210, match.TeamIDHome);
        Assert.Equal(347, match.TeamIDVisitors);
        Assert.Equal("4-4-2", Game.Camera.GetComponent<Public>().setup_home);
        Assert.True(Game.Camera.GetComponent<Camera>().bSceneArrive);
        Assert.All(GameObject.FindGameObjectsWithTag("Home"), p =>
            Assert.Equal("shirts/home_3", p.transform.FindChild("Futbolero_genericAnm").FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture.name));
        Assert.All(GameObject.FindGameObjectsWithTag("Visitor"), p =>
            Assert.Equal("shirts/visitor_5", p.transform.FindChild("Futbolero_genericAnm").FindChild("futboller_v061_300.Shape001").renderer.materials[1].mainTexture.name));
        Assert.Equal("Porto Vale", PlayerPrefs.GetString("TeamHomeName"));

        // A second run with the same file shows the teams chosen before.
        Game.Start(prefs);
        Engine.Run(1.2f);
        Assert.Equal("Porto Vale", Game.Labels()[0]);
        Assert.Contains(Engine.Draws, d => d.Texture == "logo/2210");
    }

    [Fact]
    public void TwoTeamsWhoseCodesReadTheSameGetTwoLettersAndAStarForTheVisitors()
    {
        Game.Start();
        Engine.Run(1.2f);
        Pick(400, 275);
        // The codes are read with no time run after the click; both names begin with the same
        // three letters, so the visitors keep two and get a star.
        Game.Click(876, 668);
        Assert.Equal("ANK", Game.Camera.GetComponent<Match>().TeamHomeName);
        Assert.Equal("AN*", Game.Camera.GetComponent<Match>().TeamVisitorName);
    }
}
