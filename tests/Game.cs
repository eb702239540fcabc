using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the stadium scene afresh, as the example does, with its own PlayerPrefs file.</summary>
public static class Game
{
    public static GameObject Camera { get { return GameObject.Find("Main Camera"); } }
    public static GameObject Ball { get { return GameObject.Find("Ball"); } }

    public static void Start(string prefs = null)
    {
        Engine.Reset();
        Engine.Seed(1);
        Engine.PrefsFile = prefs ?? Path.GetTempFileName();
        if (prefs == null) File.Delete(Engine.PrefsFile);
        Stadium.Load();
        Engine.Frame();
    }

    public static string[] Labels() { return Engine.Draws.Where(d => d.Kind == "Label").Select(d => d.Text).ToArray(); }

    /// <summary>A left click at a point in GUI coordinates (origin top-left).</summary>
    public static void Click(float x, float y)
    {
        Engine.MousePosition = new Vector3(x, Engine.ScreenHeight - y);
        Engine.MouseHeld = true;
        Engine.Frame();
        Engine.MouseHeld = false;
        Engine.Frame();
    }

    public static void Touch(float x, float y)
    {
        Engine.Touches.Add(new Vector2(x, Engine.ScreenHeight - y));
        Engine.Frame();
        Engine.Touches.Clear();
    }

    public static void NoErrors() { Assert.DoesNotContain(Engine.Log, l => l.Contains("Exception")); }
}

public static class Play
{
    /// <summary>From a fresh start through the menu's start button into the walk-in.</summary>
    public static void WalkIn()
    {
        Game.Start();
        Engine.Run(2);
        Game.Click(876, 668);
        Engine.Run(0.1f);
    }

    public static GameObject Player(string tag, int index)
    {
        return System.Array.Find(GameObject.FindGameObjectsWithTag(tag), p => p.GetComponent<global::Player>().index == index);
    }

    /// <summary>Puts a player at a spot and gives him the ball, as the game's own code does.</summary>
    public static global::Player GiveBall(string tag, int index, Vector3 at)
    {
        GameObject go = Player(tag, index);
        go.transform.position = at;
        Game.Camera.GetComponent<Ball>().setBallOwner(go);
        return go.GetComponent<global::Player>();
    }

    /// <summary>Through the walk-in, skipped by a click, to the kick-off with the clock not yet running.</summary>
    public static void KickOff()
    {
        WalkIn();
        Game.Click(600, 400);
        Engine.Run(2.5f);
    }

    /// <summary>Past the kick-off pass, with the clock running.</summary>
    public static void OpenPlay()
    {
        KickOff();
        Engine.Run(4);
        Assert.True(Game.Camera.GetComponent<global::Match>().bCanPlay);
    }

    public static void Touch(int button)
    {
        if (button == 1) Game.Touch(1080, 745);
        else if (button == 2) Game.Touch(1125, 655);
        else Game.Touch(1225, 650);
    }
}
