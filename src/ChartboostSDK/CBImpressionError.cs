using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// A simple CBImpressionError Enum.
    /// </summary>
    public enum CBImpressionError
    {
        /// <summary>
        /// Caused by an internal server error.
        /// </summary>
        Internal = 0,

        /// <summary>
        /// Device is not connected to the Internet.
        /// </summary>
        InternetUnavailable=1,

        /// <summary>
        /// Too many connections are open.
        /// </summary>
        TooManyConnections=2,

        /// <summary>
        /// Caused by using a portrait ad in landscape, or vice versa.
        /// </summary>
        WrongOrientation=3,

        /// <summary>
        /// First session interstitials are disabled. This configuration is only for new users.
        /// </summary>
        FirstSessionInterstitialsDisabled=4,

        /// <summary>
        /// Caused by a failed web request.
        /// </summary>
        NetworkFailure=5,

        /// <summary>
        /// Server has no ads to show.
        /// </summary>
        NoAdFound=6,

        /// <summary>
        /// Video player or web page is already visible and can't show the impression.
        /// </summary>
        ImpressionAlreadyVisible=8,

        /// <summary>
        /// No hosting activity.
        /// </summary>
        NoHostActivity=9,

        /// <summary>
        /// The user has canceled the impression.
        /// </summary>
        UserCancellation=10
    }

}
