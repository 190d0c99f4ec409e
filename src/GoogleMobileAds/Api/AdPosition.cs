namespace GoogleMobileAds.Api
{
    // An enum representing possible positions of an ad in a View.
    public enum AdPosition
    {
        /// <summary>
        /// Top is fixed at 0 and the rest follow as 1 to 5, so reordering renumbers them.
        /// </summary>
        Top = 0,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
