// Stand-in for the Unity engine (written from the game's calls): Debug, writing to the console and
// handing every message to logMessageReceived, where a test can collect them.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Log,
        Warning,
        Error
    }

    public static class Debug
    {
        public static event Action<LogType, string> logMessageReceived;

        public static void Log(object message)
        {
            Write(LogType.Log, message);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message);
        }

        static void Write(LogType type, object message)
        {
            string text = message != null ? message.ToString() : "Null";
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Action<LogType, string> hook = logMessageReceived;
            if (hook != null)
            {
                hook(type, text);
            }
        }
    }
}
