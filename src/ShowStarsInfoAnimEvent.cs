/*
 * Forwards to HighScoreMenu to show the stars-info card, and calls the coins-reward sound,
 * stopping its source first if it is still playing.
 */
using UnityEngine;

public class ShowStarsInfoAnimEvent : MonoBehaviour
{
    public HighScoreMenu highScoreScript;
    public void PlayStarsInfo()
    {
        highScoreScript.ShowStarsInfoCard();
    }
    public void ShowFinishMenuCardSound()
    {
        if(SoundManager.Instance.soundFinishMenuCoinsReward.isPlaying)
        {
            SoundManager.Instance.soundFinishMenuCoinsReward.Stop();
            SoundManager.Instance.SoundFinishMenuCoinsReward();
        } else {
            SoundManager.Instance.SoundFinishMenuCoinsReward();
        }

    }
}
