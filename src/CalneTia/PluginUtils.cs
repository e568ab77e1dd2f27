using System;
using System.Collections.Generic;
using CalneTia.MiniJSON;
using UnityEngine;

namespace CalneTia
{
    /// <summary>
    /// Bridge to the native (Java) side of the plugins. Only Android has that side: elsewhere
    /// UnityActivity stays null and the calls do nothing.
    /// </summary>
    public static class PluginUtils
    {
        private static AndroidJavaObject sUnityActivity = null;

        /// <summary>
        /// 插件名(即 Java 类名) -> 插件的 Java 对象
        /// </summary>
        private static Dictionary<string, PluginJavaData> sPluginJavaData = new Dictionary<string, PluginJavaData>();

        /// <summary>
        /// 当前的 Activity，插件的 Java 对象都以它创建；InitPluginSystem 之前为空。
        /// </summary>
        public static AndroidJavaObject UnityActivity
        {
            get { return sUnityActivity; }
        }

        /// <summary>
        /// 初始化插件系统: 取得当前的 Activity。
        /// </summary>
        public static void InitPluginSystem()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    sUnityActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
        }

        /// <summary>
        /// 退出游戏: 结束当前的 Activity。
        /// </summary>
        public static void Quit()
        {
            SafeCall(sUnityActivity, "finish", new object[] { });
        }

        /// <summary>
        /// Calls a Java method. A null object (no Java side) does nothing; an exception from the
        /// Java side is only logged.
        /// </summary>
        public static void SafeCall(AndroidJavaObject obj, string method, object[] args)
        {
            if (obj == null)
                return;
            try
            {
                obj.Call(method, args);
            }
            catch (Exception e)
            {
                Debug.LogWarning("SafeCall " + method + " : " + e.Message);
            }
        }

        public static string DictToJson(Dictionary<string, string> dict)
        {
            return Json.Serialize(dict);
        }

        public static string CallJavaStringFuncWithName(PluginProtocol plugin, string funcName)
        {
            PluginJavaData data = GetPluginJavaData(plugin);
            if (data == null)
                return string.Empty;
            try
            {
                return data.jObj.Call<string>(funcName);
            }
            catch (Exception e)
            {
                Debug.LogWarning("CallJavaStringFuncWithName " + funcName + " : " + e.Message);
                return string.Empty;
            }
        }

        public static void CallJavaFunctionWithOneParam<T>(PluginProtocol plugin, string funcName, T param)
        {
            PluginJavaData data = GetPluginJavaData(plugin);
            if (data != null)
                SafeCall(data.jObj, funcName, new object[] { param });
        }

        /// <summary>
        /// The plugin's name is its Java class name; its object is made from the activity on first
        /// use. Null when there is no activity or no name.
        /// </summary>
        private static PluginJavaData GetPluginJavaData(PluginProtocol plugin)
        {
            string name = plugin.GetPluginName();
            if (sUnityActivity == null || string.IsNullOrEmpty(name))
                return null;

            PluginJavaData data;
            if (!sPluginJavaData.TryGetValue(name, out data))
            {
                data = new PluginJavaData();
                data.jclassName = name;
                data.jObj = new AndroidJavaObject(name, sUnityActivity);
                sPluginJavaData[name] = data;
            }
            return data;
        }
    }
}
