using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Randomness
{
    /// <summary>
    /// The new dictionary is filled in shuffled order, which is the order it enumerates in.
    /// </summary>
    public static Dictionary<string, string> ShuffleStringsDictionary(Dictionary<string, string> dictionary)
    {
        List<KeyValuePair<string, string>> entries = dictionary.ToList();
        for (int i = entries.Count - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            (entries[i], entries[j]) = (entries[j], entries[i]);
        }
        return entries.ToDictionary(e => e.Key, e => e.Value);
    }
}
