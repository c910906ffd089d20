/*
 * Runs one level of a find-the-object game: Awake saves the level reached, resets scores, caches
 * UI references, starts music and a next-scene download, and after 1.25 s shows the gameplay menu
 * and starts a count-up or countdown clock chosen by world and level parity. While
 * Variables.startGame is true, Update runs the hint timers and the wrong-answer window, and pauses
 * with a penalty menu after five wrong answers. A found item flows through ChangeObjectInList,
 * SetAndRemoveText and EnableCollider, which reveal the next dictionary entry in the freed slot
 * and enable its collider. AddScore multiplies points by the combo level that FillCombo raises and
 * ComboByTime drains. Pause, coin-purchase and resume paths toggle Variables.startGame and
 * pauseOn, and every resume starts a fresh timer coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameControllerBaseClass : MonoBehaviour
{
    #region PUBLIC FIELDS
    public MenuManager menuManager;    
    public Text timeText;
    public GameObject game;
    /// <summary>
    /// Seconds elapsed for the count-up clock; minutes and seconds are display values that both
    /// timers overwrite and StartGame shows before the first tick.
    /// </summary>
    protected int playTime;
    protected int minutes;
    protected int seconds;
    /// <summary>
    /// Generation counter shared by Playtimer and CountdownTimer: each new timer takes the next
    /// number, and any older timer exits on its next tick when it sees the counter has moved on.
    /// </summary>
    int timerNumber;
    public Scripts scripts;
    public Items items;
    public Combos combos;
    public Menus menus;
    public Hint hints;
    public Bingo bingos;
    [HideInInspector]
    public Text bingoMultiplierText;
    [HideInInspector]
    public Animator bingoAnimator;
    [HideInInspector]
    public Text item1text, item2text, item3text;
    [HideInInspector]
    public int pointsSum;
    [HideInInspector]
    public int numberOfHiddenObjects;
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    [HideInInspector]
    public float startGameTime;
    [HideInInspector]
    public float timerForWrongAnswers;
    protected bool isWrongAnswer;
    [HideInInspector]
    public int numberOfWrongAnswers;
    /// <summary>
    /// Seconds left on the countdown clock: 30 in normal play, 3000 (shown as 50:00) when
    /// Variables.testLanguagesStatic is set.
    /// </summary>
    protected int timeInt = 0;
    public int TimeInt
    {
        get { return timeInt; }
        set { timeInt = value; }
    }
    [SerializeField] 
    private ParticleSystem freezScreen10Seconds, freezScreen5Seconds;
    /// <summary>
    /// An enabled Collider2D marks an object as currently findable; CheckForACtiveHO, HintTheObject
    /// and EnableCollider all read it, so each entry needs a Collider2D, and EnableCollider also
    /// needs a HiddenObject component.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;
    #endregion

    #region PUBLIC METODS
    protected virtual void Awake()
    {
        // Stores the level reached under a per-world PlayerPrefs key before any play starts.
        if (GeneralSettings.currentWorld == 0)
        {
            PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
            PlayerPrefs.Save();
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
            PlayerPrefs.Save();
        }

        startGameTime = 1.25f;

        // Chained assignment sets all four totals to 0.
        GeneralSettings.pointsSum = 
            GeneralSettings.world2PointsSum = 
                pointsSum = numberOfHiddenObjects = 0;
        // Each slot's Text must sit at the first child of the first child of its animation holder,
        // or GetChild throws.
        item1text = items.item1AnimHolder.transform.GetChild(0).GetChild(0).GetComponent<Text>();
        item2text = items.item2AnimHolder.transform.GetChild(0).GetChild(0).GetComponent<Text>();
        item3text = items.item3AnimHolder.transform.GetChild(0).GetChild(0).GetComponent<Text>();
        // The multiplier text is the seventh child of the bingo object's first child, and the
        // Animator is on that same first child.
        bingoMultiplierText = bingos.bingo.transform.GetChild(0).GetChild(6).GetComponent<Text>();
        bingoAnimator = bingos.bingo.transform.GetChild(0).GetComponent<Animator>();
        numberOfWrongAnswers = 0;
        // Full-path hash: Animator state hashes include the layer name, so "Base Layer." must
        // match the controller's layer.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
        if (!Variables.testLanguagesStatic)
            timeInt = 30;
        else 
            timeInt = 3000;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10.0f;
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
        // WaitForAnimation and DisableGameXObject deactivate this object, so it is switched back
        // on here.
        if (!game.activeSelf) game.SetActive(true);

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();

        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
            this.GetComponent<AudioSource>().Play();

        // Requested before the start delay so the next scene can load during play.
        StartDownloadingNextLevel();

        FontManager.Instance.ChangeFontForThai();
        // Gameplay menu and clock wait 1.25 s; Update stays idle until StartGameWrapper sets
        // startGame.
        StartCoroutine(StartGameWrapper(startGameTime));
    }

    private void StartDownloadingNextLevel()
    {
        // The scene must be named "Level N" or int.Parse throws; for example "Level 7" gives 7 and
        // requests scene 8, but only from level 5 upward, with internet on and an object tagged
        // AssetsController present.
        int levelIndex = int.Parse(SceneManager.GetActiveScene().name.Replace("Level ", string.Empty));
        if (levelIndex >= 5 && Variables.isInternetOn && GameObject.FindGameObjectWithTag("AssetsController") != null)
            StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, levelIndex + 1));
    }

    protected IEnumerator StartGameWrapper(float startGameTime)
    {
        yield return new WaitForSeconds(startGameTime);
        HelperClass.AdjustThaiLanguageForAllTextComponents();
        menuManager.ShowMenu(menus.gamePlayMenu);

        // Combo flags and clock counters are reset after startGame is set, so the first tick
        // starts from 00:00.
        Variables.startGame = true;
        combos.comboFull.fillAmount = 0.0f;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        playTime = 0;
        seconds = 0;
        minutes = 0;
        StartGame();
    }

    protected void StartGame()
    {
        // Timer choice: in world 0, level 0 and odd levels count up, and other even levels count
        // down; in the other world, even levels count up and odd ones count down. Test mode always
        // counts down. Example: world 0 level 3 uses Playtimer, and level 4 uses CountdownTimer.
        if (GeneralSettings.currentWorld == 0)
        {
            if ((GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0) && !Variables.testLanguagesStatic)
            {
                StartCoroutine(Playtimer());
            }
            else
            {
                // Shows 00:30 before the first tick, since minutes was just zeroed; in test mode
                // the first tick jumps to 49:59.
                timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
                StartCoroutine(CountdownTimer());
            }
        }
        else if (GeneralSettings.world2CurrentLevel % 2 == 0 && !Variables.testLanguagesStatic)
        {
            StartCoroutine(Playtimer());
        }
        else
        {
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }

        System.GC.Collect();
    }

    private void Update()
    {
        if (Variables.startGame)
        {
            // The idle nudge runs only when currentLevel is 0, whichever world is active.
            if(GeneralSettings.currentLevel == 0)
                HintBtnInactivity();

            DisableHintAfterSeconds();

            if (isWrongAnswer)
            {
                timerForWrongAnswers -= Time.deltaTime;
            }

            // Also runs on frames with no active window, keeping the count at 0 until WrongAnswer
            // reopens the window.
            if (timerForWrongAnswers <= 0.0f)
            {
                timerForWrongAnswers = 0.0f;
                numberOfWrongAnswers = 0;
                isWrongAnswer = false;
            }

            // Checked after the window reset, so only mistakes made less than 2 s apart reach
            // five.
            PauseGameOnFiveWrongAnswers();
        }

        // Read outside the startGame check so Escape can also resume from a pause.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            PauseGameOnEscape();
        }
    }

    void PauseGameOnEscape()
    {
        // Escape pauses a running game or resumes a paused one; during the start delay, when
        // neither flag is set, it does nothing.
        if (Variables.startGame)
            PauseGame();
        else if (Variables.pauseOn)
            ResumeGame();
    }

    /// <summary>
    /// Runs once per second while startGame is true. It exits on the first tick after a pause, so
    /// resuming must start a new coroutine, and on its next tick once a newer timer has started.
    /// Example: playTime 125 shows 02:05.
    /// </summary>
    protected IEnumerator Playtimer()
    {
        int number = ++timerNumber;
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1f);
            if (number != timerNumber) yield break;
            playTime++;
            seconds = playTime % 60;
            // Minutes wrap at 60: playTime 3725 also shows 02:05.
            minutes = (playTime / 60) % 60;
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Counts TimeInt down to 0, showing the freeze effect at 10 and 5 and a clock tick for 5..1.
    /// At 0 it keeps replaying the end sound every second until startGame becomes false. Like
    /// Playtimer, it ends on its next tick once a newer timer has started.
    /// </summary>
    protected IEnumerator CountdownTimer()
    {
        int number = ++timerNumber;
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1f);
            if (number != timerNumber) yield break;

            // Example: with TimeInt 10, the 10-second effect plays, TimeInt drops to 9 and 00:09
            // is shown; at 5 the clock tick and the 5-second effect play, then 00:04 is shown.
            if (TimeInt > 0)
            {
                if (TimeInt <= 5 && TimeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }

                if (TimeInt == 10)
                {
                    if (freezScreen10Seconds != null)
                        freezScreen10Seconds.Play(true);
                }

                if (TimeInt == 5)
                {
                    if (freezScreen5Seconds != null)
                        freezScreen5Seconds.Play(true);
                }

                TimeInt--;
                seconds = TimeInt % 60;
                minutes = (TimeInt / 60) % 60;
                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // At zero this shows 00:00, because minutes was 0 after the last decrement.
                timeText.text = string.Format("{0:00}:{1:00}", minutes, TimeInt);
                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }

    private void HintBtnInactivity()
    {
        // The 10 s idle counter runs only while no hint is showing and a hint is affordable. Once
        // it drops below zero, the button's first-child animation and a sound play once and the
        // counter restarts, so the nudge repeats about every 10 s. In every other case the counter
        // is held at 10.
        if (hints.hintInactivityTime >= 0.0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.btnHint.transform.GetChild(0).GetComponent<Animation>().Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10.0f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10.0f;
        }
    }

    private void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            // A hint stays visible for 1.5 s. After that, every active object tagged "Hint" is
            // hidden, both hint timers are restored and the button is made interactable again.
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0.0f)
            {
                hints.hintOn = !hints.hintOn;
                GameObject[] hintGameObjects = GameObject.FindGameObjectsWithTag("Hint");
                for (int i = 0; i < hintGameObjects.Length; i++)
                {
                    hintGameObjects[i].SetActive(false);
                }
                hints.hintInactivityTime = 10.0f;
                hints.hintDisableTime = 1.5f;
                EnableBtnHint();
            }
        }
    }

    /// <summary>
    /// Waits at least one frame, then until the pause menu's layer-0 state reaches normalizedTime
    /// 1. It then hides the play area, stops this component's coroutines (including any timer), and
    /// clears the combo and hint.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        do
        {
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);
        game.SetActive(false);
        StopAllCoroutines();
        ResetCombo();
        DisableHint();
    }

    public void PauseGame()
    {
        // Pausing happens only while at least one object still has an enabled collider.
        if (CheckForACtiveHO())
        {
            SoundManager.Instance.BackgroundMusicStop();
            SoundManager.Instance.BackgroundMenuMusicPlay();
            SoundManager.Instance.SoundClickPlay();
            if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
                this.GetComponent<AudioSource>().Stop();
            menuManager.ShowMenu(menus.pauseMenu);
            // Clearing startGame stops Update's game logic, and each timer leaves its loop after
            // its next tick.
            Variables.startGame = false;
            Variables.pauseOn = true;
            StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
        }
    }

    private bool CheckForACtiveHO()
    {
        bool areActive = false;
        // Scans every entry without stopping early; an empty array gives false.
        for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
        {
            if (hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled)
            {
                areActive = true;
            }
        }
        return areActive;
    }

    public void ResumeGame()
    {
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();        
        SoundManager.Instance.SoundClickPlay();
        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
            this.GetComponent<AudioSource>().Play();
        // startGame stays false until WaitForPauseMenuToClose sees both pause menus closed, while
        // the play area is shown at once.
        menuManager.ShowMenu(menus.gamePlayMenu);
        StartCoroutine(WaitForPauseMenuToClose());
        if (!game.activeSelf) game.SetActive(true);
    }

    protected IEnumerator WaitForPauseMenuToClose()
    {
        do
        {
            yield return null;
        } while (menus.pauseMenu.activeSelf || menus.penaltyPauseMenu.activeSelf);
        Variables.startGame = true;
        Variables.pauseOn = false;
        // Same timer choice as StartGame. The countdown carries on from the current TimeInt, and
        // the count-up carries on from playTime; the new timer's number makes any leftover timer
        // exit.
        if (GeneralSettings.currentWorld == 0)
        {
            if ((GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0) && !Variables.testLanguagesStatic)
            {
                StartCoroutine(Playtimer());
            }
            else
            {
                StartCoroutine(CountdownTimer());
            }
        }
        else if (GeneralSettings.world2CurrentLevel % 2 == 0 && !Variables.testLanguagesStatic)
        {
            StartCoroutine(Playtimer());
        }
        else
        {
            StartCoroutine(CountdownTimer());
        }
    }

    public void ChangeObjectInList(string key, string value)
    {
        // key is not read. value is compared with the three slots in order, and only the first
        // match is refilled; with no match nothing is revealed.
        if (item1text.text.Equals(value))
        {
            SetAndRemoveText(item1text, items.item1AnimHolder);
        }
        else if (item2text.text.Equals(value))
        {
            SetAndRemoveText(item2text, items.item2AnimHolder);
        }
        else if (item3text.text.Equals(value))
        {
            SetAndRemoveText(item3text, items.item3AnimHolder);
        }
    }

    private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
    {
        // With entries left, the slot shows the next value and plays its refill animation;
        // otherwise the slot is cleared and plays its disappear animation, and EnableCollider then
        // does nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            itemText.text = hiddenObjectsDictionary.First().Value;
            itemAnimationHolder.GetComponent<Animation>().Play("ItemsAnimation");
        }
        else
        {
            itemText.text = string.Empty;
            itemAnimationHolder.GetComponent<Animation>().Play("ItemsDisapearAnimation");
        }

        EnableCollider();
    }

    public virtual void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Enables the collider of the first object whose name matches the next key. The
                // entry is removed even if no object matches, so that item can never be found.
                if (hiddenObjectsDictionary.First().Key.Equals(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName))
                {
                    hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = true;
                    break;
                }
            }
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    public void AddScore(int pointsPerObject)
    {
        // Only one multiplier applies, tested from 2x upward; for example 2 points with combo3x
        // adds 6, and with no combo flag it adds 2.
        if (combos.combo2x)
        {
            pointsSum = pointsSum + (2 * pointsPerObject);
        }
        else if (combos.combo3x)
        {
            pointsSum = pointsSum + (3 * pointsPerObject);
        }
        else if (combos.combo4x)
        {
            pointsSum = pointsSum + (4 * pointsPerObject);
        }
        else if (combos.combo5x)
        {
            pointsSum = pointsSum + (5 * pointsPerObject);
        }
        else if (combos.combo6x)
        {
            pointsSum = pointsSum + (6 * pointsPerObject);
        }
        else
        {
            pointsSum = pointsSum + 1 * pointsPerObject;
        }

        // The running total is copied into the current world's global total.
        if (GeneralSettings.currentWorld == 0)
        {
            GeneralSettings.pointsSum = pointsSum;
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            GeneralSettings.world2PointsSum = pointsSum;
        }
    }

    public void FillCombo()
    {
        // Climbs one step per find: an empty bar starts 2x, and each find while the bar is partly
        // drained moves up one level, capping at 6x. Every step refills the bar. A find while the
        // bar is exactly full changes nothing, and with numberOfHiddenObjects at 0 only isCombo is
        // set.
        combos.isCombo = true;
        if (numberOfHiddenObjects > 0)
        {
            if (combos.comboFull.fillAmount == 0.0f)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = true;

            }
            else if (combos.comboFull.fillAmount < 1.0f && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1.0f && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1.0f && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1.0f && combos.combo5x)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1.0f && combos.combo6x)
            {
                combos.comboFull.fillAmount = 1.0f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }
    }

    public void ComboByTime()
    {
        if (combos.combo2x)
        {
            // Drains one third of the bar per second of Time.deltaTime, so a full bar empties in 3
            // s and all multipliers clear. For example, a second find within 3 s of the first
            // moves 2x to 3x.
            combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0.0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            combos.combo2x = false;
            combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0.0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0.0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0.0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0.0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.isCombo = false;
    }

    public void WrongAnswer()
    {
        isWrongAnswer = true;
        // Each mistake restarts the 2 s window and adds one to the count, which Update turns into
        // a penalty pause at five.
        timerForWrongAnswers = 2.0f;
        if (timerForWrongAnswers >= 0.0f)
        {
            numberOfWrongAnswers++;
        }

        // The marker is placed at the mouse position in world space at z 20. If the pool has no
        // free marker the method returns here, skipping the sound, combo reset and hint reset,
        // though the mistake is already counted.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Vector3 v = ray.origin;
        GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject();
        if (wrongAnswer == null) return;
        wrongAnswer.transform.position = new Vector3(v.x, v.y, 20f);
        wrongAnswer.transform.rotation = this.transform.rotation;
        wrongAnswer.SetActive(true);
        SoundManager.Instance.SoundWrongPlay();
        ResetCombo();
        DisableHint();
    }

    public void ResetWrongAnswers()
    {
        // Does nothing while the count is already 0; otherwise it clears the window and hides
        // every active marker tagged "WrongAnswer".
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0.0f;
            isWrongAnswer = false;
            GameObject[] wrongAnswerGameObjects = GameObject.FindGameObjectsWithTag("WrongAnswer");
            if (wrongAnswerGameObjects != null)
            {
                for (int i = 0; i < wrongAnswerGameObjects.Length; i++)
                {
                    wrongAnswerGameObjects[i].SetActive(false);
                }
            }
        }
    }

    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            // The count is cleared first so the penalty fires once per five mistakes.
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0.0f;
            isWrongAnswer = false;
            PauseGame();
            // PauseGame may have opened the normal pause menu; it is hidden so only the penalty
            // menu shows.
            if (menus.pauseMenu.activeSelf)
                menus.pauseMenu.SetActive(false);
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            // Re-runs the penalty script's Start method each time the penalty menu opens.
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0.0f;
    }

    public void Hint()
    {
        // While a hint is already showing, a press only resets the combo and plays the click.
        if (!hints.hintOn)
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                // In test mode no coins are taken, but the balance is still saved.
                if(!Variables.testLanguagesStatic)
                    GeneralSettings.coins = GeneralSettings.coins - GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
                // When zoomed in, the hint is placed only after the zoom-out finishes, through the
                // callback.
                if (Variables.isZoomedIn)
                {
                    scripts.cameraZoomScript.StartZoomingOut(() =>
                    {
                        HintTheObject();
                    });
                }
                else
                {
                    HintTheObject();
                }
                
                // The coin-loss animation is restarted from its beginning on every paid hint.
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
            }
            else
            {
                BuyCoins();
            }
        }
        // The combo is reset on every press, including when the player cannot afford a hint.
        ResetCombo();

        SoundManager.Instance.SoundClickPlay();
    }

    private void HintTheObject()
    {
        if (hiddenObjectsInThisGame.Length == 0) return;
        // Marks the first findable object. The hint is placed on its "AnimationHolder/Pivot" child
        // when that child exists, else on the object itself.
        for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
        {
            if (hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled)
            {
                GameObject go = HintObjectPooler.instance.GetPooledObject();
                // If the pool has no free hint, hintOn stays false and the button stays usable.
                if (go == null) return;
                hints.hintOn = true;
                Transform pivot = hiddenObjectsInThisGame[i].transform.Find("AnimationHolder/Pivot");
                go.transform.position = pivot != null ? pivot.position : hiddenObjectsInThisGame[i].transform.position;
                go.transform.rotation = hiddenObjectsInThisGame[i].transform.rotation;
                go.SetActive(true);
                // The button is disabled only if the pooled hint is really active in the scene.
                if (go.activeInHierarchy)
                {
                    DisableBtnHint();
                }

                break;
            }
        }
    }

    public void DisableHint()
    {
        // Unconditional reset used after mistakes and pauses: clears hintOn, restores both hint
        // timers and hides active "Hint" objects.
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10.0f;
        GameObject[] hintGameObjects = GameObject.FindGameObjectsWithTag("Hint");
        if (hintGameObjects != null)
        {
            for (int i = 0; i < hintGameObjects.Length; i++)
            {
                hintGameObjects[i].SetActive(false);
            }
            EnableBtnHint();
        }
    }

    private void EnableBtnHint()
    {
        hints.btnHint.interactable = true;
    }

    private void DisableBtnHint()
    {
        hints.btnHint.interactable = false;
    }

    private void BuyCoins()
    {
        // Pauses like PauseGame, but whether or not objects remain, and hides the play area once
        // the menu's open animation ends.
        menuManager.ShowMenu(menus.videoForCoinsMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;
        // Started by name, so the coroutine name must match the method below.
        StartCoroutine("DisableGameXObject");
        ResetCombo();
        DisableHint();
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
            this.GetComponent<AudioSource>().Stop();
    }

    IEnumerator DisableGameXObject()
    {
        do
        {
            yield return null;
        } while (menus.videoForCoinsMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);
        game.SetActive(false);
    }
    public void VideoForCoinsYesWrapper()
    {
        // After the video call the game resumes through the same path as declining.
        BannerAndInterstital.Instance.ShowVideo();
        VideoForCoinsYes();
    }

    void VideoForCoinsYes()
    {
        VideoForCoinsNoWrapper();
    }

    public void VideoForCoinsNoWrapper()
    {
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        if (SoundManager.Instance.musicOnOff == 1 && this.GetComponent<AudioSource>() != null)
            this.GetComponent<AudioSource>().Play();
        SoundManager.Instance.SoundClickPlay();
        // startGame is set at once here, unlike ResumeGame, which waits for the pause menus to
        // close.
        Variables.startGame = true;
        Variables.pauseOn = false;
        if (!game.activeSelf) game.SetActive(true);
        VideoForCoinsNo();
    }

    /// <summary>
    /// Same timer choice as StartGame.
    /// </summary>
    protected void VideoForCoinsNo()
    {
        if (GeneralSettings.currentWorld == 0)
        {
            if ((GeneralSettings.currentLevel == 0 || GeneralSettings.currentLevel % 2 != 0) && !Variables.testLanguagesStatic)
            {
                StartCoroutine(Playtimer());
            }
            else
            {
                StartCoroutine(CountdownTimer());
            }
        }
        else if (GeneralSettings.world2CurrentLevel % 2 == 0 && !Variables.testLanguagesStatic)
        {
            StartCoroutine(Playtimer());
        }
        else
        {
            StartCoroutine(CountdownTimer());
        }
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    public Transform RaycastFunct2D(Vector3 v)
    {
        // v is a screen position. A Raycast with zero direction returns the collider under that
        // point, and the method returns its transform or null when nothing is hit.
        Vector2 rayPointInWorldSpace = Camera.main.ScreenToWorldPoint(v);
        RaycastHit2D hit = Physics2D.Raycast(rayPointInWorldSpace, Vector2.zero);
        if (hit.collider != null)
        {
            return hit.transform;
        }

        return null;
    }
    #endregion
}
