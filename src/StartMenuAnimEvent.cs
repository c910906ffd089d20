/*
 * Public hook that asks SoundManager for the ready-go countdown sound.
 */
using UnityEngine;

public class StartMenuAnimEvent : MonoBehaviour
{
    public void StartAnimationSound()
    {
        SoundManager.Instance.SoundReadyGoCountdown();
    }
}
