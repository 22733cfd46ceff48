namespace GoogleMobileAds.Api
{
    /// <summary>
    ///   Indicates the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        ///   The user's gender was not specified.
        /// </summary>
        Unknown,

        /// <summary>
        ///   The user is male.
        /// </summary>
        Male,

        /// <summary>
        ///   The user is female.
        /// </summary>
        Female
    }
}
