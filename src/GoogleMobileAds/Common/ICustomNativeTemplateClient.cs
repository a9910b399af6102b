/*
 * Contract for one loaded custom native template ad. Assets are looked up by name as text or as
 * image bytes, and clicks and impressions are reported back through the same object.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // CustomNativeTemplateClient is an abstract class that defines the interface
    // that concrete custom native template ad instances implement. The concrete
    // subclasses implement native calls needed to communicate with C++ and
    // Objective-C code in order to display custom native template ads.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
