/*
 * Deactivates this object's parent, which hides this object with it.
 */
using UnityEngine;

public class FadeAnimEvent : MonoBehaviour
{
    public void DisableFadeTransitionHolder()
    {
        this.transform.parent.gameObject.SetActive(false);       
    }
}
