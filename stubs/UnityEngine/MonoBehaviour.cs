// Stand-in for the Unity engine (written from the game's calls): MonoBehaviour, the base of the
// game's scripts. Messages (Awake, Start, Update, ...) are found by name on the script's own class,
// private ones too; coroutines and Invoke timers run on EngineLoop.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartRoutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            IEnumerator routine = EngineLoop.Call(this, methodName) as IEnumerator;
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return EngineLoop.StartRoutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            EngineLoop.StopRoutines(this, methodName, null);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            EngineLoop.StopRoutines(this, null, routine);
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddTimer(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddTimer(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.CancelTimers(this, methodName);
        }

        // 物体在层级中激活/失活时：首次激活先 Awake，再 OnEnable；失活时 OnDisable 并停掉协程
        internal void Activated(bool on)
        {
            if (on)
            {
                if (!awoken)
                {
                    awoken = true;
                    EngineLoop.Send(this, "Awake");
                }
                if (enabled && !destroyed)
                {
                    EngineLoop.Send(this, "OnEnable");
                }
            }
            else if (awoken)
            {
                if (enabled)
                {
                    EngineLoop.Send(this, "OnDisable");
                }
                EngineLoop.StopRoutines(this, null, null);
            }
        }

        internal override void EnabledChanged()
        {
            if (awoken && go != null && go.activeInHierarchy)
            {
                EngineLoop.Send(this, enabled ? "OnEnable" : "OnDisable");
            }
        }

        internal override void TearDown(bool wasActive)
        {
            if (awoken)
            {
                if (wasActive && enabled)
                {
                    EngineLoop.Send(this, "OnDisable");
                }
                EngineLoop.Send(this, "OnDestroy");
            }
            destroyed = true;
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    // StartCoroutine 的结果：一个协程的运行状态
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator root;
        internal readonly System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
        internal object wait;
        internal double resumeAt;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
