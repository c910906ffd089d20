// Stand-in for the Audience Network native ad (an ad service, not rebuilt): a load with a
// placement ID gives a plain test ad, without one it fails; the cover is a blank sprite.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
    public class NativeAd
    {
        readonly string placementId;

        public Action NativeAdDidLoad;
        public Action<string> NativeAdDidFailWithError;

        public NativeAd(string placementId) { this.placementId = placementId; }

        public string Title { get; private set; }
        public string CallToAction { get; private set; }
        public string CoverImageURL { get; private set; }
        public Sprite CoverImage { get; private set; }

        public void RegisterGameObjectForImpression(GameObject gameObject, Button[] clickableButtons) { }

        public void LoadAd()
        {
            if (string.IsNullOrEmpty(placementId))
            {
                Debug.Log("[ad] native ad failed: no placement ID");
                NativeAdDidFailWithError("No placement ID");
                return;
            }
            Title = "Test ad";
            CallToAction = "Install now";
            CoverImageURL = "about:blank";
            Debug.Log("[ad] native ad loaded for " + placementId);
            NativeAdDidLoad();
        }

        public IEnumerator LoadCoverImage(string url)
        {
            yield return null;
            CoverImage = new Sprite();
        }

        public void Dispose() { }
    }
}
