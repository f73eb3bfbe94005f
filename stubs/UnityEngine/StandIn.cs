// Stand-in for Unity's player loop (Time, coroutines, yield instructions, Invoke, Destroy).
// StandIn.Frame is the one call that only the stand-in has: the host (the example program or a
// test) calls it to run one frame. Nothing in the game calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly IEnumerator routine;
        internal bool done;
        object waitFor;
        int waitFrame;
        float waitUntil;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal bool AtEndOfFrame { get { return waitFor is WaitForEndOfFrame; } }

        internal bool Ready
        {
            get
            {
                if (waitFor is WaitForSeconds)
                    return Time.time >= waitUntil;
                if (waitFor is CustomYieldInstruction cy)
                    return !cy.keepWaiting;
                if (waitFor is Coroutine co)
                    return co.done;
                return Time.frameCount > waitFrame;
            }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            if (done)
                return;
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            waitFor = routine.Current;
            waitFrame = Time.frameCount;
            if (waitFor is WaitForSeconds ws)
                waitUntil = Time.time + ws.seconds;
            else if (waitFor is IEnumerator inner && !(waitFor is CustomYieldInstruction))
                waitFor = StandIn.Nested(inner);
        }
    }

    public static class StandIn
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Coroutine> nested = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame: Start, Update, coroutines and invokes, LateUpdate, end of frame, destroys.</summary>
        public static void Frame(float deltaTime)
        {
            // Time advances by exactly the host's deltaTime; this stub has no timeScale or maximum
            // step to scale or cap it as Unity does.
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;

            foreach (MonoBehaviour mb in Live())
            {
                if (!mb.started && mb.awoken && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in Live())
                if (mb.started && mb.isActiveAndEnabled)
                    Call(mb, "Update");

            foreach (MonoBehaviour mb in Live())
            {
                RunInvokes(mb);
                RunCoroutines(mb, false);
            }
            // Nested coroutines sit in one shared list that is not tied to any behaviour, so
            // Unregister does not clear them and they go on after their owner is destroyed, unlike
            // Unity, which stops them with the owner.
            foreach (Coroutine co in nested.ToList())
                if (!co.AtEndOfFrame && co.Ready)
                    co.Step();
            nested.RemoveAll(co => co.done);

            foreach (MonoBehaviour mb in Live())
                if (mb.started && mb.isActiveAndEnabled)
                    Call(mb, "LateUpdate");

            foreach (MonoBehaviour mb in Live())
                RunCoroutines(mb, true);

            foreach (Object obj in toDestroy.ToList())
                obj.DestroyNow();
            toDestroy.Clear();
        }

        static List<MonoBehaviour> Live()
        {
            return behaviours.Where(mb => !mb.destroyed).ToList();
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (var inv in mb.invokes.ToList())
            {
                if (mb.destroyed || !mb.invokes.Contains(inv))
                    continue;
                if (Time.time >= inv.time && Time.frameCount > inv.frame)
                {
                    mb.invokes.Remove(inv);
                    Call(mb, inv.name);
                }
            }
        }

        static void RunCoroutines(MonoBehaviour mb, bool endOfFrame)
        {
            foreach (Coroutine co in mb.coroutines.ToList())
            {
                if (mb.destroyed)
                    return;
                // Coroutines waiting on WaitForEndOfFrame are stepped only in the second pass,
                // after LateUpdate, whether or not a frame has passed.
                if (co.AtEndOfFrame == endOfFrame && (endOfFrame || co.Ready))
                {
                    try
                    {
                        co.Step();
                    }
                    catch (Exception e)
                    {
                        co.done = true;
                        Debug.LogException(e);
                    }
                }
            }
            mb.coroutines.RemoveAll(co => co.done);
        }

        internal static Coroutine Nested(IEnumerator routine)
        {
            Coroutine co = new Coroutine(routine);
            nested.Add(co);
            co.Step();
            return co;
        }

        /// <summary>On an inactive object Awake waits until the object is made active.</summary>
        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (mb.gameObject.activeInHierarchy)
                Wake(mb);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.isActiveAndEnabled && !mb.destroyed)
                Call(mb, "OnEnable");
        }

        internal static void Unregister(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                behaviours.Remove(mb);
                return;
            }
            if (mb.isActiveAndEnabled)
                Call(mb, "OnDisable");
            Call(mb, "OnDestroy");
            mb.coroutines.Clear();
            mb.invokes.Clear();
            behaviours.Remove(mb);
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!toDestroy.Contains(obj))
                toDestroy.Add(obj);
        }

        internal static IEnumerable<GameObject> Objects()
        {
            return Live().Select(mb => mb.gameObject).Distinct();
        }

        internal static void Forget(GameObject go)
        {
            behaviours.RemoveAll(mb => mb.gameObject == null || ReferenceEquals(mb.gameObject, go));
        }

        static MethodInfo Find(Type type, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name), out MethodInfo found))
                    return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                        .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
                    if (found != null)
                        break;
                }
                methods[(type, name)] = found;
                return found;
            }
        }

        /// <summary>Calls a message method by name; an exception in it is logged, as Unity does.</summary>
        internal static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null)
                return;
            object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
            try
            {
                object result = m.Invoke(mb, args);
                // Here any message method that returns an IEnumerator is started as a coroutine,
                // including Update, while Unity allows that only for some messages such as Start.
                if (result is IEnumerator routine && name != "GetEnumerator")
                    mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }
}
