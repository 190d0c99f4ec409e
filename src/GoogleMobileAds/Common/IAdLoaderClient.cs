using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal, so only this assembly implements it. LoadAd returns nothing, so results arrive
    /// only through the two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        #region Ad Loader lifecycle events

        /// <summary>
        /// Raised when the ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        #endregion

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        #region Methods

        /// <summary>
        /// Initiates the Ad Loader client's ad load for the given ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        #endregion
    }
}
