namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     AdPosition is an enum representing the locations for your banner ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Banners can be placed only at the top or bottom.
        /// </summary>
        Top,
        Bottom
    }
}
