using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are looked up by string key. GetAvailableAssetNames lists the names usable with
    /// GetText, GetImageByteArray and PerformClick.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        #region Methods

        /// <summary>
        /// Get the template id.
        /// </summary>
        String GetTemplateId();

        /// <summary>
        /// Get the value corresponding to asset with key.
        /// </summary>
        byte[] GetImageByteArray(String key);

        /// <summary>
        /// Get the list of all the available assets.
        /// </summary>
        List<String> GetAvailableAssetNames();

        /// <summary>
        /// Get the text corresponding to asset with key.
        /// </summary>
        String GetText(String key);

        /// <summary>
        /// Perform click on the click link in the custom native template ad.
        /// </summary>
        void PerformClick(String assetName);

        /// <summary>
        /// Record the impression.
        /// </summary>
        void RecordImpression();
        #endregion
    }
}
