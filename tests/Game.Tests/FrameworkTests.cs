/*
 * Tests for the animation, transform and logging managers. Each test routes Unity's log output
 * through CaptureLog and checks what the managers record or print. The animation and transform
 * tests call EngineLoop.Reset first. The transform test also puts the singleton's check function
 * back in a finally block, so that later tests don't inherit it.
 */
using System.Collections.Generic;
using LaserFrameWork;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Returns every message raised while act runs, as (type, text) pairs in the order they
        /// arrived.
        /// </summary>
        static List<KeyValuePair<LogType, string>> CaptureLog(System.Action act)
        {
            var log = new List<KeyValuePair<LogType, string>>();
            System.Action<LogType, string> hook = (t, s) => log.Add(new KeyValuePair<LogType, string>(t, s));
            Debug.logMessageReceived += hook;
            // The hook is removed in finally, so an action that throws doesn't leave a listener
            // that keeps filling this list during later tests.
            try { act(); } finally { Debug.logMessageReceived -= hook; }
            return log;
        }

        [Fact]
        public void AnimationManager_RecordsNamedRequests_DefaultPlayOnlyRegisters()
        {
            EngineLoop.Reset();
            Animation anim = new GameObject("dog").AddComponent<Animation>();
            foreach (string clip in new[] { "idle", "run", "sit", "sleep" })
                anim.AddClip(clip, 1f);
            AnimationManager am = AnimationManager.Instance;

            // Names are tracked per Animation instance, and an instance with no named request
            // reports the empty string.
            Assert.Equal(string.Empty, am.GetCurAnimationPlayName(anim));
            // A call with no clip name doesn't record a name, so the value stays empty here and
            // stays "run" after the named call below.
            am.PlayAnimation(anim);
            Assert.Equal(string.Empty, am.GetCurAnimationPlayName(anim));

            am.PlayAnimation(anim, "run");
            Assert.Equal("run", am.GetCurAnimationPlayName(anim));
            am.PlayAnimation(anim);
            Assert.Equal("run", am.GetCurAnimationPlayName(anim));

            // Cross-fades and queued cross-fades also overwrite the recorded name. The name tracks
            // the most recent request, not what is actually playing.
            am.CrossFade(anim, "sit", 0.2f);
            Assert.Equal("sit", am.GetCurAnimationPlayName(anim));
            am.CrossFadeQueued(anim, "sleep", 0.2f, QueueMode.CompleteOthers);
            Assert.Equal("sleep", am.GetCurAnimationPlayName(anim));

            Animation other = new GameObject("cat").AddComponent<Animation>();
            Assert.Equal(string.Empty, am.GetCurAnimationPlayName(other));
        }

        [Fact]
        public void TransformManager_MovesAndChecksAllButTheFirstMove()
        {
            EngineLoop.Reset();
            Transform t = new GameObject("walker").transform;
            TransformManager tm = TransformManager.Instance;
            var seen = new List<Vector3[]>();
            // The check receives (old, new) positions and returns true when the new x is past 10.
            // In the asserts below, that true result ends in exactly one error log naming the
            // object, while the move is still applied.
            tm.SetCheckFunction((o, n) => { seen.Add(new[] { o, n }); return n.x > 10; });
            try
            {
                var log = CaptureLog(() =>
                {
                    // This first move appears in neither seen nor the log: five moves run but only
                    // four checks do.
                    tm.UpdatePosition(t, new Vector3(1, 0, 0));
                    tm.AddExterTransfor(t, new Vector3(2, 0, 0));
                    tm.SubExterTransfor(t, new Vector3(1, 0, 0));
                    tm.Translate(t, new Vector3(0, 5, 0));
                    tm.UpdatePosition(t, new Vector3(20, 0, 0));
                });

                Assert.Equal(new Vector3(20, 0, 0), t.position);
                // Trace of the checks: add takes (1,0,0) to (3,0,0), sub takes it to (2,0,0),
                // translate to (2,5,0), and the last move goes from (2,5,0) to (20,0,0). Only that
                // last move fails the check.
                Assert.Equal(4, seen.Count);
                Assert.Equal(new Vector3(1, 0, 0), seen[0][0]);
                Assert.Equal(new Vector3(3, 0, 0), seen[0][1]);
                Assert.Equal(new Vector3(2, 5, 0), seen[2][1]);
                Assert.Equal(new Vector3(2, 5, 0), seen[3][0]);
                Assert.Single(log.FindAll(e => e.Key == LogType.Error && e.Value.Contains("walker")));
            }
            finally
            {
                // TransformManager.Instance is shared across tests, so the check function is
                // cleared even when an assert fails.
                tm.SetCheckFunction(null);
            }
        }

        [Fact]
        public void LogManager_EachLevelReachesItsChannelFormatted()
        {
            var log = CaptureLog(() =>
            {
                LogManager.Log_Common("common {0}", 1);
                LogManager.Log_Warning("warn {0}", "w");
                LogManager.Log_Error("error {0}{1}", 2, 3);
                LogManager.Log_Test("test");
                LogManager.Log_NetBase("net {0}", "base");
                LogManager.Log_NetMessage("msg");
            });
            // Arguments are formatted into the text. Test, NetBase and NetMessage all arrive as
            // plain LogType.Log entries; only the warning and error levels use their own channels.
            Assert.Equal(new[]
            {
                new KeyValuePair<LogType, string>(LogType.Log, "common 1"),
                new KeyValuePair<LogType, string>(LogType.Warning, "warn w"),
                new KeyValuePair<LogType, string>(LogType.Error, "error 23"),
                new KeyValuePair<LogType, string>(LogType.Log, "test"),
                new KeyValuePair<LogType, string>(LogType.Log, "net base"),
                new KeyValuePair<LogType, string>(LogType.Log, "msg"),
            }, log);
        }
    }
}
