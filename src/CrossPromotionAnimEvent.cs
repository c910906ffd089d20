/*
 * Drives three Animators from public handlers: it hides loading through a trigger, closes the
 * cross-promotion panel, and picks the logo's eye animation by whether a native ad is showing
 * (Variables.isCrossPromoVisible).
 */
using UnityEngine;

public class CrossPromotionAnimEvent : MonoBehaviour
{
    public Animator logoAnimator;
    public Animator crossPromoAnimator;
    public Animator loadingAnimator;
    public GameObject loading;
    int eyeGoRightStateHash, idleEyeLogoAnimStateHash, closeStateHash;
    int showStartBtnStateHash, hideLoadingStateHash;

    
    /// <summary>
    /// Until Start runs, these hashes stay 0, so a handler called earlier passes 0 to the Animator.
    /// </summary>
    void Start()
    {
        eyeGoRightStateHash = Animator.StringToHash("Base Layer.EyeGoRightAnimation");
        idleEyeLogoAnimStateHash = Animator.StringToHash("Base Layer.LogoEyeAnimation_3");
        closeStateHash = Animator.StringToHash("Base Layer.MainMenuClosed");
        hideLoadingStateHash = Animator.StringToHash("HideLoading");
    }
    public void DisableLoading()
    {
        // HideLoading is a trigger parameter name, not a state path, which is why it has no Base
        // Layer prefix.
        loadingAnimator.SetTrigger(hideLoadingStateHash);
    }

    public void PlayEyeGoRightAnim()
    {
        if (Variables.isCrossPromoVisible)
        {
            logoAnimator.Play(eyeGoRightStateHash, -1, 0f);
        }
        else
        {
            logoAnimator.Play(idleEyeLogoAnimStateHash, -1, 0f);
        }
    }

    public void CloseCrossMenu()
    {
        crossPromoAnimator.Play(closeStateHash, -1, 0f);
    }


}
