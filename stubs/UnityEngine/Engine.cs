// Stand-in for the Unity player loop: the host (the example or a test) builds a scene's objects,
// then steps frames with Engine.Step. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> toDestroy = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        /// <summary>The exceptions the callbacks threw, for the host to read.</summary>
        public static List<Exception> errors = new List<Exception>();

        class Coroutine
        {
            public Behaviour owner;
            public IEnumerator routine;
            public float resumeAt;
        }

        /// <summary>One frame of the given seconds: Awake / OnEnable for newly active behaviours,
        /// Start, then Update and coroutines; then destroys and a pending LoadLevel apply.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            List<Behaviour> all = objects.ToList().SelectMany(go => go.components.OfType<Behaviour>()).ToList();
            foreach (Behaviour b in all)
            {
                b.live = true;
                Sync(b);
            }
            foreach (Behaviour b in all.Where(b => b.on && !b.started))
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator routine)
                    Resume(new Coroutine { owner = b, routine = routine });
            }
            Time.time += Time.deltaTime;
            foreach (Behaviour b in all.Where(b => b.on && b.started))
                Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner || Time.time >= c.resumeAt)
                    coroutines.Remove(c);
                if (c.owner && Time.time >= c.resumeAt)
                    Resume(c);
            }
            EndFrame();
        }

        static Dictionary<FieldInfo, object> initial;

        /// <summary>Starts the app afresh, as a new run would: every static field of the game and
        /// of these stand-ins goes back to its first value (a fresh one for an object that can be
        /// made anew), so the
        /// scene, time, input and saved prefs are empty.</summary>
        public static void Clear()
        {
            initial = initial ?? typeof(Engine).Assembly.GetTypes()
                .Where(t => !t.IsGenericTypeDefinition && !t.Name.StartsWith("<"))
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly && f.Name != nameof(initial))
                .ToDictionary(f => f, f => f.GetValue(null));
            foreach (KeyValuePair<FieldInfo, object> field in initial)
            {
                object value = field.Value;
                bool shared = value == null || value is string || value.GetType().IsValueType || value.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null;
                field.Key.SetValue(null, shared ? value : Activator.CreateInstance(value.GetType(), true));
            }
        }

        static void Resume(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                errors.Add(e);
                return;
            }
            c.resumeAt = Time.time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
            coroutines.Add(c);
        }

        static void EndFrame()
        {
            if (Application.levelToLoad >= 0)
            {
                toDestroy.AddRange(objects.Where(go => !go.keep && go.transform.parent == null));
                Application.loadedLevel = Application.levelToLoad;
                Application.levelToLoad = -1;
            }
            foreach (GameObject root in toDestroy.ToList())
            {
                foreach (GameObject go in objects.Where(go => go.transform.IsChildOf(root.transform)).ToList())
                {
                    go.destroyed = true;
                    objects.Remove(go);
                    go.components.OfType<Behaviour>().ToList().ForEach(Sync);
                }
            }
            toDestroy.Clear();
            Input.touch = null;
            Input.keyDown = null;
        }

        /// <summary>Delivers Awake and OnEnable when a behaviour becomes active, OnDisable when it
        /// stops.</summary>
        internal static void Sync(Behaviour b)
        {
            if (b.gameObject.activeInHierarchy)
            {
                if (!b.awake)
                {
                    b.awake = true;
                    Call(b, "Awake");
                }
                if (!b.on && b.gameObject.activeInHierarchy)
                {
                    b.on = true;
                    Call(b, "OnEnable");
                }
            }
            else if (b.on)
            {
                b.on = false;
                Call(b, "OnDisable");
            }
        }

        /// <summary>Calls a callback by name, whatever its visibility; an exception is printed and
        /// the frame goes on, as in Unity.</summary>
        static object Call(Behaviour b, string callback)
        {
            MethodInfo method = b.GetType().GetMethod(callback, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                return method?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                errors.Add(e.InnerException);
                return null;
            }
        }
    }
}
