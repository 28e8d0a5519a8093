using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines client interface.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template identifier.
        /// </summary>
        /// <returns>templateId</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets image by key.
        /// </summary>
        /// <returns>Images.</returns>
        /// <param name="key">Key instance of an image.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets available asset names.
        /// </summary>
        /// <returns>Available asset names.</returns>
        List<string> GetAvailableAssetNames();
        
        /// <summary>
        /// Gets text by key.
        /// </summary>
        /// <returns>Text.</returns>
        /// <param name="key">Key instance of an test.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click event for a particular asset.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);
        
        /// <summary>
        /// Record impression.
        /// </summary>
        void RecordImpression();
    }
}
