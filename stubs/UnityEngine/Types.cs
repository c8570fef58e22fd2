// Stand-in for the rest of the Unity engine API the game's scripts call: maths types, time, input,
// camera, 2D physics, application, saved prefs, sound, animation and sprites. No rendering, no
// device: the screen is measured in world units and the host feeds touches and keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public bool Intersects(Bounds other)
        {
            return Math.Abs(center.x - other.center.x) * 2 <= size.x + other.size.x
                && Math.Abs(center.y - other.center.y) * 2 <= size.y + other.size.y;
        }
    }

    public static class Time
    {
        /// <summary>Set by Engine.Step: the frame's seconds times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
        /// <summary>Game time, as WaitForSeconds counts it.</summary>
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>Returns min when max &lt;= min.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public class HideInInspector : Attribute { }

    public class TextArea : Attribute
    {
        public TextArea(int minLines, int maxLines) { }
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>The touch and the key of the next frame, set by the host; both last one frame.</summary>
        public static Touch? touch;
        public static KeyCode? keyDown;

        public static int touchCount => touch.HasValue ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            return touch.Value;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public class Camera : Behaviour
    {
        public float aspect;

        /// <summary>The Camera on the active object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    /// <summary>A box centred on its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public static class Physics2D
    {
        /// <summary>The collider holding the point; of several, the one in front (lowest z).</summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Engine.objects.Where(go => go.activeInHierarchy)
                .Select(go => go.GetComponent<Collider2D>())
                .Where(c => c != null && Math.Abs(point.x - c.transform.position.x) * 2 <= c.size.x && Math.Abs(point.y - c.transform.position.y) * 2 <= c.size.y)
                .OrderBy(c => c.transform.position.z).FirstOrDefault();
        }
    }

    public class Renderer : Component
    {
        public Vector3 size = new Vector3(1, 1, 0);

        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out float value) ? value : 0;
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        internal static int levelToLoad = -1;
        /// <summary>What Quit and OpenURL were asked for, for the host to read.</summary>
        public static bool quitRequested;
        public static string openedURL;

        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        /// <summary>Applied at the end of the frame; building the next scene is the host's part.</summary>
        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    public static class AndroidJNI
    {
        public static void AttachCurrentThread() { }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }
}

namespace UnityEngine.SceneManagement { }

namespace Boo.Lang.Runtime { }
