/*
 * Gender values, with Unknown for when none is given.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }  
}
