// Stand-in of the Google Mobile Ads plugin: a custom native template ad. The game only names the
// type (CustomNativeEventArgs); no native ad is ever loaded.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
