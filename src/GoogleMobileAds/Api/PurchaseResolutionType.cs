/*
 * Outcome reported for an in-app purchase started by a native ad. The members have no explicit
 * values, so Failure is 0, Success 1, Cancelled 2 and InvalidProduct 3. Reordering them changes
 * these numbers wherever the values are stored or passed as integers.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure state for a purchase, this will stop the purchase process
        /// in the ad request for this in app purchase.
        /// </summary>
        Failure,
        /// <summary>
        /// Success state for a purchase, this will complete the purchase process
        /// in the ad request for this in app purchase.
        /// </summary>
        Success,
        /// <summary>
        /// Cancelled state for a purchase, this will reset the purchase state for usage when this product
        /// is requested again.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Invalid product ID - ie, ignore the request.
        /// </summary>
        InvalidProduct
    }
}
