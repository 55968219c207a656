// Stand-in for the Unity engine: PlayerPrefs, kept in memory and in a plain text file named by the
// environment variable PLAYERPREFS_FILE (default game.playerprefs in the working folder). Each line
// is "kind<TAB>key<TAB>value", kind i, f or s; backslashes, control characters and surrogates in
// keys and values are escaped, so any string round-trips.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> _values;

        static PlayerPrefs()
        {
            Reload();
        }

        private static string path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "game.playerprefs"; }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { _values[key] = value; }
        public static void SetFloat(string key, float value) { _values[key] = value; }
        public static void SetString(string key, string value) { _values[key] = value; }

        /// <summary>
        /// A value stored as another kind reads as the default, as in Unity.
        /// </summary>
        private static T Get<T>(string key, T defaultValue)
        {
            object value;
            return _values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in _values)
            {
                string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                string value = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                text.Append(kind).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            File.WriteAllText(path, text.ToString());
        }

        /// <summary>
        /// Drops what is in memory and reads the file again (empty when there is none); used by
        /// the player loop when it boots.
        /// </summary>
        public static void Reload()
        {
            _values = new Dictionary<string, object>();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                string value = Unescape(parts[2]);
                if (parts[0] == "i")
                {
                    _values[Unescape(parts[1])] = int.Parse(value, CultureInfo.InvariantCulture);
                }
                else if (parts[0] == "f")
                {
                    _values[Unescape(parts[1])] = float.Parse(value, CultureInfo.InvariantCulture);
                }
                else
                {
                    _values[Unescape(parts[1])] = value;
                }
            }
        }

        private static string Escape(string s)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\')
                {
                    escaped.Append("\\\\");
                }
                else if (c < ' ' || char.IsSurrogate(c))
                {
                    escaped.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        private static string Unescape(string s)
        {
            StringBuilder unescaped = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\')
                {
                    unescaped.Append(s[i]);
                }
                else if (s[i + 1] == '\\')
                {
                    unescaped.Append('\\');
                    i++;
                }
                else
                {
                    unescaped.Append((char)Convert.ToInt32(s.Substring(i + 2, 4), 16));
                    i += 5;
                }
            }
            return unescaped.ToString();
        }
    }
}
