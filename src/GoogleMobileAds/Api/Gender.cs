/*
 * User gender values for ad requests, with Unknown as the default zero value.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values that represent the gender of the user. Pass the gender value into
    /// AdRequest.Builder.setGender() to make an ad request.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
