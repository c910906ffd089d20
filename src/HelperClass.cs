/*
 * Rewrites every Text, inactive ones included, through ThaiFontAdjuster.Adjust when the chosen
 * language is "_th".
 */
using UnityEngine;
using UnityEngine.UI;

public static class HelperClass
{
    public static void AdjustThaiLanguageForAllTextComponents()
    {
        if (LanguageManager.choosenLanguage != "_th") return;
        foreach (Text text in Object.FindObjectsOfType<Text>(true))
            text.text = ThaiFontAdjuster.Adjust(text.text);
    }
}
