// Stand-in for the Unity engine (written from the game's calls): the legacy Animation component and
// its states. It keeps named clip states and plays them by time (no poses); animation[name] is null
// for a clip it does not hold.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Once,
        Loop,
        ClampForever
    }

    public enum PlayMode
    {
        StopSameLayer
    }

    public enum QueueMode
    {
        CompleteOthers
    }

    public class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();
        List<AnimationState> queued = new List<AnimationState>();

        public AnimationState this[string name]
        {
            get { return states.Find(s => s.name == name); }
        }

        // The host's handle (Unity gets the clips from the asset): gives this component a clip
        // with a name and a length in seconds. The first clip is the default one.
        public void AddClip(string name, float length)
        {
            states.Add(new AnimationState { name = name, length = length });
        }

        public bool Play()
        {
            return states.Count > 0 && Play(states[0].name);
        }

        public bool Play(PlayMode mode)
        {
            return Play();
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = State(animation);
            if (s == null)
            {
                return false;
            }
            StopLayer(s);
            // Unity's Play on a state that is already playing stops the others without rewinding
            // it. This stub always resets time to zero, so calling Play again restarts the clip.
            s.time = 0;
            s.playing = true;
            return true;
        }

        public void CrossFade(string animation)
        {
            CrossFade(animation, 0.3f, PlayMode.StopSameLayer);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            CrossFade(animation, fadeLength, PlayMode.StopSameLayer);
        }

        // 无姿态可混合：同层其他动画立即停止，已在播放的不从头开始
        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            AnimationState s = State(animation);
            if (s != null)
            {
                StopLayer(s);
                s.playing = true;
            }
        }

        // 没有在播放的就立即播放，否则等其他动画都结束后再播
        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            AnimationState s = State(animation);
            if (s != null)
            {
                if (states.Exists(x => x.playing))
                {
                    // Unity's CrossFadeQueued plays a new copy of the state and returns that copy.
                    // This stub queues and returns the clip's own state, so changes to the
                    // returned state's speed or wrapMode carry over to every later play of that
                    // clip.
                    queued.Add(s);
                }
                else
                {
                    CrossFade(animation, fadeLength);
                }
            }
            return s;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.playing;
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.playing = false;
                s.time = 0;
            }
        }

        AnimationState State(string name)
        {
            AnimationState s = this[name];
            if (s == null)
            {
                Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
            }
            return s;
        }

        void StopLayer(AnimationState playing)
        {
            foreach (AnimationState s in states)
            {
                if (s != playing && s.layer == playing.layer)
                {
                    s.playing = false;
                    s.time = 0;
                }
            }
        }

        // 每帧推进：Once 到末尾停止，Loop 继续，ClampForever 停在末尾仍算播放
        internal void Advance(float dt)
        {
            foreach (AnimationState s in states)
            {
                if (s.playing)
                {
                    s.time += dt * s.speed;
                    if (s.time >= s.length && s.wrapMode == WrapMode.Once)
                    {
                        s.playing = false;
                        s.time = 0;
                    }
                    else if (s.time >= s.length && s.wrapMode == WrapMode.ClampForever)
                    {
                        s.time = s.length;
                    }
                }
            }
            if (queued.Count > 0 && !states.Exists(x => x.playing))
            {
                AnimationState next = queued[0];
                queued.RemoveAt(0);
                CrossFade(next.name);
            }
        }

        internal override Component Copy()
        {
            Animation copy = (Animation)base.Copy();
            copy.states = states.ConvertAll(s => (AnimationState)s.MemberwiseCopy());
            copy.queued = new List<AnimationState>();
            return copy;
        }
    }

    public class AnimationState
    {
        internal string name;
        internal float time;
        internal bool playing;

        public float length { get; internal set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public float speed { get; set; } = 1f;

        public float normalizedTime
        {
            get { return length > 0 ? time / length : 0; }
        }

        internal object MemberwiseCopy()
        {
            return MemberwiseClone();
        }
    }
}
