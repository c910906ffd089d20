/*
 * Several theories run one rule over a table of arguments. Tests place saved state by writing
 * GeneralSettings fields between NewRun and Start. They use Restart, which keeps PlayerPrefs,
 * where a value has to survive into a new run. Outcomes are read from the statics, saved values,
 * controller fields and the log captured by Round.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on, each through the example's start and commands.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData("th_TH.UTF-8", "_th")]
    [InlineData("xx_XX", "_en")]
    public void WithoutASavedChoiceTheDeviceLanguageIsChosenAndSavedAtOnce(string lang, string language)
    {
        Environment.SetEnvironmentVariable("LANG", lang);
        // Passing null saves no language, so the choice falls to LANG: th_TH gives _th, and an
        // unknown locale falls back to _en.
        Round.NewRun(null);
        Round.Start("1");
        Assert.Equal(language, LanguageManager.choosenLanguage);
        // Restart comes straight after Start with no waiting, so the saved value shows the choice
        // was written at once.
        Round.Restart();
        Assert.Equal(language, PlayerPrefs.GetString("choosenLanguage"));
    }

    [Fact]
    public void DeviceInSimplifiedOrTraditionalChineseChoosesTheChineseFile()
    {
        // Only the English and Thai files ship, so the choice is read before a scene needs the words.
        Environment.SetEnvironmentVariable("LANG", "zh_TW.UTF-8");
        Round.NewRun(null);
        new GameObject("LanguageManager").AddComponent<LanguageManager>();
        Assert.Equal("_zh", PlayerPrefs.GetString("choosenLanguage"));
    }

    [Theory]
    [InlineData("_en")]
    [InlineData("_th")]
    public void SceneListsHoldTheirFileBlockFromItsLastEntryDown(string language)
    {
        string[] file = Round.LanguageFile(language);
        Round.NewRun(language);
        Round.Start("1");
        // There are eleven bounds for ten scenes. Scene s takes the entries from blockStarts[s] up
        // to but not including blockStarts[s + 1], reversed, so scene 0 is entries 141 down to 99,
        // which is 43 words.
        int[] blockStarts = { 99, 142, 184, 226, 267, 309, 351, 393, 434, 477, 519 };
        for (int scene = 0; scene < 10; scene++)
        {
            List<string> words = LanguageManager.SceneWords[scene];
            Assert.Equal(file[blockStarts[scene]..blockStarts[scene + 1]].Reverse(), words);
            Assert.Equal(words.Count, words.Distinct().Count());
        }
    }

    [Fact]
    public void WordsRotateByGameNumberWithTheTwoRepeatsBackAndShownWordsLeftOut()
    {
        Round.NewRun();
        GeneralSettings.keysToRepeat = new List<string> { "HO7", "HO8" };
        GeneralSettings.keysToNotRepeat = new List<string> { "HO1", "HO2", "HO3", "HO4" };
        Round.Start("1", "0", "0");
        Round.Run("wait 1.3");
        Assert.Equal(4, Round.Size);
        Assert.Equal(2, GeneralSettings.keysToRepeat.Count);
        Assert.Equal(2, GeneralSettings.keysToNotRepeat.Count);

        Round.NewRun();
        // At game number 3 the round holds eight objects. Both repeat keys are back and no
        // not-repeat key is, and the six other words shown are added to that list: 4 + (8 − 2) =
        // 10.
        GeneralSettings.gameNumberInLevel[0] = 3;
        GeneralSettings.keysToRepeat = new List<string> { "HO7", "HO8" };
        GeneralSettings.keysToNotRepeat = new List<string> { "HO1", "HO2", "HO3", "HO4" };
        Round.Start("1", "0", "0");
        Round.Run("wait 1.3");
        GameControllerBaseClass controller = Round.Controller;
        string[] inRound = controller.hiddenObjectsDictionary.Keys.Concat(Round.Clickable.Select(h => h.name)).ToArray();
        Assert.Equal(8, inRound.Length);
        Assert.Contains("HO7", inRound);
        Assert.Contains("HO8", inRound);
        Assert.Empty(inRound.Intersect(new[] { "HO1", "HO2", "HO3", "HO4" }));
        Assert.Equal(4 + 6, GeneralSettings.keysToNotRepeat.Count);

        // A fresh run at level index 1 takes every object of the scene.
        Round.Play("1", "0", "1");
        Assert.Equal(43, Round.Size);
    }

    [Theory]
    [InlineData(1, 4)]
    [InlineData(2, 6)]
    [InlineData(3, 8)]
    [InlineData(4, 10)]
    [InlineData(5, 12)]
    [InlineData(6, 12)]
    public void RoundOfAGameNumberHoldsItsTargetAndIsWonAtIt(int game, int target)
    {
        Round.NewRun();
        GeneralSettings.gameNumberInLevel[0] = game;
        Round.Start("1", "0", "0");
        Round.Run("wait 1.3");
        // Targets rise by two per game number from 4 and stop at 12, so game 6 holds 12 objects,
        // not 14.
        Assert.Equal(target, Round.Size);
        // One find short of the target, the round still runs. The last find ends it within 0.05
        // seconds, and the saved game number goes up by one, capped at 6.
        Round.FindNext(target - 1);
        Round.Run("wait 0.1");
        Assert.True(Variables.startGame);
        Round.FindNext();
        Round.Run("wait 0.05");
        Assert.False(Variables.startGame);
        Assert.Equal(Math.Min(game + 1, 6), PlayerPrefs.GetInt("levelOneGameNumber"));
    }

    [Fact]
    public void TimeAttackReplayIsWonWhenEveryObjectIsFoundOrTheTimeIsUp()
    {
        Round.Play("2", "0", "2");
        // Scene 2, level index 2 holds 42 objects: 41 finds keep the round running, and the 42nd
        // wins it and saves the round's points.
        Round.FindNext(41);
        Assert.True(Variables.startGame);
        Round.FindNext();
        Round.Run("wait 0.05");
        Assert.False(Variables.startGame);
        Assert.Equal(Round.Controller.pointsSum, PlayerPrefs.GetInt("pointsInLevelTwoTA"));

        Round.Play("2", "0", "2");
        // The round still runs 29.9 seconds after Play returns and has ended 0.2 seconds later, at
        // the 30-second limit.
        Round.Run("wait 29.9");
        Assert.True(Variables.startGame);
        Round.Run("wait 0.2");
        Assert.False(Variables.startGame);
    }

    [Fact]
    public void QuickFindsStepTheMultiplierUpToSixAndScoreTenThousandTimesIt()
    {
        Round.Play("1", "0", "1");
        List<string> labels = new List<string>();
        // Over seven quick finds, the multiplier climbs one step per find and holds at 6, giving
        // 10000 × 27 = 270000 points.
        for (int i = 0; i < 7; i++)
        {
            Round.FindNext();
            labels.Add(Round.Controller.bingoMultiplierText.text);
        }
        Assert.Equal(new[] { "X1", "X2", "X3", "X4", "X5", "X6", "X6" }, labels);
        Assert.Equal(10000 * (1 + 2 + 3 + 4 + 5 + 6 + 6), Round.Controller.pointsSum);
    }

    [Fact]
    public void WrongTapsMoreThanTwoSecondsApartStartTheCountAgain()
    {
        Round.Play("1", "0", "1");
        GameControllerBaseClass controller = Round.Controller;
        // A gap of 2.1 seconds starts the count over at 1. A gap of 1.9 keeps it, so the fifth tap
        // opens the penalty pause.
        Round.Run("tap Background", "tap Background", "tap Background", "tap Background", "wait 2.1", "tap Background");
        Assert.Equal(1, controller.numberOfWrongAnswers);
        Round.Run("tap Background", "tap Background", "tap Background", "wait 1.9", "tap Background");
        Assert.True(controller.menus.penaltyPauseMenu.activeSelf);
    }

    [Fact]
    public void ResumeInTheFrameThePauseMenuAnimationEndsKeepsTheRoundPlaying()
    {
        Round.Play("1", "0", "1");
        // Resuming at 1 second, about when the pause menu hides the play field, must still leave
        // the round playable.
        Round.Run("send GameController PauseGame", "wait 1", "send GameController ResumeGame", "wait 0.2");
        Round.FindNext();
        Assert.Equal(1, Round.Controller.numberOfHiddenObjects);
        Assert.True(Variables.startGame);
    }

    [Fact]
    public void HintButtonPulsesAfterTenIdleSecondsOnlyInTheTutorialLevel()
    {
        Round.Play("1", "0", "1");
        // Level index 1 gives no pulse even after 11 idle seconds; level index 0 pulses between
        // 9.8 and 10.2 seconds.
        Round.Run("wait 11");
        Assert.DoesNotContain("[anim] BtnHintPulse", Round.Log.ToString());
        Round.Play("1", "0", "0");
        Round.Run("wait 9.8");
        Assert.DoesNotContain("[anim] BtnHintPulse", Round.Log.ToString());
        Round.Run("wait 0.4");
        Assert.Contains("[anim] BtnHintPulse", Round.Log.ToString());
        Assert.Contains("[sound] soundHintInactivity", Round.Log.ToString());
    }

    [Fact]
    public void HintWhenZoomedInZoomsOutBeforeMarking()
    {
        Round.Play("1", "0", "1");
        // Zoomed in and panned, the hint takes its coins at once but shows its marker only after
        // the camera is back at size 5 and its start position.
        Round.Run("pinch 2", "drag 200 100", "send GameController Hint");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Hint"));
        Assert.Equal(50, GeneralSettings.coins);
        Round.Run("wait 0.4");
        Assert.Equal(5f, Camera.main.orthographicSize);
        Assert.Equal(new Vector3(0f, 0f, -10f), Camera.main.transform.position);
        Assert.False(Variables.isZoomedIn);
        Assert.Single(GameObject.FindGameObjectsWithTag("Hint"));
    }

    [Theory]
    [InlineData("0", "0", "00:01")]
    [InlineData("1", "0", "00:01")]
    [InlineData("1", "1", "00:29")]
    public void TimerCountsUpOrDownByWorldAndLevelIndex(string world, string level, string afterOneSecond)
    {
        // Level index 0 counts up in either world; world 1, level index 1 counts down from 30,
        // reading 00:29 after one second.
        Round.Play("1", world, level);
        Round.Run("wait 1");
        Assert.Equal(afterOneSecond, Round.Controller.timeText.text);
    }

    [Theory]
    [InlineData("5", "0", "7", "levelFiveGameNumber", "pointsInLevelFive")]
    [InlineData("7", "1", "2", "levelSevenGameNumber", "pointsInLevelSeven")]
    [InlineData("10", "1", "8", "levelTenGameNumber", "pointsInLevelTen")]
    public void WinSavesUnderTheKeysOfItsLevelIndexAndANewRunReadsThem(string scene, string world, string level, string gameKey, string pointsKey)
    {
        // Keys are named after the scene argument, while Restart reads the values into the slot of
        // the level index. For example, scene 5 with level index 7 reads into
        // gameNumberInLevel[7], and world 1 uses the world2 arrays.
        Round.Play(scene, world, level);
        Round.FindNext(4);
        int points = Round.Controller.pointsSum;
        Round.Run("wait 1.2");
        Assert.Equal(2, PlayerPrefs.GetInt(gameKey));
        Assert.Equal(points, PlayerPrefs.GetInt(pointsKey));
        Round.Restart();
        int index = int.Parse(level);
        Assert.Equal(2, world == "0" ? GeneralSettings.gameNumberInLevel[index] : GeneralSettings.world2GameNumberInLevel[index]);
        Assert.Equal(points, world == "0" ? GeneralSettings.points[index] : GeneralSettings.world2Points[index]);
    }

    [Theory]
    [InlineData("2", "0", "1", "2", "pointsInLevelTwoTA")]
    [InlineData("7", "1", "2", "3", "pointsInLevelSevenTA")]
    public void TimeAttackRoundOfAWonRegularRoundEndsAtTimeUpInANewRun(string scene, string world, string level, string timeAttackLevel, string pointsKey)
    {
        // The regular round is won and saved first. After Restart, level index 2 or 3 is started
        // as time attack and ends at time up with the high score menu, saving the points of one
        // find under its TA key.
        Round.Play(scene, world, level);
        Round.FindNext(4);
        Round.Run("wait 1.2");
        Round.Restart();
        Round.Start(scene, world, timeAttackLevel);
        Round.Run("wait 1.3");
        Round.FindNext();
        int points = Round.Controller.pointsSum;
        Round.Run("wait 31.3");
        Assert.True(Round.Controller.menus.highScoreMenu.activeSelf);
        Assert.Equal(points, PlayerPrefs.GetInt(pointsKey));
    }

    [Fact]
    public void VideoMenuKeepsTheLanguageTestCountdown()
    {
        Round.Play("1", "0", "1", "--test-languages");
        GeneralSettings.coins = 0;
        // The clock stays on the countdown from 50:00 through the video menu and reads 49:58 after
        // it closes.
        Round.Run("send GameController Hint", "wait 2.5", "send GameController VideoForCoinsNoWrapper", "wait 1.05");
        Assert.Equal("49:58", Round.Controller.timeText.text);
    }

    [Fact]
    public void StarParticlesReadTheStarsOfTheWorldBeingPlayed()
    {
        Round.Play("6", "1", "0");
        // starsWonInLevel is set to 4 to show it is not read: world 1's first star is won, the
        // card shows 1/5, and particleSystem2_1 plays.
        GeneralSettings.starsWonInLevel[0] = 4;
        Round.FindNext(4);
        Round.Run("wait 1.2", "send NextStarEvent PlayStarParticles");
        Assert.Equal(1, GeneralSettings.world2StarsWonInLevel[0]);
        Assert.Equal("1/5", GameObject.Find("NumberOfStars").GetComponent<Text>().text);
        Assert.Contains("[particles] particleSystem2_1", Round.Log.ToString());
    }
}
