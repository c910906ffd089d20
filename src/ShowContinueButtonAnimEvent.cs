/*
 * Activates HighScoreMenu's continue button object, and calls the next-star sound after stopping
 * its source if it is still playing.
 */
using UnityEngine;

public class ShowContinueButtonAnimEvent : MonoBehaviour
{

    public HighScoreMenu highScoreScript;

    public void ShowContinueButton()
    {
        highScoreScript.btnContinue.SetActive(true);
    }
    public void ShowFinishMenuCardSound()
    {
        if(SoundManager.Instance.soundFinishMenuNextStar.isPlaying)
        {
            SoundManager.Instance.soundFinishMenuNextStar.Stop();
            SoundManager.Instance.SoundFinishMenuNextStar();
        } else {
            SoundManager.Instance.SoundFinishMenuNextStar();
        }

    }
}
