/*
 * Forwards to HighScoreMenu to show the coins-reward card, and calls the points-won sound,
 * stopping its source first if it is still playing.
 */
using UnityEngine;

public class ShowCoinsRewardAnimEvent : MonoBehaviour
{
    public HighScoreMenu highScoreScript;
    public void PlayCoinsReward()
    {
        highScoreScript.ShowCoinsRewardCard();
    }
    public void ShowFinishMenuCardSound()
    {
        if(SoundManager.Instance.soundFinishMenuPointsWon.isPlaying)
        {
            SoundManager.Instance.soundFinishMenuPointsWon.Stop();
            SoundManager.Instance.SoundFinishMenuPointsWon();
        } else {
            SoundManager.Instance.SoundFinishMenuPointsWon();
        }

    }
}
