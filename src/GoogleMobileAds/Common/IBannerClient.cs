using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal banner abstraction. LoadAd returns nothing, so success or failure is known only
    /// through OnAdLoaded and OnAdFailedToLoad. Only CreateBannerView takes an AdPosition, so
    /// placement is set at creation.
    /// </summary>
    internal interface IBannerClient
    {
        #region Banner Events

        /// <summary>
        /// Raised when an ad is loaded into the banner view.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when an ad fails to load into the banner view.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when the ad is opened.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        #endregion

        #region Helper methods

        /// <summary>
        /// Creates a BannerView with the specifed AdSize and parameters.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a new ad into the BannerView.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the current BannerView.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the current BannerView.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the current BannerView.
        /// </summary>
        void DestroyBannerView();

        #endregion
    }
}
