/*
 * Fills the finish-sequence cards step by step. FinishHolderInHighScoreMenu hides the cards and
 * the continue button and stores the level's stars. The Show methods and FillStarsInStarsInfoCard
 * then reveal the cards as animation events call them. The current world picks which
 * GeneralSettings arrays and level index are used.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The finish sequence's cards, filled as the menu's animation events reach them.
/// </summary>
public class HighScoreMenu : MonoBehaviour
{
    public GameObject btnContinue;
    public GameObject pointsWonCard, coinsRewardCard, starsInfoCard;
    public Text pointsWonText, coinsRewardText;
    public Image[] stars;
    /// <summary>
    /// One star per 100000 saved points, capped at five; 250000 points gives 2 stars.
    /// </summary>
    int pointsPerStar = 100000;

    int StarsWon
    {
        // Reads the value FinishHolderInHighScoreMenu stored, so filling stars before it runs
        // shows an older count.
        get { return GeneralSettings.currentWorld == 0 ? GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] : GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel]; }
    }

    public void FinishHolderInHighScoreMenu()
    {
        pointsWonCard.SetActive(false);
        coinsRewardCard.SetActive(false);
        starsInfoCard.SetActive(false);
        btnContinue.SetActive(false);
        if (GeneralSettings.currentWorld == 0)
            GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] = Mathf.Min(5, GeneralSettings.points[GeneralSettings.currentLevel] / pointsPerStar);
        else
            GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] = Mathf.Min(5, GeneralSettings.world2Points[GeneralSettings.world2CurrentLevel] / pointsPerStar);
    }

    public void ShowPointsWonCard()
    {
        pointsWonCard.SetActive(true);
        pointsWonText.text = LanguageManager.pointsWon + (GeneralSettings.currentWorld == 0 ? GeneralSettings.pointsSum : GeneralSettings.world2PointsSum);
    }

    public void ShowCoinsRewardCard()
    {
        coinsRewardCard.SetActive(true);
        coinsRewardText.text = LanguageManager.coinsReward + "\n" + GeneralSettings.coinsAddedOnEndOfLevel;
    }

    public void ShowStarsInfoCard()
    {
        starsInfoCard.SetActive(true);
    }

    public void FillStarsInStarsInfoCard()
    {
        for (int i = 0; i < stars.Length; i++)
            stars[i].fillAmount = i < StarsWon ? 1f : 0f;
    }
}
