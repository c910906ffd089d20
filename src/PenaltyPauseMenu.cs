using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PenaltyPauseMenu : MonoBehaviour
{
    public GameControllerBaseClass gameController;
    public Text countdownText;
    int penaltySeconds = 5;
    Coroutine countdown;

    /// <summary>
    /// Runs again through SendMessage at each penalty, so a countdown still running starts over.
    /// </summary>
    void Start()
    {
        if (countdown != null)
            StopCoroutine(countdown);
        countdown = StartCoroutine(Countdown());
    }

    IEnumerator Countdown()
    {
        for (int i = penaltySeconds; i > 0; i--)
        {
            countdownText.text = i.ToString();
            yield return new WaitForSeconds(1f);
        }
        countdown = null;
        gameController.ResumeGame();
    }
}
