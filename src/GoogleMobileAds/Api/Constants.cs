/*
 * Enum values for the ad API: one native ad type and three genders.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
