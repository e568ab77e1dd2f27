// Stand-in for the Unity engine (written from the game's calls): PlayerPrefs, a key/value store
// kept in memory for the life of the process (EngineLoop.Reset clears it).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds ints and strings only. Unity's float calls, Save and DeleteAll are absent here, and
    /// the internal Clear empties the store as DeleteAll would.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        // 键不存在或存的不是整数时返回默认值
        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        internal static void Clear()
        {
            values.Clear();
        }
    }
}
