// A plain stand-in for the Unity engine, written for this project: the built-in components the
// scripts use (physics bodies and colliders, animation, sound, light, camera, renderers) and the
// assets that Resources.Load reads from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;

        /// <summary>Adds force / mass x one physics step to the velocity.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force / mass * Engine.Step; }

        /// <summary>Only spins the body (degrees per second about its own axes).</summary>
        public void AddRelativeTorque(float x, float y, float z) { angularVelocity = angularVelocity + new Vector3(x, y, z) / mass * Engine.Step; }
    }

    public abstract class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        /// <summary>The shape as a segment in world space with a radius (a box uses its half size).</summary>
        internal abstract void Shape(out Vector3 a, out Vector3 b, out float radius);
        internal Vector3 WorldCenter { get { return transform.position + transform.rotation * center; } }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override void Shape(out Vector3 a, out Vector3 b, out float r) { a = b = WorldCenter; r = radius; }
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f;
        public float height = 2;
        internal override void Shape(out Vector3 a, out Vector3 b, out float r)
        {
            float half = Math.Max(height / 2 - radius, 0);
            Vector3 up = transform.rotation * new Vector3(0, half, 0);
            a = WorldCenter - up; b = WorldCenter + up; r = radius;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override void Shape(out Vector3 a, out Vector3 b, out float r) { a = b = WorldCenter; r = 0; }
    }

    public class AnimationClip : Object
    {
        public float length = 1;
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public float speed = 1;
        public float time;
        internal bool playing;
    }

    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName, length = clip.length }; }

        public AnimationState this[string name] { get { AnimationState s; return states.TryGetValue(name, out s) ? s : null; } }

        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.playing) return true; return false; } }

        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.playing; }

        /// <summary>Starts that clip once and stops the others; a clip already playing goes on. An unknown name plays nothing.</summary>
        public bool Play(string name)
        {
            AnimationState clip = this[name];
            if (clip == null) return false;
            foreach (AnimationState s in states.Values) if (s != clip) s.playing = false;
            if (!clip.playing) clip.time = 0;
            clip.playing = true;
            return true;
        }

        /// <summary>Its clips' states, as Unity's foreach over an Animation gives them.</summary>
        public System.Collections.IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }

        internal void Advance(float dt)
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.playing) continue;
                s.time += dt * s.speed;
                if (s.time >= s.length) s.playing = false;
            }
        }

        internal override void OnCloned()
        {
            Dictionary<string, AnimationState> copy = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> p in states)
                copy[p.Key] = new AnimationState { name = p.Value.name, length = p.Value.length, speed = p.Value.speed, time = p.Value.time, playing = p.Value.playing };
            states = copy;
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>Records which sound started, for the host to show.</summary>
        public void Play() { Engine.Sounds.Add(name); }
        public void Stop() { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[] { new Material() };
        bool ownMaterials;
        public bool enabled = true;

        /// <summary>The renderer's own copies of its materials, made on first use as in Unity.</summary>
        public Material[] materials
        {
            get
            {
                if (!ownMaterials)
                {
                    for (int i = 0; i < shared.Length; i++) shared[i] = new Material { name = shared[i].name, mainTexture = shared[i].mainTexture };
                    ownMaterials = true;
                }
                return shared;
            }
            set { shared = value; ownMaterials = true; }
        }

        public Material sharedMaterial { get { return shared[0]; } set { shared[0] = value; } }

        internal override void OnCloned() { ownMaterials = false; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[0];
        public Color startColor, endColor;
        public float startWidth, endWidth;

        public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>Reads path.xml/.txt (a TextAsset), path.png (a Texture2D named by its path) or path.ttf (a Font) from the Resources folder beside the program; null when there is none.</summary>
        public static Object Load(string path)
        {
            Object asset;
            if (loaded.TryGetValue(path, out asset)) return asset;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".xml")) asset = new TextAsset { name = path, text = File.ReadAllText(file + ".xml") };
            else if (File.Exists(file + ".txt")) asset = new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
            else if (File.Exists(file + ".png")) asset = new Texture2D { name = path };
            else if (File.Exists(file + ".ttf")) asset = new Font { name = path };
            loaded[path] = asset;
            return asset;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
