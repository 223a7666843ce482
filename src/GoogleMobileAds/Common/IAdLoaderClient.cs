/*
 * Loads an ad from a request and reports outcomes through a custom-template-loaded event and a
 * failure event.
 */
using System;

namespace GoogleMobileAds.Common {
    using Api;

    public interface IAdLoaderClient
    {
        event EventHandler<CustomNativeEventArgs>
          OnCustomNativeTemplateAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        void LoadAd(AdRequest request);
    }
}
