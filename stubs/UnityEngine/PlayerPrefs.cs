// Stand-in for UnityEngine.PlayerPrefs: saved values, kept in a plain key=value file when the host
// names one, so that a second start sees what the first saved; in memory otherwise.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static string file;

        /// <summary>Host API: reads the file (if it exists) and saves every later change to it; null keeps values in memory.</summary>
        public static void UseFile(string path)
        {
            values.Clear();
            file = path;
            if (path != null && File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        values[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            string text;
            return values.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue)
        {
            float value;
            string text;
            return values.TryGetValue(key, out text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        private static void Set(string key, string value)
        {
            values[key] = value;
            if (file != null)
            {
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> pair in values)
                {
                    lines.Add(pair.Key + "=" + pair.Value);
                }
                File.WriteAllLines(file, lines);
            }
        }
    }
}
