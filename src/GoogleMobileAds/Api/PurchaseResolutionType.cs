/*
 * Lists the outcomes passed to ICustomInAppPurchase.RecordResolution; Failure is 0, the enum's
 * default value.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure = 0,
        Success,
        Cancelled,
        InvalidProduct
    }
}
