using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's start and commands as a player would, and reads what the round shows.
/// </summary>
static class Round
{
    public static StringWriter Log;
    static Player player;

    public static GameControllerBaseClass Controller => UnityEngine.Object.FindObjectsOfType<GameControllerBaseClass>()[0];

    public static GameObject[] Clickable => Controller.hiddenObjectsInThisGame.Where(h => h.GetComponent<Collider2D>().enabled).ToArray();

    /// <summary>
    /// The objects of this round, at its start: the three clickable ones and those still queued.
    /// </summary>
    public static int Size => Controller.hiddenObjectsDictionary.Count + Clickable.Length;

    public static string[] Words => new[] { Controller.item1text.text, Controller.item2text.text, Controller.item3text.text };

    /// <summary>
    /// A first run of the program, with nothing saved but the chosen language (none when null).
    /// </summary>
    public static void NewRun(string language = "_en")
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        if (language != null)
            PlayerPrefs.SetString("choosenLanguage", language);
        ResetStatics();
    }

    /// <summary>
    /// The program started again: what was saved is read back from its file.
    /// </summary>
    public static void Restart()
    {
        Engine.Reset();
        ResetStatics();
    }

    static void ResetStatics()
    {
        // The runtime runs a type initializer once; calling its code again is what a new process does.
        foreach (Type type in new[] { typeof(GeneralSettings), typeof(LanguageManager) })
            unsafe { ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
        foreach (FieldInfo flag in typeof(Variables).GetFields(BindingFlags.Public | BindingFlags.Static))
            flag.SetValue(null, false);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Console.SetOut(Log = new StringWriter());
    }

    public static void Start(params string[] args) => player = Player.Start(args);

    public static void Play(params string[] args)
    {
        NewRun();
        Start(args);
        Run("wait 1.3");
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
            player.Run(command);
    }

    public static void FindNext(int count = 1)
    {
        for (int i = 0; i < count; i++)
            Run("tap " + Clickable[0].name);
    }

    public static string[] LanguageFile(string language)
    {
        string path = Path.Combine(AppContext.BaseDirectory, "Resources/JSON/Languages/Language" + language + ".json");
        return JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("xml").EnumerateArray().Select(e => e.GetString()).ToArray();
    }
}
