/*
 * Wraps a Java share plugin. Init creates the Java object of class javaClass around the given
 * Activity and passes it the receiver name and JSON settings. Each Share method then forwards its
 * arguments to the Java method of the same name. Only Android creates the object, so mShare stays
 * null on other platforms, and Init must run before any Share call.
 */
using UnityEngine;

namespace CalneTia
{
    /// <summary>
    /// 分享的 Android 实现: 经 Java 插件 javaClass 分享，结果由插件发消息回到 Init 给出名字的物体
    /// (OnShareSuccess 等)。其他平台什么也不做。
    /// </summary>
    public abstract class AndroidShare : IShare
    {
        private readonly string javaClass;
        private AndroidJavaObject mShare;

        protected AndroidShare(string javaClass)
        {
            this.javaClass = javaClass;
        }

        /// <param name="obj">当前的 Activity</param>
        public void Init(string name, string json, object obj = null)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                mShare = new AndroidJavaObject(javaClass, obj);
                // Each argument array must match the Java method's parameters in order and type:
                // here the receiver name, then the JSON. Calling Init again replaces mShare with a
                // new Java object.
                PluginUtils.SafeCall(mShare, "init", new object[] { name, json });
            }
        }

        public void ShareText(string text)
        {
            PluginUtils.SafeCall(mShare, "shareText", new object[] { text });
        }

        public void ShareImage(string imagePath, string text)
        {
            PluginUtils.SafeCall(mShare, "shareImage", new object[] { imagePath, text });
        }

        public void ShareLink(string url, string title, string desc, int type)
        {
            // The int type argument is sent to Java as an int.
            PluginUtils.SafeCall(mShare, "shareLink", new object[] { url, title, desc, type });
        }
    }
}
