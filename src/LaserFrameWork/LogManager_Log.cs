/*
 * Formats messages with string.Format and sends them to the Unity console, gated per category by
 * the static flags declared in the other part of this partial class. The common, test and both
 * network categories go to Debug.Log through the private Log helper. Warnings and errors call
 * Debug.LogWarning and Debug.LogError directly.
 */
using UnityEngine;
namespace LaserFrameWork
{
    public static partial class LogManager
    {
        
        #region base
        private static void Log(string s, params object[] p)
        {
            // The message is a composite format string, so a literal brace must be doubled; for
            // example Log("a{0}", 5) prints "a5".
            Debug.Log(string.Format(s, p));
        }
        #endregion

        #region logType
        /// <summary>
        /// 公共日志级别
        /// </summary>
        public static void Log_Common(string s, params object[] p)
        {
            // When the flag is false nothing is formatted, so a malformed format string throws
            // only when its category is on.
            if (LOG_COMMON)
            {
                Log(s,p);
            }
        }
        /// <summary>
        /// 警告日志级别
        /// </summary>
        public static void Log_Warning(string s, params object[] p)
        {
            if (LOG_WARNING)
            {
                Debug.LogWarning(string.Format(s, p));
            }
        }
        /// <summary>
        /// 错误日志级别
        /// </summary>
        public static void Log_Error(string s, params object[] p)
        {
            if (LOG_ERROR)
            {
                Debug.LogError(string.Format(s, p));
            }
        }

        /// <summary>
        /// 测试日志级别
        /// </summary>
        public static void Log_Test(string s, params object[] p)
        {
            if (LOG_TEST)
            {
                Log(s, p);
            }
        }

        #endregion

        #region Net
        /// <summary>
        /// 网络基础日志
        /// </summary>
        public static void Log_NetBase(string s, params object[] p)
        {
            if (LOG_NET_BASE)
            {
                Log(s, p);
            }
        }
        /// <summary>
        /// 网络消息日志
        /// </summary>
        public static void Log_NetMessage(string s, params object[] p)
        {
            if (LOG_NET_MESSAGE)
            {
                Log(s, p);
            }
        }
        #endregion
    }
}
