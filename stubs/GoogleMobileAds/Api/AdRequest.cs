// Stand-in of the Google Mobile Ads plugin: an ad request. There is no ad network here, so a
// request carries nothing.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
