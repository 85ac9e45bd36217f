// Stand-in for Unity's PlayerPrefs: saved settings, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values stay only in this dictionary, unlike Unity, which saves them to disk between
        /// runs.
        /// </summary>
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object value) ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }
    }
}
