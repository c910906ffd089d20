/*
 * Loads an Audience Network native ad each time the object is enabled, fills the title,
 * call-to-action text and cover image, and sets Variables.isCrossPromoVisible once the ad loads.
 * One coroutine does the work, and updateCoroutine holds the newest one so that the failure
 * callback and the final step can stop it.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(CanvasRenderer))]
[RequireComponent(typeof(RectTransform))]
public class FacebookNativeAds : MonoBehaviour
{
    #region Fields

    [Header("Images:")]
    public Image coverImage;
    [Header("Texts:")]
    public Text title;
    [Header("LanredorImages:")]

    public Sprite[] crossPromoImages;
    [Header("Buttons:")]
    public Text callToAction;

    public Button callToActionButton;

    private Coroutine updateCoroutine;
    #endregion

    #region Unity lifecycle

    void OnEnable()
    {
        updateCoroutine = StartCoroutine(UpdateCorutine());
    }

    IEnumerator UpdateCorutine()
    {
        // This wait runs again on every retry, so failed loads are spaced at least 0.1 s apart.
        yield return new WaitForSeconds(0.1f);

        AudienceNetwork.NativeAd nativeAd = new AudienceNetwork.NativeAd(GeneralSettings.nativeAdPlacementID);
        // Passing the button here makes it the ad's clickable element.
        nativeAd.RegisterGameObjectForImpression(gameObject, new Button[] { callToActionButton });

        nativeAd.NativeAdDidLoad = delegate ()
        {
            StartCoroutine(nativeAd.LoadCoverImage(nativeAd.CoverImageURL));
            callToAction.text = nativeAd.CallToAction.ToUpper();
            title.text = nativeAd.Title.ToUpper();
            // Reveals the first child of the first child, and only after a successful load.
            gameObject.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            Variables.isCrossPromoVisible = true;
        };

        nativeAd.NativeAdDidFailWithError = delegate (string error)
        {
            // On failure the ad is disposed and this coroutine gives way to a fresh one that
            // retries after the same delay, with no cap on attempts.
            StopCoroutine(updateCoroutine);
            nativeAd.Dispose();
            updateCoroutine = StartCoroutine(UpdateCorutine());
        };


        nativeAd.LoadAd();


        // Polls each frame until LoadCoverImage, started in the load callback, fills CoverImage.
        // On failure this coroutine is stopped and never gets here.
        yield return new WaitUntil(() => nativeAd.CoverImage != null);
        coverImage.sprite = nativeAd.CoverImage;
        StopCoroutine(updateCoroutine);
    }

    #endregion
}
