/*
 * Gender values. Female has no explicit value, so it follows Male as 2.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female
    }
}
