// A plain stand-in for the Unity engine, written for this project: immediate-mode GUI that records
// what each frame draws (for the host to show) and answers clicks, input set by the host, time,
// screen, PlayerPrefs kept in a file, the log and Application.Quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public float xMin { get { return x; } }
        public float yMin { get { return y; } }
        public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
        public override string ToString() { return string.Format("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
    }

    public struct Matrix4x4
    {
        internal float angle;
        internal Vector2 pivot;
    }

    public enum TextAnchor { MiddleLeft, MiddleCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public Font font;
        public int fontSize;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>One control or texture drawn in a frame.</summary>
    public class GuiDraw
    {
        public string Kind, Text, Texture;
        public Rect Rect;
        public float Alpha;
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;
        public static Matrix4x4 matrix;

        static void Record(string kind, Rect rect, string text, Texture texture)
        {
            if (Engine.layoutPass) return;
            Engine.Draws.Add(new GuiDraw { Kind = kind, Rect = rect, Text = text, Texture = texture == null ? null : texture.name, Alpha = color.a });
        }

        public static void DrawTexture(Rect position, Texture image) { if (image != null) Record("Texture", position, null, image); }
        public static void Label(Rect position, string text) { Record("Label", position, text, null); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null); }

        /// <summary>True in the frame of a click inside it; the first such control drawn takes the click.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record("Button", position, text, null);
            if (Engine.layoutPass || !Engine.clickPending || !position.Contains(Engine.GuiMouse)) return false;
            Engine.clickPending = false;
            return true;
        }

        /// <summary>True in every frame the mouse is held inside it.</summary>
        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            Record("RepeatButton", position, text, null);
            return !Engine.layoutPass && Engine.MouseHeld && position.Contains(Engine.GuiMouse);
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint }; }
    }

    public enum KeyCode { A, C, D, E, Q, W, X, Z, Escape }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.MousePosition; } }
        public static bool GetMouseButton(int button) { return button == 0 && Engine.MouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.MouseHeld && !Engine.mouseHeldBefore; }
        public static bool GetKey(KeyCode key) { return Engine.Keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Engine.Keys.Contains(key) && !Engine.keysBefore.Contains(key); }
        public static bool anyKey { get { return Engine.Keys.Count > 0 || Engine.MouseHeld; } }
        public static int touchCount { get { return Engine.Touches.Count; } }
        public static Touch GetTouch(int index) { return new Touch { position = Engine.Touches[index] }; }
    }

    public static class Time
    {
        public static float time, fixedTime, deltaTime;
    }

    public static class Screen
    {
        public static int width { get { return Engine.ScreenWidth; } }
        public static int height { get { return Engine.ScreenHeight; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.Add(message == null ? "Null" : message.ToString()); }
    }

    public static class Application
    {
        public static void Quit() { Engine.Quitting = true; }
    }

    /// <summary>Kept in Engine.PrefsFile, so choices survive a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string valuesFile;

        static Dictionary<string, string> Values()
        {
            if (values == null || valuesFile != Engine.PrefsFile)
            {
                valuesFile = Engine.PrefsFile;
                values = File.Exists(valuesFile) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(valuesFile)) : new Dictionary<string, string>();
            }
            return values;
        }

        public static string GetString(string key) { string v; return Values().TryGetValue(key, out v) ? v : string.Empty; }

        public static void SetString(string key, string value)
        {
            Values()[key] = value;
            File.WriteAllText(valuesFile, JsonSerializer.Serialize(values));
        }
    }
}
