namespace GoogleMobileAds.Common
{
    /// <summary>
    ///   IAdListener defines the possible states in an ad.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// There is one Fire method per ad state, and only a failed load carries a message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
