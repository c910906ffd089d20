/*
 * Runs one round of a hidden-object search in a scene named "Level N". Start picks the level slots
 * and PlayerPrefs key names for the scene, gives each hidden object its translated word, and then
 * starts StartGame after gameController.startGameTime. In normal play StartGame builds a shuffled
 * name-to-word dictionary and trims it to the round's quota, carrying two keys over from the
 * previous round and leaving out earlier ones through static lists in GeneralSettings; it then
 * writes the first three words into the on-screen list. Once Variables.startGame is set, Update
 * checks for a win every frame and passes a finished single touch to FindHiddenObjects, which
 * scores the object under it. When the quota is reached, SetWinParameters saves progress, points
 * and coins, and CallFinishLevelHolder brings up the high-score menu; world 0 and world 1 run the
 * same logic on separate GeneralSettings fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelXGameXBaseClass : MonoBehaviour
{


    /// <summary>
    /// Supplies the hidden objects, the dictionary this class fills, the on-screen labels, scoring,
    /// combos and menus; nearly every method here works through it, so it must be assigned before
    /// Start runs.
    /// </summary>
    public GameControllerBaseClass gameController;
    /// <summary>
    /// Receives FinishHolderInHighScoreMenu once the high-score menu is shown at the end of a
    /// round.
    /// </summary>
    public HighScoreMenu highScoreScript;

    /// <summary>
    /// World 0 keys of hiddenObjectsDictionary for this round; its first three entries fill the
    /// on-screen labels and its first two become the next round's repeats.
    /// </summary>
    protected List<string> keys;
    /// <summary>
    /// World 1 counterpart of keys, filled instead of keys when GeneralSettings.currentWorld is not
    /// 0.
    /// </summary>
    protected List<string> keysWorldTwo;
    /// <summary>
    /// Name and translated word of the most recently found object, handed to
    /// gameController.ChangeObjectInList.
    /// </summary>
    protected string key;
    protected string value;
    /// <summary>
    /// Transform returned by the last raycast; its name decides between a wrong answer, an ignored
    /// button or a hit.
    /// </summary>
    protected Transform result;
    /// <summary>
    /// Score added for each found object; Start sets it to 10000 every time it runs.
    /// </summary>
    protected int pointsPerObject;
    /// <summary>
    /// Point the bingo effect was last moved to, looked up again on each hit in SetBingo.
    /// </summary>
    protected Transform pivot;

    /// <summary>
    /// Slot of this scene's main level. Its integer value is compared with
    /// GeneralSettings.currentLevel or world2CurrentLevel to tell whether this round is the main
    /// game, and it is also the index into the per-level arrays, so the enum's underlying numbers
    /// matter, not its names.
    /// </summary>
    protected Enums.WorldLevels level;
    /// <summary>
    /// Slot used when the scene is not the current main level; scene 1 is the only case that sets
    /// NULL, and outside language-test mode NULL keeps Win from ending the round in that mode.
    /// </summary>
    protected Enums.WorldLevels levelTA;
    /// <summary>
    /// PlayerPrefs key names chosen in Start; after a main-level win SetWinParameters saves the
    /// game number and points under levelGameNumber and pointsInLevel, and after any other win it
    /// saves points under pointsInLevelTA.
    /// </summary>
    protected string levelGameNumber;
    protected string pointsInLevel;
    /// <summary>
    /// Starts empty, unlike the other key names, which stay null when Start's switches match no
    /// case.
    /// </summary>
    protected string pointsInLevelTA = string.Empty;

    /// <summary>
    /// Zero-based scene number, so "Level 3" gives 2; it indexes LanguageManager.SceneWords, and
    /// the switch below adds the 1 back.
    /// </summary>
    int currentLevel;


    // Use this for initialization
    protected virtual void Start()
    {
        // The active scene name must be "Level " followed by an integer; any other name makes
        // int.Parse throw a FormatException, and the rest of Start, including the game start,
        // never runs.
        currentLevel = int.Parse(SceneManager.GetActiveScene().name.Replace("Level ", string.Empty)) - 1;

        key = value = string.Empty;

        pointsPerObject = 10000;

        // Maps the one-based scene number to the main and alternate slots; a number outside 1 to
        // 10 matches no case and leaves both slots at their default value.
        switch (currentLevel + 1)
        {
            case 1:
                level = Enums.WorldLevels.LEVEL_1;
                levelTA = Enums.WorldLevels.NULL;
                break;
            case 2:
                level = Enums.WorldLevels.LEVEL_2;
                levelTA = Enums.WorldLevels.LEVEL_2_TA;
                break;
            case 3:
                level = Enums.WorldLevels.LEVEL_3;
                levelTA = Enums.WorldLevels.LEVEL_3_TA;
                break;
            case 4:
                level = Enums.WorldLevels.LEVEL_4;
                levelTA = Enums.WorldLevels.LEVEL_4_TA;
                break;
            case 5:
                level = Enums.WorldLevels.LEVEL_5;
                levelTA = Enums.WorldLevels.LEVEL_5_TA;
                break;
            case 6:
                level = Enums.WorldLevels.LEVEL_1;
                levelTA = Enums.WorldLevels.LEVEL_2;
                break;
            case 7:
                level = Enums.WorldLevels.LEVEL_2_TA;
                levelTA = Enums.WorldLevels.LEVEL_3;
                break;
            case 8:
                level = Enums.WorldLevels.LEVEL_3_TA;
                levelTA = Enums.WorldLevels.LEVEL_4;
                break;
            case 9:
                level = Enums.WorldLevels.LEVEL_4_TA;
                levelTA = Enums.WorldLevels.LEVEL_5;
                break;
            case 10:
                level = Enums.WorldLevels.LEVEL_5_TA;
                levelTA = Enums.WorldLevels.LEVEL_10_TA;
                break;

        }

        // Key names come from the stored level index, not from the scene, and neighbouring indices
        // share one name: currentLevel 3 or 4 both give "levelThreeGameNumber",
        // "pointsInLevelThree" and "pointsInLevelThreeTA". An index with no case leaves the fields
        // unchanged.
        if (GeneralSettings.currentWorld == 0)
        {
            switch (GeneralSettings.currentLevel)
            {
                case 0:
                    levelGameNumber = "levelOneGameNumber";
                    pointsInLevel = "pointsInLevelOne";
                    pointsInLevelTA = string.Empty;
                    break;
                case 1:
                case 2:
                    levelGameNumber = "levelTwoGameNumber";
                    pointsInLevel = "pointsInLevelTwo";
                    pointsInLevelTA = "pointsInLevelTwoTA";
                    break;
                case 3:
                case 4:
                    levelGameNumber = "levelThreeGameNumber";
                    pointsInLevel = "pointsInLevelThree";
                    pointsInLevelTA = "pointsInLevelThreeTA";
                    break;
                case 5:
                case 6:
                    levelGameNumber = "levelFourGameNumber";
                    pointsInLevel = "pointsInLevelFour";
                    pointsInLevelTA = "pointsInLevelFourTA";
                    break;
                case 7:
                case 8:
                    levelGameNumber = "levelFiveGameNumber";
                    pointsInLevel = "pointsInLevelFive";
                    pointsInLevelTA = "pointsInLevelFiveTA";
                    break;
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // World 1 pairs indices starting at 0: world2CurrentLevel 0 or 1 gives the "Six" keys,
            // and so on up to 8 or 9 for the "Ten" keys.
            switch (GeneralSettings.world2CurrentLevel)
            {
                case 0:
                case 1:
                    levelGameNumber = "levelSixGameNumber";
                    pointsInLevel = "pointsInLevelSix";
                    pointsInLevelTA = "pointsInLevelSixTA";
                    break;
                case 2:
                case 3:
                    levelGameNumber = "levelSevenGameNumber";
                    pointsInLevel = "pointsInLevelSeven";
                    pointsInLevelTA = "pointsInLevelSevenTA";
                    break;
                case 4:
                case 5:
                    levelGameNumber = "levelEightGameNumber";
                    pointsInLevel = "pointsInLevelEight";
                    pointsInLevelTA = "pointsInLevelEightTA";
                    break;
                case 6:
                case 7:
                    levelGameNumber = "levelNineGameNumber";
                    pointsInLevel = "pointsInLevelNine";
                    pointsInLevelTA = "pointsInLevelNineTA";
                    break;
                case 8:
                case 9:
                    levelGameNumber = "levelTenGameNumber";
                    pointsInLevel = "pointsInLevelTen";
                    pointsInLevelTA = "pointsInLevelTenTA";
                    break;
            }
        }

        // Must run before StartGame, which reads translatedWord when it builds the dictionary.
        SetHiddenObjectsTranslatedWords();

        // Update does nothing until this coroutine sets Variables.startGame, so no object can be
        // found during the startGameTime delay.
        StartCoroutine(StartGame(gameController.startGameTime));
    }


    /// <summary>
    /// Copies words by position: the i-th hidden object gets
    /// LanguageManager.SceneWords[currentLevel][i], so the scene's word list must be in the same
    /// order and at least as long as hiddenObjectsInThisGame, or the index throws.
    /// </summary>
    private void SetHiddenObjectsTranslatedWords()
    {
        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = LanguageManager.SceneWords[currentLevel][i];
        }
    }

    /// <summary>
    /// After a delay, builds and trims this round's word list, then records which keys the next
    /// round repeats and which it excludes.
    /// </summary>
    IEnumerator StartGame(float startGameTime)
    {
        // Nothing after this line yields, so once the delay ends the rest of the method runs in
        // one step, and Update sees the flag only after the dictionary and key lists are ready.
        yield return new WaitForSeconds(startGameTime);
        Variables.startGame = true;

        // Replaces any earlier dictionary; keys are hiddenObjectName and values are the translated
        // words.
        gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);



        for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
        {
            // Thai words pass through ThaiFontAdjuster here and are stored back on the
            // HiddenObject, so FindHiddenObjects later passes on the adjusted form.
            if (PlayerPrefs.GetString("choosenLanguage") == "_th")
            {
                gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord =
                    ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // Dictionary.Add throws ArgumentException on a duplicate key, so every HiddenObject in
            // the game needs its own hiddenObjectName.
            gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                 gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
        }

        // The shuffle decides which objects are offered this round and in what order, because the
        // trimming below keeps the front of the key list.
        gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

        // Only one of the two key lists is refilled; the other keeps what it held, which is null
        // on a first run.
        if (GeneralSettings.currentWorld == 0)
        {
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        }
        else
        {
            keysWorldTwo = new List<string>(gameController.hiddenObjectsDictionary.Keys);
        }



        // In world 0 the quota logic runs only when this scene is the current main level and
        // language testing is off; otherwise keys stays the full shuffled list and the whole
        // dictionary is in play.
        if (GeneralSettings.currentWorld == 0)
        {
            if (GeneralSettings.currentLevel == (int)level && !Variables.testLanguagesStatic)
            {
                // On game number 1 both history lists are emptied; on later games their keys are
                // taken out of this round's pool, so neither excluded nor repeated keys are drawn
                // again as fresh ones.
                if (GeneralSettings.keysToNotRepeat.Count != 0)
                {
                    if (GeneralSettings.gameNumberInLevel[(int)level] == 1)
                    {
                        for (int i = GeneralSettings.keysToNotRepeat.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToNotRepeat.RemoveAt(i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GeneralSettings.keysToNotRepeat.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToNotRepeat[i]);
                        }
                    }
                }
                if (GeneralSettings.keysToRepeat.Count != 0)
                {
                    if (GeneralSettings.gameNumberInLevel[(int)level] == 1)
                    {
                        for (int i = GeneralSettings.keysToRepeat.Count - 1; i >= 0; i--)
                        {
                            GeneralSettings.keysToRepeat.RemoveAt(i);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++)
                        {
                            keys.Remove(GeneralSettings.keysToRepeat[i]);
                        }
                    }
                }

                // Trims the fresh keys so that, once the repeats are appended below, the round
                // holds 4, 6, 8, 10, 12 and 12 keys for game numbers 1 to 6, the counts Win waits
                // for. For example, game 3 with two repeats keeps 6 fresh keys plus the 2 repeats,
                // 8 in all; with no repeats it keeps 8 fresh keys.
                if (GeneralSettings.gameNumberInLevel[(int)level] == 1)
                {
                    for (int i = keys.Count - 1; i >= 4; i--)
                    {
                        keys.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 2)
                {
                    // Only repeat counts of exactly 2 or 0 are handled, and any other count skips
                    // trimming; if fewer keys remain than the limit, the loop removes nothing.
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 4; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 3)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 6; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 4)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 8; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 5)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        // Game numbers 5 and 6 also start a fresh exclusion history, so keys
                        // excluded in earlier games can be drawn again later.
                        GeneralSettings.keysToNotRepeat = new List<string>();
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        GeneralSettings.keysToNotRepeat = new List<string>();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 6)
                {
                    if (GeneralSettings.keysToRepeat.Count == 2)
                    {
                        for (int i = keys.Count - 1; i >= 10; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        GeneralSettings.keysToNotRepeat = new List<string>();
                    }
                    else if (GeneralSettings.keysToRepeat.Count == 0)
                    {
                        for (int i = keys.Count - 1; i >= 12; i--)
                        {
                            keys.RemoveAt(i);
                        }

                        GeneralSettings.keysToNotRepeat = new List<string>();
                    }
                }

                // Repeats are appended after trimming, so they are never cut; a repeat with no
                // entry in the dictionary simply drops out when keys is rebuilt below.
                for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++)
                {
                    keys.Add(GeneralSettings.keysToRepeat[i]);
                }

                // Except works on sets, so every dictionary entry whose key was not kept is
                // removed, and the dictionary alone then defines this round.
                List<string> keysToDelete = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

                for (int i = 0; i < keysToDelete.Count; i++)
                {
                    gameController.hiddenObjectsDictionary.Remove(keysToDelete[i]);
                }

                // Rebuilt from the dictionary so that keys and the dictionary hold the same set;
                // the label lookups and the repeat bookkeeping below read positions from this
                // list.
                keys = gameController.hiddenObjectsDictionary.Keys.ToList();
            }

        }
        else if (GeneralSettings.currentWorld == 1 && GeneralSettings.world2CurrentLevel == (int)level && !Variables.testLanguagesStatic)
        {
            // World 1 repeats the world 0 selection on keysWorldTwo, keysToNotRepeatWorldTwo,
            // keysToRepeatWorldTwo and world2GameNumberInLevel, gated by world2CurrentLevel
            // instead of currentLevel.
            if (GeneralSettings.keysToNotRepeatWorldTwo.Count != 0)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] == 1)
                {
                    for (int i = GeneralSettings.keysToNotRepeatWorldTwo.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToNotRepeatWorldTwo.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToNotRepeatWorldTwo.Count; i++)
                    {
                        keysWorldTwo.Remove(GeneralSettings.keysToNotRepeatWorldTwo[i]);
                    }
                }
            }
            if (GeneralSettings.keysToRepeatWorldTwo.Count != 0)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] == 1)
                {
                    for (int i = GeneralSettings.keysToRepeatWorldTwo.Count - 1; i >= 0; i--)
                    {
                        GeneralSettings.keysToRepeatWorldTwo.RemoveAt(i);
                    }
                }
                else
                {
                    for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++)
                    {
                        keysWorldTwo.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
                    }
                }
            }

            // Same quotas as world 0: 4, 6, 8, 10, 12 and 12 keys once the repeats are added.
            if (GeneralSettings.world2GameNumberInLevel[(int)level] == 1)
            {
                for (int i = keysWorldTwo.Count - 1; i >= 4; i--)
                {
                    keysWorldTwo.RemoveAt(i);
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 2)
            {
                if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 4; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 6; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 3)
            {
                if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 6; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 8; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 4)
            {
                if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 8; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
                else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 5)
            {
                if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 12; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
                }
            }
            else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 6)
            {
                if (GeneralSettings.keysToRepeatWorldTwo.Count == 2)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 10; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
                }
                else if (GeneralSettings.keysToRepeatWorldTwo.Count == 0)
                {
                    for (int i = keysWorldTwo.Count - 1; i >= 12; i--)
                    {
                        keysWorldTwo.RemoveAt(i);
                    }

                    GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
                }
            }

            for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++)
            {
                keysWorldTwo.Add(GeneralSettings.keysToRepeatWorldTwo[i]);
            }

            List<string> keysToDelete = gameController.hiddenObjectsDictionary.Keys.Except(keysWorldTwo).ToList();
            for (int i = 0; i < keysToDelete.Count; i++)
            {
                gameController.hiddenObjectsDictionary.Remove(keysToDelete[i]);
            }
            keysWorldTwo = gameController.hiddenObjectsDictionary.Keys.ToList();
        }


        // At least three keys are needed, or the list index throws; values are looked up by key,
        // so the labels show translated words.
        if (GeneralSettings.currentWorld == 0)
        {

            gameController.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];

        }
        else
        {
            gameController.item1text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[0]];
            gameController.item2text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[1]];
            gameController.item3text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[2]];
        }




        for (int i = 0; i < 3; i++)
        {
            gameController.EnableCollider();
        }


        // Outside language-test mode, the first two shown keys become next round's repeats. The
        // rest are appended to the not-repeat history, so a later game keeps excluding them.
        if (GeneralSettings.currentWorld == 0)
        {
            if (GeneralSettings.currentLevel == (int)level && !Variables.testLanguagesStatic)
            {

                // Replaces the repeat list rather than adding to it, and needs at least two keys.
                // For example, game 2 with 6 keys puts keys[0] and keys[1] here and appends the
                // other 4 to keysToNotRepeat.
                GeneralSettings.keysToRepeat = new List<string> { keys[0], keys[1] };

                for (int i = 0; i < GeneralSettings.keysToRepeat.Count; i++)
                {
                    keys.Remove(GeneralSettings.keysToRepeat[i]);
                }
                for (int i = 0; i < keys.Count; i++)
                {
                    // keysToNotRepeat grows from game to game; game number 1 and the branches for
                    // games 5 and 6 empty it earlier in this method, before these appends.
                    GeneralSettings.keysToNotRepeat.Add(keys[i]);
                }

            }
        }
        else if (GeneralSettings.currentWorld == 1 && GeneralSettings.world2CurrentLevel == (int)level && !Variables.testLanguagesStatic)
        {


            // Same bookkeeping for world 1, which also needs at least two keys in keysWorldTwo.
            GeneralSettings.keysToRepeatWorldTwo = new List<string> { keysWorldTwo[0], keysWorldTwo[1] };


            for (int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++)
            {
                keysWorldTwo.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
            }

            for (int i = 0; i < keysWorldTwo.Count; i++)
            {
                GeneralSettings.keysToNotRepeatWorldTwo.Add(keysWorldTwo[i]);
            }

        }



    }















    // Update is called once per frame
    void Update()
    {
        // SetWinParameters clears this flag first thing, so after a win Update stops calling Win
        // and stops handling touches.
        if (Variables.startGame)
        {
            // Win runs before the touch is handled, so an object found in this frame is counted by
            // Win on the next frame.
            Win();


            // Only a single finger that has just lifted or been cancelled counts as a tap;
            // multi-touch, and touches while zooming or moving the zoomed image, are ignored.
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended || (Input.GetTouch(0).phase == TouchPhase.Canceled))
                {

                    if (!Variables.isMovingZoomedImage && !Variables.isZooming)
                    {
                        FindHiddenObjects();
                    }

                }
            }

            // The combo timer advances every frame while a combo is active.
            if (gameController.combos.isCombo)
            {
                gameController.ComboByTime();
            }

        }
    }












    /// <summary>
    /// In the main level, compares the found count with the quota for the current game number (4,
    /// 6, 8, 10, 12 and 12 for games 1 to 6), matching the keys StartGame kept. In the other mode
    /// the round ends when the timer reaches 0 or every hidden object in the scene is found.
    /// </summary>
    void Win()
    {
        if (GeneralSettings.currentWorld == 0)
        {
            if (GeneralSettings.currentLevel == (int)level && !Variables.testLanguagesStatic)
            {
                // A game number outside 1 to 6 matches no branch, so the round is never ended
                // here.
                if (GeneralSettings.gameNumberInLevel[(int)level] == 1)
                {
                    if (gameController.numberOfHiddenObjects == 4)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 2)
                {
                    if (gameController.numberOfHiddenObjects == 6)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 3)
                {
                    if (gameController.numberOfHiddenObjects == 8)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 4)
                {
                    if (gameController.numberOfHiddenObjects == 10)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 5)
                {
                    if (gameController.numberOfHiddenObjects == 12)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.gameNumberInLevel[(int)level] == 6)
                {
                    if (gameController.numberOfHiddenObjects == 12)
                    {
                        SetWinParameters();
                    }
                }
            }
            else if (levelTA != Enums.WorldLevels.NULL || Variables.testLanguagesStatic)
            {
                // The test flag is checked first, so in test mode the levelTA index is not read.
                // Outside test mode this mode ends only while the alternate slot's game number is
                // 1, and the full-count check compares with every object in the scene, not with a
                // quota.
                if (Variables.testLanguagesStatic || GeneralSettings.gameNumberInLevel[(int)levelTA] == 1)
                {
                    if (gameController.TimeInt == 0 || gameController.numberOfHiddenObjects == gameController.hiddenObjectsInThisGame.Length)
                    {
                        SetWinParameters();
                    }

                }

            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // World 1 uses the same quotas with world2CurrentLevel and world2GameNumberInLevel.
            if (GeneralSettings.world2CurrentLevel == (int)level && !Variables.testLanguagesStatic)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] == 1)
                {
                    if (gameController.numberOfHiddenObjects == 4)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 2)
                {
                    if (gameController.numberOfHiddenObjects == 6)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 3)
                {
                    if (gameController.numberOfHiddenObjects == 8)
                    {
                        SetWinParameters();
                    }

                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 4)
                {
                    if (gameController.numberOfHiddenObjects == 10)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 5)
                {
                    if (gameController.numberOfHiddenObjects == 12)
                    {
                        SetWinParameters();
                    }
                }
                else if (GeneralSettings.world2GameNumberInLevel[(int)level] == 6)
                {
                    if (gameController.numberOfHiddenObjects == 12)
                    {
                        SetWinParameters();
                    }
                }
            }
            else if (levelTA != Enums.WorldLevels.NULL || Variables.testLanguagesStatic)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)levelTA] == 1 || Variables.testLanguagesStatic)
                {
                    if (gameController.TimeInt == 0 || gameController.numberOfHiddenObjects == gameController.hiddenObjectsInThisGame.Length)
                    {
                        SetWinParameters();
                    }

                }
            }
        }
    }




    /// <summary>
    /// Records a finished round, then hands off to CallFinishLevelHolder.
    /// </summary>
    private void SetWinParameters()
    {
        // Cleared first so Update stops calling Win; otherwise the quota check would stay true and
        // add points every frame.
        Variables.startGame = false;

        if (GeneralSettings.currentWorld == 0)
        {
            if (GeneralSettings.currentLevel == (int)level)
            {
                // The game number is capped at 6: 5 becomes 6 and 6 stays 6, so later rounds keep
                // using the game 6 quota.
                if (GeneralSettings.gameNumberInLevel[(int)level] < 6)
                {
                    GeneralSettings.gameNumberInLevel[(int)level]++;
                }

                // This round's gameController.pointsSum is added to the stored total for the
                // level.
                GeneralSettings.points[(int)level] += gameController.pointsSum;

                PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.gameNumberInLevel[(int)level]);
                PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.points[(int)level]);


            }
            else
            {
                // Outside the main level, only points change: they are added to the levelTA slot
                // and saved under pointsInLevelTA, and the game number is left as it is.
                GeneralSettings.points[(int)levelTA] += gameController.pointsSum;

                GeneralSettings.gameNumberInLevel[(int)levelTA] = GeneralSettings.gameNumberInLevel[(int)levelTA];

                PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.points[(int)levelTA]);
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // World 1 follows the same steps on world2GameNumberInLevel and world2Points.
            if (GeneralSettings.world2CurrentLevel == (int)level)
            {
                if (GeneralSettings.world2GameNumberInLevel[(int)level] < 6)
                {
                    GeneralSettings.world2GameNumberInLevel[(int)level]++;
                }

                GeneralSettings.world2Points[(int)level] += gameController.pointsSum;

                PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.world2GameNumberInLevel[(int)level]);
                PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.world2Points[(int)level]);


            }
            else
            {
                GeneralSettings.world2Points[(int)levelTA] += gameController.pointsSum;

                GeneralSettings.world2GameNumberInLevel[(int)levelTA] = GeneralSettings.world2GameNumberInLevel[(int)levelTA];

                PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.world2Points[(int)levelTA]);
            }
        }


        // Every win, in either mode, adds the same coinsAddedOnEndOfLevel; Save writes all
        // PlayerPrefs changes to storage right away.
        GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

        PlayerPrefs.SetInt("coins", GeneralSettings.coins);

        PlayerPrefs.Save();


        StartCoroutine(CallFinishLevelHolder());
    }

    /// <summary>
    /// Stops the level music, waits 1.1 seconds, swaps the gameplay menu for the high-score menu,
    /// then polls until that menu's animation finishes before hiding this object.
    /// </summary>
    IEnumerator CallFinishLevelHolder()
    {
        // Music is stopped only when it is switched on and gameController has an AudioSource.
        if (SoundManager.Instance.musicOnOff == 1 && gameController.GetComponent<AudioSource>() != null)
        {
            gameController.GetComponent<AudioSource>().Stop();
        }

        yield return new WaitForSeconds(1.1f);

        // Hides the object two levels above this one in the hierarchy, which contains this
        // component's own object.
        transform.parent.parent.gameObject.SetActive(false);
        gameController.menus.gamePlayMenu.SetActive(false);
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        highScoreScript.FinishHolderInHighScoreMenu();

        // wait until animation is finished...
        do
        {
            // Checks once per frame until layer 0 of the high-score menu's Animator reaches
            // normalizedTime 1, the end of one pass through its current state.
            yield return null;
        } while (gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);


        gameObject.SetActive(false);
    }











    // Find The Hidden Object
    void FindHiddenObjects()
    {
        // A hit is resolved by the name of the object the raycast returns, so renaming scene
        // objects changes what a tap does.
        result = gameController.RaycastFunct2D(Input.mousePosition);

        //incorrect answers in the background
        if (result.name.Equals("Background"))
        {
            // A tap on the background counts as a wrong answer.
            gameController.WrongAnswer();
        }
        //ignore these
        else if (result.name.Equals("Buttons") ||
            result.name.Equals("BuyCoins") ||
            result.name.Equals("ButtonHint"))
        {
            return;
        }
        else
        {
            // Matching uses the GameObject name; a name that matches no hidden object does
            // nothing, and the key passed on below is the component's hiddenObjectName.
            for (int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++)
            {
                if (gameController.hiddenObjectsInThisGame[i].name.Equals(result.name))
                {
                    // plays the correct animation of the hidden object
                    gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();

                    SetBingo(result.name, gameController.hiddenObjectsInThisGame[i]);

                    gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;

                    // This is the count Win compares with the round's quota.
                    gameController.numberOfHiddenObjects++;

                    gameController.AddScore(pointsPerObject);

                    key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
                    value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;

                    gameController.ChangeObjectInList(key, value);

                    gameController.FillCombo();
                    // Plays the object's own AudioSource if it or a child has one, otherwise the
                    // shared correct-answer sound, and only while sound is on.
                    if (SoundManager.Instance.soundOnOff == 1)
                    {
                        if (result.gameObject.GetComponentInChildren<AudioSource>() == null)
                        {
                            SoundManager.Instance.SoundCorrectPlay();
                        }
                        else
                        {
                            result.gameObject.GetComponentInChildren<AudioSource>().Play();
                        }
                    }
                    // A correct find also resets the wrong-answer tally and turns off the hint.
                    gameController.ResetWrongAnswers();
                    gameController.DisableHint();

                }
            }
        }
    }







    /// <summary>
    /// Moves the bingo effect to the found object and labels it with the active combo multiplier.
    /// </summary>
    void SetBingo(string result, GameObject hiddenObject)
    {
        // Uses the "AnimationHolder/Pivot" child when it exists, otherwise the object's own
        // position.
        pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
        gameController.bingos.bingo.transform.position =
            (pivot != null) ? pivot.position : hiddenObject.transform.position;

        // Layer -1 with time 0 restarts the bingo state from its beginning even if it is already
        // playing.
        gameController.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        // Flags are checked from 2x upward and the first true one wins; with none set the label
        // reads "X1".
        if (gameController.combos.combo2x)
        {
            gameController.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x)
        {
            gameController.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x)
        {
            gameController.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x)
        {
            gameController.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x)
        {
            gameController.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameController.bingoMultiplierText.text = "X1";
        }
    }
}
