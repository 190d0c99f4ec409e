namespace GoogleMobileAds.Api
{
    // Gender setting in the AdRequest.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so an unset Gender field reads as Unknown.
        /// </summary>
        Unknown = 0,
        Male,
        Female
    }
}
