/*
 * Forwards to HighScoreMenu to fill the stars-info card, and calls the stars-won sound, stopping
 * its source first if it is still playing.
 */
using UnityEngine;

public class FillingTheStarsAnimEvent : MonoBehaviour
{
    public HighScoreMenu highScoreScript;
    public void FillTheStars()
    {
        highScoreScript.FillStarsInStarsInfoCard();
    }
    public void ShowFinishMenuCardSound()
    {
        if(SoundManager.Instance.soundFinishMenuStarsWon.isPlaying)
        {
            SoundManager.Instance.soundFinishMenuStarsWon.Stop();
            SoundManager.Instance.SoundFinishMenuStarsWon();
        } else {
            SoundManager.Instance.SoundFinishMenuStarsWon();
        }

    }
}
