// A plain stand-in for the Unity engine: the value types, static services and built-in
// components that the game's scripts use. Nothing here draws, plays sound or simulates physics.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);
        public static Vector3 operator *(Vector3 a, float d) => d * a;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + Mathf.Clamp01(t) * (b - a);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) => (int)System.Math.Round(f);
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
    }

    // Art is a blank placeholder that has only a name.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime, realtimeSinceStartup;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
    }

    public enum KeyCode { LeftArrow, RightArrow, Escape }

    public struct Touch
    {
        public Vector2 position;
    }

    // Held keys and touches, set by the host.
    public static class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static List<Touch> touches = new List<Touch>();
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Physics2D
    {
        public static Vector2 gravity;
    }

    public class Collider2D : Component
    {
    }

    public static class Application
    {
        // Both take effect at the end of the frame; an index counts in Host.Scenes.
        public static void LoadLevel(string name) => Host.loading = name;
        public static void LoadLevel(int index) => Host.loading = Host.Scenes[index];
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    // Plays no animation; it keeps the triggers that were set.
    public class Animator : Component
    {
        public HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) => triggers.Add(name);
    }

    // Plays nothing; it keeps whether it plays and how loud.
    public class AudioSource : Component
    {
        public bool isPlaying;
        public float volume = 1;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // Draws nothing; it keeps how far it has been simulated.
    public class ParticleSystem : Component
    {
        public float time;
        public void Simulate(float t, bool withChildren, bool restart) => time = restart ? t : time + t;
    }
}
