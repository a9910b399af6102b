namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to handle a custom in app purchase that a native ad initiates.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID.
        /// </summary>
        /// <value>The product ID.</value>
        string ProductId { get; }

        /// <summary>
        /// Used to signal the result of a purchase request. It is important
        /// for the developer to immediately call this, and report backs
        /// with the correct result, as the SDK will not commit any more network requests
        /// until a response is received.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
