// Stands in for the Unity engine's PlayerPrefs: keys kept in a plain text file, one "key<TAB>value" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;

        static string path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

        static Dictionary<string, string> Prefs {
            get {
                if (prefs == null) {
                    prefs = new Dictionary<string, string>();
                    if (File.Exists(path)) {
                        foreach (string line in File.ReadAllLines(path)) {
                            string[] pair = line.Split('\t');
                            prefs[pair[0]] = pair[1];
                        }
                    }
                }
                return prefs;
            }
        }

        static void Write() {
            File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + p.Value));
        }

        public static bool HasKey(string key) {
            return Prefs.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0) {
            return HasKey(key) ? int.Parse(Prefs[key]) : defaultValue;
        }

        public static string GetString(string key) {
            return HasKey(key) ? Prefs[key] : string.Empty;
        }

        public static void SetInt(string key, int value) {
            SetString(key, value.ToString());
        }

        /// <summary>
        /// Every set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        public static void SetString(string key, string value) {
            Prefs[key] = value;
            Write();
        }

        public static void DeleteAll() {
            Prefs.Clear();
            Write();
        }
    }
}
