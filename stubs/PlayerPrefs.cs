// Stand-in for the Unity engine's PlayerPrefs: values kept in memory, written by Save to a file in
// Application.persistentDataPath and read back from it on first use in the next run.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Store Data => store ??= File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();

        public static int GetInt(string key, int defaultValue = 0) => Data.Ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => Data.Ints[key] = value;

        public static string GetString(string key, string defaultValue = "") => Data.Strings.TryGetValue(key, out string value) ? value : defaultValue;

        public static void SetString(string key, string value) => Data.Strings[key] = value;

        public static bool HasKey(string key) => Data.Ints.ContainsKey(key) || Data.Strings.ContainsKey(key);

        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Data));

        public static void DeleteAll() => store = new Store();

        internal static void Forget() => store = null;
    }
}
