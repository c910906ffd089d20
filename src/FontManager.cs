using UnityEngine;
using UnityEngine.UI;

public class FontManager : MonoBehaviour
{
    public static FontManager Instance;
    public Font thaiFont;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Inactive menus are included, so their texts have the font before they are shown.
    /// </summary>
    public void ChangeFontForThai()
    {
        if (LanguageManager.choosenLanguage != "_th") return;
        foreach (Text text in FindObjectsOfType<Text>(true))
            text.font = thaiFont;
    }
}
