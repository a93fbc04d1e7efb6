// Stand-in for the Unity 4 engine (UnityEngine.dll), the game's host, which can't be had here and is not rebuilt.
// It holds only the members that the game's scripts call, and Engine: what Unity does between the scripts, frame by
// frame (scenes, Start, Update, coroutines, OnGUI, clicks). Nothing is drawn or heard: the screen is kept as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        public List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public AudioSource audio => GetComponent<AudioSource>();
        public void StartCoroutine_Auto(IEnumerator routine) => Engine.Step(routine);
    }

    public class Transform : Component
    {
        public Vector2 position;
    }

    public class Animator : Component
    {
        /// <summary>
        /// This starts at 0 here; Unity's Animator.speed starts at 1.
        /// </summary>
        public float speed;
    }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
    }

    public class AudioClip : Object
    {
    }

    // The sound device: nothing is heard; what is played is noted for the screen.
    public class AudioSource : Component
    {
        public AudioClip clip;
        /// <summary>
        /// With no clip Unity plays nothing; here the object's name is noted.
        /// </summary>
        public void Play() => Engine.notes.Add("sonido " + (clip?.name ?? gameObject.name));
        public void Stop() { }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    // Assets/Resources of the game, which the build copies into Resources/ beside the program.
    public static class Resources
    {
        /// <summary>
        /// A missing file throws here, whereas Unity's Resources.Load gives null.
        /// </summary>
        public static Object Load(string path) => new TextAsset
        {
            name = path,
            text = File.ReadAllText(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0])
        };
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new(), button = new();
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static bool Button(Rect position, string text)
        {
            Engine.buttons.Add((text, Engine.drawing));
            // The rect is ignored: the button clicked is the one whose place in the frame's
            // drawing order equals Engine.click, where Unity tests the pointer.
            return Engine.buttons.Count == Engine.click;
        }

        public static void Label(Rect position, string text) => Engine.labels.Add(text);
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed here; in Unity they report the actual window size.
        /// </summary>
        public static int width = 800, height = 480;
    }

    public static class Time
    {
        public static float deltaTime => Engine.step;
    }

    public static class Random
    {
        static System.Random random = new();
        public static int seed { set => random = new System.Random(value); }
        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Kept in memory, and in the file that the start names, so that the level reached is there at the next start.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs = new();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();

        public static void Load(string path)
        {
            file = path;
            if (File.Exists(path))
                prefs = File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static void Save()
        {
            if (file != null) File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    // Social's sign-in, leaderboard and achievements screens, a service that is not rebuilt: what is shown is noted.
    public static class Social
    {
        public static void ShowLeaderboardUI() => Engine.notes.Add("Social: ranking");
        public static void ShowAchievementsUI() => Engine.notes.Add("Social: logros");
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.pending = index;

        public static AsyncOperation LoadLevelAsync(int index)
        {
            LoadLevel(index);
            return new AsyncOperation();
        }

        public static void Quit() => Engine.quit = true;
    }

    public class AsyncOperation
    {
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // The stand-in's own part, not a Unity type: the scenes by build index, and Unity's frame loop over the scripts
    // of the active objects. A frame is a fixed step of game time; a level is loaded at the end of the frame.
    public static class Engine
    {
        public const float step = 0.001f;
        public static Dictionary<int, Action> scenes = new();   // what each scene file would build
        public static List<GameObject> objects = new();
        public static int scene, frame, click;                 // click: the number of the button clicked in the next frame
        public static int? pending;
        public static bool quit;
        public static List<string> labels = new(), notes = new();
        public static List<(string text, string script)> buttons = new();
        internal static string drawing;
        static List<(IEnumerator routine, int wake)> coroutines = new();

        public static void Load(int index)
        {
            objects = new();
            coroutines.Clear();
            pending = null;
            scene = index;
            scenes[index]();
        }

        public static void Frame()
        {
            frame++;
            var scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started).ToList())
            {
                script.started = true;
                if (Call(script, "Start") is IEnumerator routine) script.StartCoroutine_Auto(routine);
            }
            foreach (var script in scripts) Call(script, "Update");
            var due = coroutines.Where(c => c.wake <= frame).ToList();
            coroutines.RemoveAll(c => c.wake <= frame);
            foreach (var c in due) Step(c.routine);
            labels.Clear();
            buttons.Clear();
            foreach (var script in scripts)
            {
                drawing = script.GetType().Name;
                Call(script, "OnGUI");
            }
            click = 0;
            if (pending is int next) Load(next);
        }

        // Runs a coroutine up to its next yield: after WaitForSeconds it goes on that much game time later, else next frame.
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, frame + (routine.Current is WaitForSeconds w ? Math.Max(1, (int)Math.Round(w.seconds / step)) : 1)));
        }

        static object Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
