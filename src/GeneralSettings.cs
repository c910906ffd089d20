using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Progress and settings shared by all scenes. What the scripts save under a PlayerPrefs key starts
/// from that key, so a new run goes on from the saved progress.
/// </summary>
public static class GeneralSettings
{
    // The word in the keys that SetWinParameters writes for each level index. A time-attack slot's
    // word ends in "TA": only its points are saved, and its game number stays 1. Index 9 of the
    // first world has no keys.
    static readonly string[] levelKeyNames = { "One", "Two", "TwoTA", "Three", "ThreeTA", "Four", "FourTA", "Five", "FiveTA", null };
    static readonly string[] world2LevelKeyNames = { "Six", "SixTA", "Seven", "SevenTA", "Eight", "EightTA", "Nine", "NineTA", "Ten", "TenTA" };

    public static int currentWorld;
    public static int currentLevel = PlayerPrefs.GetInt("level");
    public static int world2CurrentLevel = PlayerPrefs.GetInt("world2Level");
    public static int coins = PlayerPrefs.GetInt("coins", 100);
    public static int coinsForHint = 50;
    public static int coinsAddedOnEndOfLevel = 50;
    public static int pointsSum, world2PointsSum;
    public static int[] gameNumberInLevel = Load(levelKeyNames, "level{0}GameNumber", 1, false);
    public static int[] world2GameNumberInLevel = Load(world2LevelKeyNames, "level{0}GameNumber", 1, false);
    public static int[] points = Load(levelKeyNames, "pointsInLevel{0}", 0, true);
    public static int[] world2Points = Load(world2LevelKeyNames, "pointsInLevel{0}", 0, true);
    public static int[] starsWonInLevel = new int[10];
    public static int[] world2StarsWonInLevel = new int[10];
    public static List<string> keysToRepeat = new List<string>();
    public static List<string> keysToNotRepeat = new List<string>();
    public static List<string> keysToRepeatWorldTwo = new List<string>();
    public static List<string> keysToNotRepeatWorldTwo = new List<string>();
    public static string nativeAdPlacementID = string.Empty;

    static int[] Load(string[] keyNames, string keyFormat, int defaultValue, bool savedForTimeAttack)
    {
        int[] values = new int[keyNames.Length];
        for (int i = 0; i < keyNames.Length; i++)
            values[i] = keyNames[i] == null || (!savedForTimeAttack && keyNames[i].EndsWith("TA")) ? defaultValue
                : PlayerPrefs.GetInt(string.Format(keyFormat, keyNames[i]), defaultValue);
        return values;
    }
}
