/*
 * Contract for a native express ad view. It is created at a preset AdPosition or at explicit
 * coordinates, loaded with a request, and then shown or hidden. Hiding keeps the view, while
 * destroying it releases the native resources. The five events report loading, failure, opening,
 * closing and leaving the application.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // BannerClient defines the interface for clients that can load banner view
    // ads and display them. Concrete subclasses implement the native calls needed
    // to communicate with native code for Android and iOS. Native code sends the
    // ad request to Google Mobile Ads.
    //
    // This allows the GoogleMobileAds.Api.BannerView class code that implements
    // the GMA API is platform agnostic.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        // Creates a banner view.
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Alternative to the AdPosition overload that places the view at explicit x and y
        /// coordinates instead of a preset anchor.
        /// </summary>
        void CreateNativeExpressAdView(
            string adUnitId, AdSize adSize, int x, int y);
        // Loads an ad.
        void LoadAd(AdRequest request);
        // Shows the native ad on the screen.
        void ShowNativeExpressAdView();
        // Hides the native ad from the screen.
        void HideNativeExpressAdView();
        // Destroys the native ad and release native peer resources.
        void DestroyNativeExpressAdView();
    }
}
