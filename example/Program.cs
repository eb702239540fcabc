// The host's part, played in a console: it starts the stadium scene on the engine stand-in
// (stubs/UnityEngine), runs frames and reads one command a line from standard input (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

Engine.Seed(1);
Engine.PrefsFile = args.Length > 0 ? args[0] : "playerprefs.json";
Stadium.Load();
Engine.Frame();
int logSeen = 0, soundSeen = 0;
string line;
while (!Engine.Quitting && (line = Console.ReadLine()) != null)
{
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0) continue;
    Func<int, float> arg = i => float.Parse(w[i], CultureInfo.InvariantCulture);
    switch (w[0])
    {
        case "wait": Engine.Run(arg(1)); break;
        case "click":
            Engine.MousePosition = new Vector3(arg(1), Engine.ScreenHeight - arg(2));
            Engine.MouseHeld = true; Engine.Frame(); Engine.MouseHeld = false;
            break;
        case "touch":
            Engine.Touches.Add(new Vector2(arg(1), Engine.ScreenHeight - arg(2)));
            Engine.Frame(); Engine.Touches.Clear();
            break;
        case "hold":
            Engine.MousePosition = new Vector3(arg(1), Engine.ScreenHeight - arg(2));
            Engine.MouseHeld = true; Engine.Run(arg(3)); Engine.MouseHeld = false;
            break;
        case "key":
            KeyCode key = Enum.Parse<KeyCode>(w[1]);
            Engine.Keys.Add(key); Engine.Run(arg(2)); Engine.Keys.Remove(key);
            break;
        case "show":
            List<string> drawn = new List<string>();
            foreach (GuiDraw d in Engine.Draws)
                drawn.Add(d.Kind + (d.Texture != null ? " " + d.Texture : "") + (d.Text != null && d.Text != "" ? " \"" + d.Text + "\"" : "") + " " + d.Rect + (d.Alpha < 1 ? " alpha " + d.Alpha.ToString("0.##") : ""));
            Fold(drawn, 0, s => s.Substring(0, s.IndexOf(" (") < 0 ? s.Length : s.IndexOf(" (")), Console.WriteLine);
            break;
        case "look":
            GameObject ball = GameObject.Find("Ball");
            Console.WriteLine("ball " + ball.transform.position + " velocity " + ball.rigidbody.velocity);
            foreach (string tag in new[] { "Home", "Visitor" })
                foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
                {
                    Player p = go.GetComponent<Player>();
                    string clip = "-";
                    foreach (AnimationState s in go.transform.FindChild("Futbolero_genericAnm").animation)
                        if (go.transform.FindChild("Futbolero_genericAnm").animation.IsPlaying(s.name)) clip = s.name;
                    Console.WriteLine(go.name + " " + tag + " " + p.index + " " + p.mark + " " + p.surname + " " + go.transform.position + " " + clip + (p.bBallOwner ? " owns the ball" : ""));
                }
            break;
        default: Console.WriteLine("unknown command: " + w[0]); break;
    }
    List<string> sounds = new List<string>();
    soundSeen = Fold(Engine.Sounds, soundSeen, s => s, sounds.Add);
    if (sounds.Count > 0) Console.WriteLine("sounds: " + string.Join(", ", sounds));
    logSeen = Fold(Engine.Log, logSeen, s => s, Console.WriteLine);
}

// Hands on the lines from start on, a run of alike ones (same key) as its first with a count.
static int Fold(List<string> lines, int start, Func<string, string> key, Action<string> write)
{
    for (int i = start; i < lines.Count;)
    {
        int j = i + 1;
        while (j < lines.Count && key(lines[j]) == key(lines[i])) j++;
        write(lines[i] + (j - i > 1 ? " (x" + (j - i) + ")" : ""));
        i = j;
    }
    return lines.Count;
}
