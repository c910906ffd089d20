/*
 * Restarts the loading Animator's ShowStartBtnAnimation state from frame zero and asks
 * SoundManager for the start-button sound; the state hash is set in Start.
 */
using UnityEngine;

public class LoadingAnimEvent : MonoBehaviour
{
    public Animator loadingAnimator;
    int showStartBtnStateHash;

    void Start()
    {
        showStartBtnStateHash = Animator.StringToHash("Base Layer.ShowStartBtnAnimation");
    }

    public void ShowStartButton()
    {
        loadingAnimator.Play(showStartBtnStateHash, -1, 0f);
    }
    public void ShowStartButtonSound()
    {
        SoundManager.Instance.SoundShowStartButton();
    }

}
