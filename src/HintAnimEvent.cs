/*
 * Public hook that asks the SoundManager singleton for the hint sound.
 */
using UnityEngine;

public class HintAnimEvent : MonoBehaviour
{
    public void HintSound()
    {
        SoundManager.Instance.SoundHint();
    }
}
