// Stand-in for the Unity engine: time, input, screen, GUI and the player loop that a host program drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow, W, A, S, D }

    public enum RuntimePlatform { WindowsEditor, WindowsPlayer, Android }

    public static class Time
    {
        private static double clock;
        public static int frameCount { get; private set; }
        public static float time { get { return (float)clock; } }
        public static float deltaTime { get; private set; }
        public static float timeScale = 1;

        internal static void Step()
        {
            frameCount++;
            // deltaTime is always timeScale/60, for example 1/60 at scale 1, whereas Unity
            // measures each real frame.
            deltaTime = timeScale / 60f;
            clock += timeScale / 60.0;
        }
    }

    // Keys (KeyCode names) and buttons held, and the pointer, as the host sets them.
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>();
        public static Vector3 mousePosition;
        public static bool GetKey(KeyCode key) { return held.Contains(key.ToString()); }
        public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, while Unity reports the real window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Application
    {
        internal static int levelToLoad = -1;
        /// <summary>
        /// Always WindowsPlayer here, unlike Unity, which reports the platform it runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) { levelToLoad = index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class GUI
    {
        // What the last frame's OnGUI showed, and a click at a GUI point (from the top left) for the next frame.
        public static readonly List<(string kind, string text, Rect position)> shown = new List<(string, string, Rect)>();
        public static Vector2? click;

        public static void Box(Rect position, string text) { shown.Add(("box", text, position)); }

        public static bool Button(Rect position, string text)
        {
            shown.Add(("button", text, position));
            return click.HasValue && position.Contains(click.Value);
        }
    }

    // The player loop: the host gives it the builder of its levels, loads one and plays frames.
    public static class Engine
    {
        public static Action<int> build;
        public static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<GameObject> doomed = new List<GameObject>();
        private static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

        public static void Load(int level)
        {
            objects.ForEach(o => o.dead = true);
            objects.Clear();
            doomed.Clear();
            overlaps.Clear();
            Application.levelToLoad = -1;
            Application.loadedLevel = level;
            build(level);
            objects.ToList().ForEach(o => Send(o, "Awake"));
        }

        // Keeps a built object out of the level, as a prefab, until it is instantiated.
        public static GameObject Prefab(GameObject original)
        {
            objects.Remove(original);
            original.transform.children.ForEach(child => Prefab(child.gameObject));
            return original;
        }

        public static void Frame()
        {
            Time.Step();
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.enabled || !script.gameObject.active) continue;
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
                Call(script, "Update");
            }
            foreach (Rigidbody body in Parts<Rigidbody>().Where(b => !b.isKinematic))
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            Triggers();
            GUI.shown.Clear();
            Scripts().ForEach(s => Call(s, "OnGUI"));
            GUI.click = null;
            doomed.ForEach(o => o.dead = true);
            objects.RemoveAll(o => o.dead);
            doomed.Clear();
            if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
        }

        internal static void Destroy(GameObject o)
        {
            doomed.Add(o);
            o.transform.children.ForEach(child => Destroy(child.gameObject));
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name) { tag = original.tag, active = original.active };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.rotation = original.transform.rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component part in original.components.Skip(1))
            {
                Component clone = (Component)Activator.CreateInstance(part.GetType());
                clone.gameObject = copy;
                for (Type type = part.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(clone, field.GetValue(part));
                copy.components.Add(clone);
            }
            original.transform.children.ForEach(child => Clone(child.gameObject, copy.transform));
            return copy;
        }

        internal static void Wake(GameObject o)
        {
            Send(o, "Awake");
            o.transform.children.ForEach(child => Wake(child.gameObject));
        }

        private static List<T> Parts<T>() where T : Component
        {
            return objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        private static List<MonoBehaviour> Scripts() { return Parts<MonoBehaviour>().Where(s => s.enabled).ToList(); }

        private static void Triggers()
        {
            List<Collider> colliders = Parts<Collider>().Where(c => c.enabled).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Transform a = colliders[i].transform, b = colliders[j].transform;
                    // Any two enabled colliders meeting as spheres both get OnTriggerEnter here,
                    // where Unity needs a Rigidbody and an isTrigger collider in the pair.
                    if ((a.position - b.position).magnitude < (Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)) / 2)
                        now.Add((colliders[i], colliders[j]));
                }
            foreach ((Collider a, Collider b) in now.Except(overlaps))
            {
                Send(a.gameObject, "OnTriggerEnter", b);
                Send(b.gameObject, "OnTriggerEnter", a);
            }
            foreach ((Collider a, Collider b) in overlaps.Except(now).Where(p => !p.Item1.gameObject.dead && !p.Item2.gameObject.dead))
            {
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
            overlaps = now;
        }

        private static void Send(GameObject o, string message, params object[] args)
        {
            o.components.OfType<MonoBehaviour>().ToList().ForEach(script => Call(script, message, args));
        }

        private static void Call(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // An exception thrown by a script propagates out of Frame here, where Unity logs it
            // and carries on.
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
