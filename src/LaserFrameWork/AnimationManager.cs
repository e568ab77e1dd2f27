/*
 * Routes Unity legacy Animation playback through one shared instance that wraps Play, CrossFade
 * and CrossFadeQueued. For each Animation component it remembers the clip name most recently
 * passed to it. Every wrapper first registers the component as a dictionary key with an empty
 * name, optionally logs the call when debug mode is on, forwards it to the component and then
 * stores the clip name; the overloads without a name only register. GetCurAnimationPlayName reads
 * that record back, and GetEnumerator lists every component seen so far, since entries are never
 * removed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LaserFrameWork
{
    public class AnimationManager
    {
        // 单例实例
        private static AnimationManager mInstance;

        /// <summary>
        /// Created lazily on first access; all callers share this one instance and its dictionary,
        /// so debug mode and recorded names are global.
        /// </summary>
        public static AnimationManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new AnimationManager();
                }

                return mInstance;
            }

        }
        // IsDebug 
        private bool IsDebug = false;
        //Animation 数组       
        private Dictionary<Animation, string> AnimationCollection = new Dictionary<Animation, string>();

        /// <summary>
        /// 设置调试模式.
        /// </summary>
        public void SetDebugMode(bool isDebug)
        {
            IsDebug = isDebug;
        }
        /// <summary>
        /// 播放默认的animation.
        /// </summary>
        public void PlayAnimation(Animation anim)
        {
            // Registers the component so it shows up in GetEnumerator even when no clip name is
            // known; a null anim throws ArgumentNullException from the dictionary lookup.
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            // No name is recorded here, so an existing entry keeps its previous name: after
            // PlayAnimation(a, "Run") then PlayAnimation(a), GetCurAnimationPlayName(a) still
            // returns "Run".
            anim.Play();
        }
        /// <summary>
        /// 播放默认的animation.
        /// </summary>
        public void PlayAnimation(Animation anim, PlayMode mode)
        {
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            anim.Play(mode);
        }

        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void PlayAnimation(Animation anim, string animName)
        {
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            // Logging is off by default and is turned on only through SetDebugMode(true).
            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:Play");
            }
            anim.Play(animName);
            // The name is stored after Play and whatever Play returned, so the record holds the
            // requested clip rather than one confirmed to be playing.
            AnimationCollection[anim] = animName;

        }
        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void PlayAnimation(Animation anim, string animName, PlayMode mode)
        {
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }

            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:Play");
            }
            anim.Play(animName, mode);
            AnimationCollection[anim] = animName;
        }
        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void CrossFade(Animation anim, string animName, float delayTime, PlayMode mode)
        {
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:CrossFade");
            }
            anim.CrossFade(animName, delayTime, mode);
            AnimationCollection[anim] = animName;
        }
        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void CrossFade(Animation anim, string animName, float delayTime)
        {

            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:CrossFade");
            }
            anim.CrossFade(animName, delayTime);
            AnimationCollection[anim] = animName;
        }

        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void CrossFade(Animation anim, string animName)
        {
            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:CrossFade");
            }
            anim.CrossFade(animName);
            AnimationCollection[anim] = animName;
        }
        /// <summary>
        /// 播放指定的animation.
        /// </summary>
        public void CrossFadeQueued(Animation anim, string animName, float delayTime, QueueMode mode)
        {

            if (!AnimationCollection.ContainsKey(anim))
            {
                AnimationCollection[anim] = string.Empty;
            }
            if (IsDebug)
            {
                Debug.Log("Obj:" + anim.gameObject.name + "  animation name:" + animName + "   function:CrossFade");
            }
            // For a queued cross-fade the stored name is the queued clip, even though it may start
            // only after the current one ends.
            anim.CrossFadeQueued(animName, delayTime, mode);
            AnimationCollection[anim] = animName;
        }       
        /// <summary>
        /// 获得对象的Animation集合
        /// </summary>
        public IEnumerator<Animation> GetEnumerator()
        {

            // Enumerates the live dictionary keys, so playing a not-yet-registered Animation while
            // iterating invalidates the enumerator.
            return AnimationCollection.Keys.GetEnumerator();
        }
        /// <summary>
        /// 获取对象当前播放的Animation.
        /// </summary>
        public string GetCurAnimationPlayName(Animation anim)
        {
            // Unknown components and components played only through the name-less overloads both
            // give an empty string.
            string animName = string.Empty;
            if(AnimationCollection.ContainsKey(anim))
                animName = AnimationCollection[anim];
            return animName;
        }
    }
}
