/*
 * Public hook that forwards to HighScoreMenu.ShowPointsWonCard.
 */
using UnityEngine;

public class ShowPointsWonCardAnimEvent : MonoBehaviour
{
    public HighScoreMenu highScoreScript;
    public void PlayPointsWon()
    {
        highScoreScript.ShowPointsWonCard();
    }
}
