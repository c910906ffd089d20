// Stand-in for the Unity engine: the device (language from LANG, storage folder beside the
// program, reachability), resources read from Resources/<path>.json beside the program, time,
// random numbers and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Only these members exist, in this order; Unity's SystemLanguage has more (such as Arabic),
    /// so a value's number differs from Unity's.
    /// </summary>
    public enum SystemLanguage
    {
        Chinese, ChineseSimplified, ChineseTraditional, Danish, Dutch, English, Finnish, French, German, Greek,
        Indonesian, Italian, Japanese, Korean, Norwegian, Polish, Portuguese, Russian, SerboCroatian, Spanish,
        Swedish, Thai, Turkish, Vietnamese, Unknown
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            ["zh_CN"] = SystemLanguage.ChineseSimplified, ["zh_TW"] = SystemLanguage.ChineseTraditional,
            ["zh"] = SystemLanguage.Chinese, ["da"] = SystemLanguage.Danish, ["nl"] = SystemLanguage.Dutch,
            ["en"] = SystemLanguage.English, ["fi"] = SystemLanguage.Finnish, ["fr"] = SystemLanguage.French,
            ["de"] = SystemLanguage.German, ["el"] = SystemLanguage.Greek, ["id"] = SystemLanguage.Indonesian,
            ["it"] = SystemLanguage.Italian, ["ja"] = SystemLanguage.Japanese, ["ko"] = SystemLanguage.Korean,
            ["nb"] = SystemLanguage.Norwegian, ["no"] = SystemLanguage.Norwegian, ["pl"] = SystemLanguage.Polish,
            ["pt"] = SystemLanguage.Portuguese, ["ru"] = SystemLanguage.Russian, ["sr"] = SystemLanguage.SerboCroatian,
            ["hr"] = SystemLanguage.SerboCroatian, ["es"] = SystemLanguage.Spanish, ["sv"] = SystemLanguage.Swedish,
            ["th"] = SystemLanguage.Thai, ["tr"] = SystemLanguage.Turkish, ["vi"] = SystemLanguage.Vietnamese,
        };

        /// <summary>
        /// A settable field that reads as the local-network value unless code assigns it; Unity's
        /// is a read-only property reporting the device's connection.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static SystemLanguage systemLanguage
        {
            get
            {
                // A mobile device tells the two written forms of Chinese apart by region.
                string locale = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('.')[0];
                return languages.TryGetValue(locale, out SystemLanguage language) || languages.TryGetValue(locale.Split('_')[0], out language)
                    ? language : SystemLanguage.Unknown;
            }
        }

        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Plain fields that Engine.Step writes each frame; Unity's Time.deltaTime and
        /// Time.frameCount are read-only properties.
        /// </summary>
        public static float deltaTime;
        public static int frameCount;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is exclusive.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public static int Min(int a, int b) => Math.Min(a, b);
    }
}
