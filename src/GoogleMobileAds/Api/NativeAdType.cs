namespace GoogleMobileAds.Api
{
    // Types of native ads that may be loaded by a AdLoader.
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so it is also the default value of the type.
        /// </summary>
        CustomTemplate = 0
    }
}
