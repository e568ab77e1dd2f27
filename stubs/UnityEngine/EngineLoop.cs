// Stand-in for the Unity engine (written from the game's calls): the host's handle on the frame
// loop, which Unity itself does not have. Each Frame advances time by Step and runs, in order:
// Start for scripts not yet started, Update, due Invoke timers, ready coroutines, playing
// animations, LateUpdate, OnGUI, then the destructions due by the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        const float DefaultStep = 1f / 30f;

        // 每帧推进的秒数
        public static float Step { get; set; } = DefaultStep;

        // Resources.Load 读取文本资源的目录
        public static string DataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static double time;
        internal static int frameCount;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        const double Epsilon = 1e-6;

        class Timer
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double due;
            internal float rate;
            internal bool cancelled;
        }

        public static void Frame()
        {
            frameCount++;
            time += Step;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            List<Animation> animations = new List<Animation>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour)
                        {
                            scripts.Add((MonoBehaviour)c);
                        }
                        else if (c is Animation)
                        {
                            animations.Add((Animation)c);
                        }
                    }
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                if (!s.started && Live(s))
                {
                    s.started = true;
                    // Send discards the return value, so a Start that returns IEnumerator never
                    // runs its body here. Unity runs such a Start as a coroutine.
                    Send(s, "Start");
                }
            }
            Each(scripts, "Update");
            RunTimers();
            RunRoutines();
            foreach (Animation a in animations)
            {
                if (Live(a))
                {
                    a.Advance(Step);
                }
            }
            Each(scripts, "LateUpdate");
            // OnGUI runs once per frame here. Unity calls it once per GUI event, which is usually
            // at least twice a frame (layout and repaint).
            Each(scripts, "OnGUI");
            foreach (KeyValuePair<Object, double> d in destroys.ToArray())
            {
                if (d.Value <= time + Epsilon)
                {
                    destroys.Remove(d);
                    d.Key.DestroyNow();
                }
            }
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Frame();
            }
        }

        // 销毁全部物体，清空协程、计时器、PlayerPrefs 和时间，Application 等恢复默认值（DataPath 保留）
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            objects.Clear();
            routines.Clear();
            timers.Clear();
            destroys.Clear();
            time = 0;
            frameCount = 0;
            Step = DefaultStep;
            PlayerPrefs.Clear();
            Application.SetDefaults();
            Screen.SetDefaults();
            AudioListener.volume = 1f;
        }

        static bool Live(Behaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject != null && b.gameObject.activeInHierarchy;
        }

        static void Each(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour s in scripts)
            {
                if (s.started && Live(s))
                {
                    Send(s, message);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, time + t));
        }

        // 按名字找无参方法：从脚本自身的类往上找，私有的也算
        static MethodInfo Find(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (candidate.Name == name && candidate.GetParameters().Length == 0 && !candidate.IsGenericMethodDefinition)
                        {
                            m = candidate;
                            break;
                        }
                    }
                }
                methods[key] = m;
            }
            return m;
        }

        // Calls the message if the script has it; an exception thrown by the script is logged as
        // an error and the frame goes on, as in Unity.
        internal static bool Send(MonoBehaviour target, string name)
        {
            MethodInfo m = Find(target.GetType(), name);
            if (m == null)
            {
                return false;
            }
            Invoke(target, m);
            return true;
        }

        internal static object Call(MonoBehaviour target, string name)
        {
            MethodInfo m = Find(target.GetType(), name);
            return m != null ? Invoke(target, m) : null;
        }

        static object Invoke(MonoBehaviour target, MethodInfo m)
        {
            try
            {
                return m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
                return null;
            }
        }

        internal static void AddTimer(MonoBehaviour owner, string method, float delay, float rate)
        {
            timers.Add(new Timer { owner = owner, method = method, due = time + delay, rate = rate });
        }

        internal static void CancelTimers(MonoBehaviour owner, string method)
        {
            foreach (Timer t in timers)
            {
                if (t.owner == owner && t.method == method)
                {
                    t.cancelled = true;
                }
            }
        }

        // 到期的计时器每帧最多触发一次；重复的按间隔排下一次
        static void RunTimers()
        {
            foreach (Timer t in timers.ToArray())
            {
                if (!t.cancelled && !t.owner.destroyed && t.due <= time + Epsilon)
                {
                    if (t.rate > 0)
                    {
                        t.due += t.rate;
                    }
                    else
                    {
                        t.cancelled = true;
                    }
                    if (!Send(t.owner, t.method))
                    {
                        Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
                    }
                }
            }
            timers.RemoveAll(t => t.cancelled || t.owner.destroyed);
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (owner.gameObject != null && !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, name = name, root = routine };
            co.stack.Push(routine);
            routines.Add(co);
            Advance(co);
            return co;
        }

        // name 为 null 且 routine 为 null 时停掉该脚本的全部协程
        internal static void StopRoutines(MonoBehaviour owner, string name, IEnumerator routine)
        {
            foreach (Coroutine co in routines)
            {
                if (co.owner == owner && (name == null || co.name == name) && (routine == null || co.root == routine))
                {
                    co.done = true;
                }
            }
        }

        static void RunRoutines()
        {
            foreach (Coroutine co in routines.ToArray())
            {
                // Coroutines keep advancing after their GameObject is deactivated, and only the
                // owner's destruction or a stop ends them. Unity stops a script's coroutines when
                // its GameObject is deactivated.
                if (!co.done && !co.owner.destroyed && co.frame != frameCount && Ready(co))
                {
                    Advance(co);
                }
            }
            routines.RemoveAll(co => co.done || co.owner.destroyed);
        }

        // null、数字等等一帧；WaitForSeconds 等到时间；WWW 等到完成
        static bool Ready(Coroutine co)
        {
            if (co.wait is WaitForSeconds)
            {
                return co.resumeAt <= time + Epsilon;
            }
            if (co.wait is WWW)
            {
                return ((WWW)co.wait).isDone;
            }
            // Any other yielded value resumes on the next frame, including the Coroutine returned
            // by StartCoroutine. In Unity, yielding a Coroutine waits until that coroutine has
            // finished.
            return true;
        }

        // Runs the coroutine to its next yield; a yielded IEnumerator runs nested until it ends.
        static void Advance(Coroutine co)
        {
            co.frame = frameCount;
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    co.done = co.stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator)
                {
                    co.stack.Push((IEnumerator)top.Current);
                    continue;
                }
                co.wait = top.Current;
                if (co.wait is WaitForSeconds)
                {
                    co.resumeAt = time + ((WaitForSeconds)co.wait).seconds;
                }
                return;
            }
        }
    }
}
