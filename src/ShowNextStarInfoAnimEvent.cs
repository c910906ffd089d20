/*
 * Shows the star count for the current level as an "N/5" label and plays the particle effects for
 * that count. The world selects the data: world 0 reads starsWonInLevel at currentLevel, and world
 * 1 reads world2StarsWonInLevel at world2CurrentLevel. Any other world leaves the label and the
 * effects untouched. Awake sets the label once, and PlayStarParticles sets it again along with the
 * effects.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowNextStarInfoAnimEvent : MonoBehaviour
{
    public HighScoreMenu highScoreScript;
    /// <summary>
    /// Fields are named group_count. The second number is the star count that plays the field, and
    /// each count plays the same-numbered field in all three groups.
    /// </summary>
    public ParticleSystem particleSystem1_1, particleSystem1_2, particleSystem1_3, particleSystem1_4, particleSystem1_5;
    public ParticleSystem particleSystem2_1, particleSystem2_2, particleSystem2_3, particleSystem2_4, particleSystem2_5;
    public ParticleSystem particleSystem3_1, particleSystem3_2, particleSystem3_3, particleSystem3_4, particleSystem3_5;
    /// <summary>
    /// The denominator 5 is a fixed literal and is not read from any setting.
    /// </summary>
    public Text numberOfStars;
    void Awake()
    {
        // The level index is not range-checked here, so an index past the end of the collection
        // throws.
        if (GeneralSettings.currentWorld == 0)
        {
            // String concatenation turns the int count into text; for example, 4 gives "4/5".
            numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // world2CurrentLevel is a separate index from currentLevel, and using currentLevel
            // here would read the wrong level.
            numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
        }
    }

    /// <summary>
    /// Every path, default included, rewrites the label, so it shows the count as it is at call
    /// time, even if the count changed after Awake.
    /// </summary>
    public void PlayStarParticles()
    {
        if (GeneralSettings.currentWorld == 0)
        {
            // Example: 3 stars plays particleSystem1_3, 2_3 and 3_3 and sets the label to "3/5".
            // Counts below 1 or above 5 reach default, which plays nothing and only sets the
            // label.
            switch (GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel])
            {
                case 1:
                    particleSystem1_1.Play();
                    particleSystem2_1.Play();
                    particleSystem3_1.Play();
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
                case 2:
                    particleSystem1_2.Play();
                    particleSystem2_2.Play();
                    particleSystem3_2.Play();
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
                case 3:
                    particleSystem1_3.Play();
                    particleSystem2_3.Play();
                    particleSystem3_3.Play();
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
                case 4:
                    particleSystem1_4.Play();
                    particleSystem2_4.Play();
                    particleSystem3_4.Play();
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
                case 5:
                    particleSystem1_5.Play();
                    particleSystem2_5.Play();
                    particleSystem3_5.Play();
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
                default:
                    numberOfStars.text = GeneralSettings.starsWonInLevel[GeneralSettings.currentLevel] + "/5";
                    break;
            }
        }
        else if (GeneralSettings.currentWorld == 1)
        {
            // Uses the same mapping as world 0, read from the world-2 data; both worlds share the
            // particle fields.
            switch (GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel])
            {
                case 1:
                    particleSystem1_1.Play();
                    particleSystem2_1.Play();
                    particleSystem3_1.Play();
                    numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                    break;
                case 2:
                    particleSystem1_2.Play();
                    particleSystem2_2.Play();
                    particleSystem3_2.Play();
                    numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                    break;
                case 3:
                    particleSystem1_3.Play();
                    particleSystem2_3.Play();
                    particleSystem3_3.Play();
                    numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                    break;
                case 4:
                    particleSystem1_4.Play();
                    particleSystem2_4.Play();
                    particleSystem3_4.Play();
                    numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                    break;
                case 5:
                    particleSystem1_5.Play();
                    particleSystem2_5.Play();
                    particleSystem3_5.Play();
                    numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                    break;
                default:
                        numberOfStars.text = GeneralSettings.world2StarsWonInLevel[GeneralSettings.world2CurrentLevel] + "/5";
                        break;
            }
        }
    }
    public void WinStarSound()
    {
        SoundManager.Instance.SoundWinStarPlay();
    }
}
