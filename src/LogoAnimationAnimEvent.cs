/*
 * Handles logo events: sounds, closing the menu, activating the cross-promotion panel, and
 * choosing the eye loop through the Animator's randomRange integer, which varies only while a
 * native ad is visible.
 */
using UnityEngine;

public class LogoAnimationAnimEvent : MonoBehaviour
{
    int randomRange;
    int randomRangeHash;
    int closeStateHash;
    public Animator animator;
    public GameObject crossPromotion;
    void Awake()
    {
       randomRangeHash = Animator.StringToHash("randomRange");
       closeStateHash = Animator.StringToHash("Base Layer.MainMenuClosed");

    }

    public void PlayLogoSound()
    {
        SoundManager.Instance.SoundLogoPlay();
    }
    public void PlayRandomEyeLoopAnimations()
    {   
        if(Variables.isCrossPromoVisible)
        {
        // Random.Range with int arguments excludes the upper bound, so this yields 1 or 2, and
        // both branches write that value unchanged.
        randomRange = Random.Range(1, 3);
            if (randomRange == 1)
            {
                animator.SetInteger(randomRangeHash, randomRange);
            }
            else if(randomRange == 2)
            {
                animator.SetInteger(randomRangeHash, randomRange);
            }
        } else
        {
            // Without a visible ad, the loop is fixed to value 2.
            animator.SetInteger(randomRangeHash, 2);
        }
    }
    public void CloseLogoMenu()
    {
        animator.Play(closeStateHash, -1, 0f);
    }
    public void PlayCrossPromoAnimation()
    {
        // The panel's OnEnable loads the ad.
        crossPromotion.SetActive(true);
    }
    public void EyeBlinkSound()
    {
        SoundManager.Instance.SoundEyeBlink();
    }

}
