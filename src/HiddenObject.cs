/*
 * Pairs a scene object's name with its translated word.
 */
using UnityEngine;

public class HiddenObject : MonoBehaviour
{
    public string hiddenObjectName;
    [HideInInspector]
    public string translatedWord;
}
