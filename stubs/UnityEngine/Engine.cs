// Stand-in for the Unity player loop: runs the frames, the messages, coroutines, destroys and scene
// loads the way the game's scripts expect. Not part of the engine's API; the host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        /// <summary>
        /// Each frame moves time on by exactly FrameTime, so the stub's Time.deltaTime is always
        /// 1/60 s, whereas Unity measures the real length of each frame; FixedTime equals Unity's
        /// default fixed step.
        /// </summary>
        internal const float FrameTime = 1f / 60f, FixedTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string sceneName, pendingScene;
        internal static bool building, quit;
        internal static double time, fixedTime;
        internal static int frame;

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static void Send(Component c, string message, object argument = null)
        {
            var key = (c.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = m;
            }
            if (m == null)
                return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // As Unity does, an exception in a script is logged and the frame goes on.
                Debug.Log(e.InnerException);
            }
        }

        internal static bool Live(Component c)
        {
            return !c.destroyed && c.gameObject.inScene && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
        }

        internal static void Awake(Component c)
        {
            c.awoken = true;
            Send(c, "Awake");
        }

        /// <summary>Awake for every component of an active object and its active children that has not had it.</summary>
        internal static void AwakeTree(GameObject go)
        {
            if (building || !go.inScene || !go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
                if (!c.awoken && !c.destroyed)
                    Awake(c);
            foreach (GameObject child in go.children.ToArray())
                AwakeTree(child);
        }

        internal static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(c);
                    if (value is Object && map.TryGetValue(value, out object copy))
                        f.SetValue(c, copy);
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            // An owner that is inactive or destroyed gets a coroutine back that never runs, and
            // nothing is logged; Unity logs an error when a coroutine is started on an inactive
            // object.
            if (owner.gameObject.activeInHierarchy && !owner.destroyed)
            {
                Step(co);
                if (!co.done)
                    coroutines.Add(co);
            }
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                more = false;
            }
            co.done = !more;
            co.frame = frame;
            co.wakeTime = time + ((co.routine.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine co in coroutines)
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                    co.done = true;
        }

        internal static void ScheduleDestroy(GameObject go, float delay)
        {
            destroys.Add((go, time + delay));
        }

        /// <summary>
        /// The destroyed components get no OnDestroy message here, unlike Unity, which sends one.
        /// </summary>
        static void DestroyNow(GameObject go)
        {
            if (go.destroyed)
                return;
            go.destroyed = true;
            foreach (Component c in go.components)
                c.destroyed = true;
            go.transform.destroyed = true;
            foreach (GameObject child in go.children.ToArray())
                DestroyNow(child);
            objects.Remove(go);
            go.parent?.children.Remove(go);
        }

        static void RunDestroys()
        {
            var due = destroys.FindAll(d => d.due <= time + 1e-6);
            destroys.RemoveAll(d => d.due <= time + 1e-6);
            foreach (var d in due)
                DestroyNow(d.target);
            if (due.Count > 0)
            {
                components.RemoveAll(c => c.destroyed);
                StopInactiveCoroutines();
            }
        }

        /// <summary>Unloads every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
        internal static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
                if (go.parent == null && !go.keptOnLoad)
                    DestroyNow(go);
            components.RemoveAll(c => c.destroyed);
            StopInactiveCoroutines();
            Physics2D.Reset();
            // The new scene's first frame starts with a physics step, as the first frame in Unity does.
            fixedTime = time;
            sceneName = name;
            building = true;
            scenes[name]();
            building = false;
            foreach (GameObject go in objects.ToArray())
                if (go.parent == null)
                    AwakeTree(go);
            RunDestroys();
        }

        static void RunStarts()
        {
            foreach (Component c in components.ToArray())
                if (c.awoken && !c.started && Live(c))
                {
                    c.started = true;
                    Send(c, "Start");
                }
        }

        /// <summary>One frame: fixed steps with physics, Start, Update, coroutines, then destroys and a scene load.</summary>
        internal static void Frame()
        {
            frame++;
            RunStarts();
            while (fixedTime <= time + 1e-9)
            {
                foreach (Component c in components.ToArray())
                    if (c.started && Live(c))
                        Send(c, "FixedUpdate");
                Physics2D.Step(FixedTime);
                fixedTime += FixedTime;
            }
            RunStarts();
            foreach (Component c in components.ToArray())
                if (c.started && Live(c))
                    Send(c, "Update");
            StopInactiveCoroutines();
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.frame < frame && time >= co.wakeTime - 1e-6)
                    Step(co);
            coroutines.RemoveAll(co => co.done);
            RunDestroys();
            time += FrameTime;
            if (pendingScene != null)
                LoadScene(pendingScene);
        }
    }
}
