using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a custom native template ad. Images and texts are looked up by asset name,
    /// and GetAvailableAssetNames lists those names.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id of this native template ad.
        string GetTemplateId();

        // Returns the image of this native template ad by key.
        byte[] GetImageByteArray(string key);

        // Returns the available native ad names
        List<string> GetAvailableAssetNames();

        // Returns the text of this native template ad by key.
        string GetText(string key);

        // Performs ad click.
        void PerformClick(string assetName);

        // Records the native custom template ad impression.
        void RecordImpression();
    }
}
