namespace GoogleMobileAds.Api
{
    /// <summary>
    /// User gender.
    /// </summary>
    public enum Gender
    {
        /** An unspecified gender.
         */
        Unknown = 0,

        /** Male. */
        Male = 1,

        /** Female. */
        Female = 2
    }
}
