namespace GoogleMobileAds.Api
{
    /// <summary>
    /// NativeAd type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// NativeAd using Google's template rendering.
        /// </summary>
        CustomTemplate,
    }
}
