/*
 * Restarts the Animator's BuyHintsEmpty state from its first frame; the state's hash is computed
 * once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyCoinsAnimEvent : MonoBehaviour
{
    public Animator buyCoinsAnimator;

    int buyCoinsEmptyStateHash;

    void Start()
    {
        buyCoinsEmptyStateHash = Animator.StringToHash("Base Layer.BuyHintsEmpty");
    }
    public void PlayEmptyState()
    {
        buyCoinsAnimator.Play(buyCoinsEmptyStateHash, -1, 0f);
    }
}
