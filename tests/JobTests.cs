/*
 * Drives the whole game through Round: NewRun or Play wipes the engine, saved values and statics,
 * and Start launches with scene, world and level arguments. Run then feeds commands such as wait,
 * tap, send, key, pinch and drag. Each test checks what the player would see through controller
 * and menu fields, PlayerPrefs, the static GeneralSettings and Variables, and the console lines
 * the game writes, which Round captures in Log as entries such as "[sound] …" or "[anim] …". The
 * tests share static state, so each one begins its round with NewRun or Play.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of the game, played through the example's start and commands.
/// </summary>
public class JobTests
{
    [Fact]
    public void SavedLanguageWinsLoadsItsTextsAndWordsAndASecondManagerIsDestroyed()
    {
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Round.NewRun("_th");
        Round.Start("1");
        // Entry 29 of the file is the hint button label. Each scene list is a file block read from
        // its last entry down, so scene 0 starts at entry 141, and word 41 of scene 9 (block 477
        // to 518) is 518 − 41 = 477.
        string[] file = Round.LanguageFile("_th");
        Assert.Equal("_th", LanguageManager.choosenLanguage);
        Assert.Equal(file[29], LanguageManager.hintBtn);
        Assert.Equal(file[141], LanguageManager.SceneWords[0][0]);
        Assert.Equal(file[477], LanguageManager.SceneWords[9][41]);

        // A second LanguageManager destroys its own GameObject, which then converts to false, and
        // the static Instance keeps the first.
        LanguageManager first = LanguageManager.Instance;
        GameObject second = new GameObject("Second language manager");
        second.AddComponent<LanguageManager>();
        Assert.False((bool)second);
        Assert.Same(first, LanguageManager.Instance);
    }

    [Fact]
    public void StartSavesTheLevelResetsScoresSwitchesMusicThenShowsThreeWordsOfTheRound()
    {
        Round.NewRun();
        GeneralSettings.pointsSum = 70000;
        Round.Start("3", "0", "3");
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(0, GeneralSettings.pointsSum);
        Assert.Contains("[sound] backgroundMusic", Round.Log.ToString());
        // The gameplay menu opens between 1.2 and 1.3 seconds after Start; Play waits out the same
        // 1.3 seconds.
        Round.Run("wait 1.2");
        Assert.False(Round.Controller.menus.gamePlayMenu.activeSelf);

        Round.Run("wait 0.1");
        GameControllerBaseClass controller = Round.Controller;
        Assert.True(controller.menus.gamePlayMenu.activeSelf);
        Assert.True(Variables.startGame);
        // Scene argument 3 reads the words of scene index 2. A first game in a level holds four
        // objects: three shown and one queued.
        Assert.Equal(LanguageManager.SceneWords[2], controller.hiddenObjectsInThisGame.Select(h => h.GetComponent<HiddenObject>().translatedWord));
        Assert.Equal(4, Round.Size);
        Assert.Equal(Round.Words.OrderBy(w => w), Round.Clickable.Select(h => h.GetComponent<HiddenObject>().translatedWord).OrderBy(w => w));
        Round.Run("wait 1");
        Assert.Equal("00:01", controller.timeText.text);
    }

    [Fact]
    public void FindingAnObjectScoresItRefillsItsSlotAndClearsWrongTapsAndHint()
    {
        Round.Play("1", "0", "0");
        GameControllerBaseClass controller = Round.Controller;
        // A wrong tap and an active hint are set up first, so the find can be seen clearing both.
        Round.Run("tap Background", "send GameController Hint");
        GameObject found = Round.Clickable[0];
        string word = found.GetComponent<HiddenObject>().translatedWord;
        string nextName = controller.hiddenObjectsDictionary.First().Key, nextWord = controller.hiddenObjectsDictionary.First().Value;

        Round.Run("tap " + found.name);
        string log = Round.Log.ToString();
        Assert.Contains("[anim] " + found.name + " found", log);
        Assert.Contains(found.name == "HO2" ? "[sound] HO2 own sound" : "[sound] soundCorrect", log);
        // The bingo effect is placed on the AnimationHolder/Pivot child when the object has one,
        // else on the object itself.
        Transform pivot = found.transform.Find("AnimationHolder/Pivot") ?? found.transform;
        Assert.Equal(pivot.position, controller.bingos.bingo.transform.position);
        Assert.Equal("X1", controller.bingoMultiplierText.text);
        Assert.Equal(1, controller.numberOfHiddenObjects);
        // A first find scores at multiplier X1, which is 10000 points, and arms the X2 combo for
        // the next find.
        Assert.Equal(10000, controller.pointsSum);
        Assert.Contains(nextWord, Round.Words);
        Assert.DoesNotContain(word, Round.Words);
        Assert.False(found.GetComponent<Collider2D>().enabled);
        Assert.True(GameObject.Find(nextName).GetComponent<Collider2D>().enabled);
        Assert.True(controller.combos.combo2x);
        Assert.Equal(0, controller.numberOfWrongAnswers);
        Assert.False(controller.hints.hintOn);
    }

    [Fact]
    public void ComboBarDrainsInAboutThreeSecondsAndTheMultiplierEnds()
    {
        Round.Play("1", "0", "1");
        Combos combos = Round.Controller.combos;
        // One find fills the combo bar; the asserted range after 1.5 seconds is about half of a
        // three-second drain.
        Round.FindNext();
        Round.Run("wait 1.5");
        Assert.InRange(combos.comboFull.fillAmount, 0.4f, 0.55f);
        Assert.True(combos.combo2x);
        Round.Run("wait 1.5");
        Assert.Equal(0f, combos.comboFull.fillAmount);
        Assert.False(combos.combo2x || combos.combo3x || combos.combo4x || combos.combo5x || combos.combo6x);
        // Once the bar has drained, the chain starts over, so two more quick finds give X1 and
        // then X2 rather than X3.
        Round.FindNext(2);
        Assert.Equal("X2", Round.Controller.bingoMultiplierText.text);
    }

    [Fact]
    public void WrongTapsMarkBreakTheComboAndFiveInARowOpenThePenaltyPause()
    {
        Round.Play("1", "0", "1");
        GameControllerBaseClass controller = Round.Controller;
        Round.FindNext();
        // This wrong tap comes right after a find, so it also ends the X2 combo and empties the
        // bar.
        Round.Run("tap Background");
        GameObject marker = GameObject.FindGameObjectsWithTag("WrongAnswer").Single();
        Assert.Equal(0.9f, marker.transform.position.x, 3);
        Assert.Equal(0.9f, marker.transform.position.y, 3);
        Assert.Equal(20f, marker.transform.position.z);
        Assert.Contains("[sound] soundWrong", Round.Log.ToString());
        Assert.False(controller.combos.combo2x);
        Assert.Equal(0f, controller.combos.comboFull.fillAmount);

        // Four more wrong taps make five in a row, which stops play and opens the penalty pause
        // with a countdown from 5.
        Round.Run("tap Background", "tap Background", "tap Background", "tap Background");
        Assert.True(controller.menus.penaltyPauseMenu.activeSelf);
        Assert.False(Variables.startGame);
        Assert.Equal("5", controller.scripts.penaltyPauseMenuScript.countdownText.text);
        // The pause is still open after four seconds and gone after 5.3, so play resumes shortly
        // after the five-second countdown.
        Round.Run("wait 4");
        Assert.True(controller.menus.penaltyPauseMenu.activeSelf);
        Round.Run("wait 1.3");
        Assert.True(controller.menus.gamePlayMenu.activeSelf);
        Assert.False(controller.menus.penaltyPauseMenu.activeSelf);
        Assert.True(Variables.startGame);
    }

    [Fact]
    public void TimeAttackCountsDownFromThirtyWithTicksFreezesAndTheEndSound()
    {
        // Scene 7, world 0, level index 2 is a time attack round counting down from 30 seconds.
        Round.Play("7", "0", "2");
        Text time = Round.Controller.timeText;
        Assert.Equal("00:30", time.text);
        Round.Run("wait 20");
        Assert.Equal("00:10", time.text);
        Assert.DoesNotContain("freezScreen", Round.Log.ToString());
        Round.Run("wait 10.1");
        string log = Round.Log.ToString();
        Assert.Equal("00:00", time.text);
        Assert.Contains("[particles] freezScreen10Seconds", log);
        Assert.Contains("[particles] freezScreen5Seconds", log);
        // Multiline anchors match whole log lines, so the five ticks counted exclude clockEnd; \r?
        // allows Windows line endings.
        Assert.Equal(5, Regex.Matches(log, @"^\[sound\] clock\r?$", RegexOptions.Multiline).Count);
        Assert.DoesNotContain("[sound] clockEnd", log);
        Round.Run("wait 1");
        Assert.Contains("[sound] clockEnd", Round.Log.ToString());
    }

    [Fact]
    public void HintCostsFiftyCoinsMarksTheFirstClickableObjectAndClearsAfterASecondAndAHalf()
    {
        Round.Play("1", "0", "1");
        GameControllerBaseClass controller = Round.Controller;
        GameObject first = Round.Clickable[0];
        // A fresh run starts with 100 coins; the hint takes 50 and saves the new total at once.
        Round.Run("send GameController Hint");
        Assert.Equal(50, GeneralSettings.coins);
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        GameObject marker = GameObject.FindGameObjectsWithTag("Hint").Single();
        Transform pivot = first.transform.Find("AnimationHolder/Pivot") ?? first.transform;
        Assert.Equal(pivot.position, marker.transform.position);
        Assert.False(controller.hints.btnHint.interactable);
        // The marker lasts between 1.4 and 1.6 seconds, and the hint button stays disabled until
        // the marker is gone.
        Round.Run("wait 1.4");
        Assert.Single(GameObject.FindGameObjectsWithTag("Hint"));
        Round.Run("wait 0.2");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Hint"));
        Assert.True(controller.hints.btnHint.interactable);
    }

    [Fact]
    public void HintWithoutCoinsOffersTheVideoAndWatchingOrDecliningResumesTheRound()
    {
        Round.Play("1", "0", "1");
        GameControllerBaseClass controller = Round.Controller;
        GeneralSettings.coins = 0;
        // With no coins, the hint opens the video offer instead, pausing play and switching to
        // menu music.
        Round.Run("send GameController Hint");
        Assert.True(controller.menus.videoForCoinsMenu.activeSelf);
        Assert.False(Variables.startGame);
        Assert.Contains("[sound] backgroundMenuMusic", Round.Log.ToString());
        // The play field is hidden within two seconds, and the clock does not move while the menu
        // is open.
        Round.Run("wait 2");
        Assert.False(controller.game.activeSelf);
        string stopped = controller.timeText.text;
        Round.Run("wait 2");
        Assert.Equal(stopped, controller.timeText.text);

        // Accepting requests a rewarded video and resumes play within 1.05 seconds; the coin total
        // stays 0 afterwards.
        Round.Run("send GameController VideoForCoinsYesWrapper", "wait 1.05");
        Assert.Contains("[ad] rewarded video requested", Round.Log.ToString());
        Assert.True(controller.menus.gamePlayMenu.activeSelf);
        Assert.True(controller.game.activeSelf);
        Assert.True(Variables.startGame);
        Assert.NotEqual(stopped, controller.timeText.text);
        Assert.Equal(0, GeneralSettings.coins);

        Round.Run("send GameController Hint", "wait 2.5");
        stopped = controller.timeText.text;
        Round.Run("send GameController VideoForCoinsNoWrapper", "wait 1.05");
        Assert.True(controller.menus.gamePlayMenu.activeSelf);
        Assert.NotEqual(stopped, controller.timeText.text);

        // Declining only 0.3 seconds into the menu still restarts the clock, which then gains
        // exactly three seconds over the next 3.05.
        Round.Run("send GameController Hint", "wait 0.3", "send GameController VideoForCoinsNoWrapper");
        TimeSpan resumed = TimeSpan.ParseExact(controller.timeText.text, @"mm\:ss", null);
        Round.Run("wait 3.05");
        Assert.Equal(resumed + TimeSpan.FromSeconds(3), TimeSpan.ParseExact(controller.timeText.text, @"mm\:ss", null));
    }

    [Fact]
    public void EscapePausesStopsTimerAndMusicHidesThePlayFieldAndEscapeResumes()
    {
        Round.Play("1", "0", "1");
        GameControllerBaseClass controller = Round.Controller;
        Round.Run("key escape");
        Assert.True(controller.menus.pauseMenu.activeSelf);
        Assert.False(Variables.startGame);
        Assert.Contains("[sound] backgroundMusic stop", Round.Log.ToString());
        // The play field stays visible for at least 0.9 seconds after the pause and is hidden by
        // 1.1.
        Round.Run("wait 0.9");
        Assert.True(controller.game.activeSelf);
        Round.Run("wait 0.2");
        Assert.False(controller.game.activeSelf);
        string stopped = controller.timeText.text;
        Round.Run("wait 2");
        Assert.Equal(stopped, controller.timeText.text);

        // A second escape resumes play within 1.05 seconds, showing the play field and restarting
        // the clock.
        Round.Run("key escape", "wait 1.05");
        Assert.True(controller.menus.gamePlayMenu.activeSelf);
        Assert.True(controller.game.activeSelf);
        Assert.True(Variables.startGame);
        Assert.NotEqual(stopped, controller.timeText.text);
    }

    [Fact]
    public void ReachingTheTargetSavesProgressAndOpensTheHighScoreMenu()
    {
        Round.Play("1", "0", "0");
        GameControllerBaseClass controller = Round.Controller;
        // Four quick finds reach the target of a first game and score 10000 × (1 + 2 + 3 + 4) =
        // 100000; the emptied slots show blank words.
        Round.FindNext(4);
        Assert.Equal(new[] { "", "", "" }, Round.Words);
        Round.Run("wait 1.2");
        Assert.True(controller.menus.highScoreMenu.activeSelf);
        Assert.False(controller.game.activeSelf);
        // The win moves the saved game number from 1 to 2, and the 100 starting coins grow by the
        // 50-coin reward to 150.
        Assert.Equal(2, PlayerPrefs.GetInt("levelOneGameNumber"));
        Assert.Equal(100000, PlayerPrefs.GetInt("pointsInLevelOne"));
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void FinishSequenceShowsEachCardWithItsSoundStarsAndContinueButton()
    {
        Round.Play("1", "0", "0");
        Round.FindNext(4);
        Round.Run("wait 1.2");
        HighScoreMenu highScore = Round.Controller.scripts.highScoreScript;
        Assert.False(highScore.pointsWonCard.activeSelf);
        // Each send calls the method that an animation event of a finish card would call, in the
        // order the cards come up.
        Round.Run("send PointsWonEvent PlayPointsWon", "send CoinsRewardEvent PlayCoinsReward", "send CoinsRewardEvent ShowFinishMenuCardSound",
            "send StarsInfoEvent PlayStarsInfo", "send StarsInfoEvent ShowFinishMenuCardSound", "send FillStarsEvent FillTheStars",
            "send FillStarsEvent ShowFinishMenuCardSound", "send NextStarEvent PlayStarParticles", "send NextStarEvent WinStarSound");
        Assert.Equal("Points Won:\n100000", highScore.pointsWonText.text);
        Assert.Equal("Coins Reward\n50", highScore.coinsRewardText.text);
        Assert.True(highScore.starsInfoCard.activeSelf);
        Assert.Equal(new[] { 1f, 0f, 0f, 0f, 0f }, highScore.stars.Select(s => s.fillAmount));
        Assert.Equal("1/5", GameObject.Find("NumberOfStars").GetComponent<Text>().text);
        Assert.False(highScore.btnContinue.activeSelf);
        Round.Run("send ContinueEvent ShowContinueButton", "send ContinueEvent ShowFinishMenuCardSound");
        Assert.True(highScore.btnContinue.activeSelf);
        string log = Round.Log.ToString();
        foreach (string line in new[] { "[sound] soundFinishMenuPointsWon", "[sound] soundFinishMenuCoinsReward", "[sound] soundFinishMenuStarsWon",
            "[sound] soundFinishMenuNextStar", "[sound] soundWinStar", "[particles] particleSystem1_1", "[particles] particleSystem3_1" })
            Assert.Contains(line, log);
        Assert.DoesNotContain("particleSystem1_2", log);
    }

    [Fact]
    public void PinchZoomsOneFingerPansAndNeitherCountsAsATap()
    {
        Round.Play("1", "0", "1");
        Camera camera = Camera.main;
        // A pinch factor of 2 halves the orthographic size from 5 to 2.5 and marks the view as
        // zoomed in.
        Round.Run("pinch 2");
        Assert.Equal(2.5f, camera.orthographicSize, 2);
        Assert.True(Variables.isZoomedIn);
        // A drag of 100 in x moves the camera to negative x, and neither gesture is counted as a
        // tap on the scene.
        Round.Run("drag 100 0");
        Assert.True(camera.transform.position.x < -0.5f);
        Assert.Equal(0, Round.Controller.numberOfWrongAnswers);
        Assert.Equal(0, Round.Controller.numberOfHiddenObjects);
        // Zooming out by 0.4 gives 2.5 / 0.4 = 6.25, which is over the starting size of 5; the
        // size ends at 5 and the camera returns to its start position.
        Round.Run("pinch 0.4");
        Assert.Equal(5f, camera.orthographicSize, 2);
        Assert.False(Variables.isZoomedIn);
        Assert.Equal(new Vector3(0f, 0f, -10f), camera.transform.position);
        Assert.Equal(0, Round.Controller.numberOfWrongAnswers);
    }

    [Fact]
    public void MenuAnimationEventsPlayTheirStatesAndSounds()
    {
        Round.Play("1", "0", "1");
        // Each send calls an animation event method by name; the log then shows the state, trigger
        // or sound that each one starts.
        Round.Run("send Logo PlayLogoSound", "send Logo CloseLogoMenu", "send Logo PlayRandomEyeLoopAnimations", "send CrossPromotionEvents PlayEyeGoRightAnim",
            "send CrossPromotionEvents CloseCrossMenu", "send CrossPromotionEvents DisableLoading", "send Loading ShowStartButton",
            "send Loading ShowStartButtonSound", "send StartAnimation StartAnimationSound", "send HintAnimation HintSound", "send Logo EyeBlinkSound",
            "send BuyCoins PlayEmptyState", "send Fade DisableFadeTransitionHolder");
        string log = Round.Log.ToString();
        foreach (string line in new[] { "[sound] soundLogo", "[anim] Logo Base Layer.MainMenuClosed", "[anim] Logo randomRange = 2",
            "[anim] Logo Base Layer.LogoEyeAnimation_3", "[anim] CrossPromotion Base Layer.MainMenuClosed", "[anim] Loading trigger HideLoading",
            "[anim] Loading Base Layer.ShowStartBtnAnimation", "[sound] soundShowStartButton", "[sound] soundReadyGoCountdown", "[sound] soundHint",
            "[sound] soundEyeBlink", "[anim] BuyCoinsButton Base Layer.BuyHintsEmpty" })
            Assert.Contains(line, log);
        Assert.Null(GameObject.Find("FadeHolder"));

        Variables.isCrossPromoVisible = true;
        Round.Run("send CrossPromotionEvents PlayEyeGoRightAnim");
        Round.Run(Enumerable.Repeat("send Logo PlayRandomEyeLoopAnimations", 30).ToArray());
        log = Round.Log.ToString();
        Assert.Contains("[anim] Logo Base Layer.EyeGoRightAnimation", log);
        // Skip(1) drops the value logged by the first batch. Over the 30 later draws, only 1 and 2
        // come up, and both do.
        Assert.Equal(new[] { "1", "2" }, Regex.Matches(log, @"randomRange = (\d)").Skip(1).Select(m => m.Groups[1].Value).Distinct().OrderBy(v => v));
    }

    [Fact]
    public void CrossPromotionPanelShowsTheLoadedAdInCapitalsAndRetriesAFailedLoad()
    {
        Round.Play("1", "0", "1");
        // An empty placement ID makes every load fail. Within half a second, the load has been
        // tried at least three times and the panel stays hidden.
        GeneralSettings.nativeAdPlacementID = "";
        Round.Run("send Logo PlayCrossPromoAnimation", "wait 0.5");
        FacebookNativeAds ads = UnityEngine.Object.FindObjectsOfType<FacebookNativeAds>()[0];
        Assert.True(Regex.Matches(Round.Log.ToString(), "native ad failed").Count >= 3);
        Assert.False(Variables.isCrossPromoVisible);

        // Once an ID is set, the next retry loads the ad, and its title and call to action are
        // shown in capitals.
        GeneralSettings.nativeAdPlacementID = "TEST_PLACEMENT";
        Round.Run("wait 0.3");
        Assert.Equal("TEST AD", ads.title.text);
        Assert.Equal("INSTALL NOW", ads.callToAction.text);
        Assert.NotNull(ads.coverImage.sprite);
        // The private coroutines list, read by reflection, is empty once the ad has loaded, so no
        // retry loop is left running.
        Assert.Empty((System.Collections.IList)typeof(MonoBehaviour).GetField("coroutines", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ads));
        Assert.True(ads.title.gameObject.activeInHierarchy);
        Assert.True(Variables.isCrossPromoVisible);
    }

    [Fact]
    public void FromLevelFiveTheNextLevelIsFetchedWhenMissingAndNothingOffline()
    {
        // Both cached files are deleted first, so each check sees only what these rounds download.
        string next = Path.Combine(Application.persistentDataPath, "scene6"), current = Path.Combine(Application.persistentDataPath, "scene5");
        File.Delete(next);
        File.Delete(current);
        Round.NewRun();
        Application.internetReachability = NetworkReachability.NotReachable;
        Round.Start("5", "0", "7");
        Round.Run("wait 0.2");
        Assert.False(File.Exists(next));

        // Play makes the network reachable again. Scene 4 fetches no scene5 file, and scene 5
        // fetches scene6 but not its own file.
        Round.Play("4", "0", "5");
        Assert.False(File.Exists(current));
        Round.Play("5", "0", "7");
        Assert.True(File.Exists(next));
        Assert.False(File.Exists(current));
    }

    [Fact]
    public void ThaiTextsGetTheThaiFontAndTheWordsTheirGlyphAdjustment()
    {
        Round.NewRun("_th");
        Round.Start("1", "0", "1");
        Round.Run("wait 1.3");
        Font thai = FontManager.Instance.thaiFont;
        // The true argument includes inactive Text objects, so menus not yet shown must also carry
        // the Thai font.
        Assert.All(UnityEngine.Object.FindObjectsOfType<Text>(true), t => Assert.Same(thai, t.font));
        GameObject[] hidden = Round.Controller.hiddenObjectsInThisGame;
        // Hidden object i carries word i of scene 0 after glyph adjustment.
        string[] words = hidden.Select((h, i) => ThaiFontAdjuster.Adjust(LanguageManager.SceneWords[0][i])).ToArray();
        Assert.Equal(words, hidden.Select(h => h.GetComponent<HiddenObject>().translatedWord));
        // At least one word must differ from its source text, or the check above would hold
        // without any adjustment.
        Assert.Contains(words, w => !LanguageManager.SceneWords[0].Contains(w));
        Assert.All(Round.Words, w => Assert.Contains(w, words));
    }

    [Fact]
    public void NewRunGoesOnFromSavedCoinsLevelGameNumberAndPoints()
    {
        Round.Play("3", "0", "3");
        Round.FindNext(4);
        Round.Run("wait 1.2");
        // Restart keeps PlayerPrefs, unlike NewRun, so the coins, game number and points of the
        // won round come back from saved values.
        Round.Restart();
        // Start gets no level argument, yet the level index 3 of the earlier round is back.
        Round.Start("3");
        Round.Run("wait 1.3");
        Assert.Equal(3, GeneralSettings.currentLevel);
        Assert.Equal(150, GeneralSettings.coins);
        Assert.Equal(2, GeneralSettings.gameNumberInLevel[3]);
        Assert.Equal(100000, GeneralSettings.points[3]);
        Assert.Equal(6, Round.Size);
    }

    [Fact]
    public void LanguageTestModeCountsDownFromThreeThousandSecondsWithFreeHintsAndEveryObject()
    {
        // The test-languages switch puts every object of the scene in the round, 43 here.
        Round.Play("1", "0", "0", "--test-languages");
        Assert.Equal(43, Round.Size);
        Round.Run("wait 1", "send GameController Hint");
        // The clock counts down from 3000 seconds, shown as 50:00, so one second later it reads
        // 49:59; the hint leaves the 100 starting coins untouched.
        Assert.Equal("49:59", Round.Controller.timeText.text);
        Assert.Equal(100, GeneralSettings.coins);
        Assert.Single(GameObject.FindGameObjectsWithTag("Hint"));
        Assert.Empty(GeneralSettings.keysToRepeat);
        Assert.Empty(GeneralSettings.keysToNotRepeat);
    }
}
