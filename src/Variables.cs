/*
 * Groups inspector references into serializable classes that other components can embed as fields,
 * and holds static flags that any script can read or set without a reference.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[System.Serializable]
public class Scripts
{
    public HighScoreMenu highScoreScript;
    public PenaltyPauseMenu penaltyPauseMenuScript;
    public CameraZoom cameraZoomScript;
}
[System.Serializable]
public class Items
{
    public GameObject item1AnimHolder;
    public GameObject item2AnimHolder;
    public GameObject item3AnimHolder;
}
[System.Serializable]
public class Combos
{
    public Image comboFull;
    /// <summary>
    /// HideInInspector only hides the field; it stays serialized, so a value saved in the scene
    /// still loads at startup.
    /// </summary>
    [HideInInspector]
    public bool combo2x;
    [HideInInspector]
    public bool combo3x;
    [HideInInspector]
    public bool combo4x;
    [HideInInspector]
    public bool combo5x;
    [HideInInspector]
    public bool combo6x;
    [HideInInspector]
    public bool isCombo;
}
[System.Serializable]
public class Menus
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}
[System.Serializable]
public class Hint
{
    public GameObject hint;
    public Button btnHint;
    [HideInInspector]
    public bool hintOn;
    public float hintInactivityTime;
    public float hintDisableTime;
    /// <summary>
    /// Because both ints are declared together, the HideInInspector attribute applies to both.
    /// </summary>
    [HideInInspector]
    public int lostCoinsState, buyCoinsState;
    public Animator lostCoinsAnimator;
}
[System.Serializable]
public class Bingo
{
    public GameObject bingo;
    [HideInInspector]
    public int bingoStateHash;
}
/// <summary>
/// The flags the scripts share across scenes. testLanguages is set in the inspector and copied to
/// its static in Awake.
/// </summary>
public class Variables : MonoBehaviour
{
    /// <summary>
    /// isCrossPromoVisible turns true when a native ad loads, and it steers the logo's eye
    /// animations.
    /// </summary>
    public static bool startGame, pauseOn, isInternetOn, isCrossPromoVisible;
    public static bool isZoomedIn, isZooming, isMovingZoomedImage;
    public static bool testLanguagesStatic;
    public bool testLanguages;

    /// <summary>
    /// Scripts that read testLanguagesStatic before this Awake runs see false, the static default.
    /// </summary>
    void Awake()
    {
        testLanguagesStatic = testLanguages;
    }
}
