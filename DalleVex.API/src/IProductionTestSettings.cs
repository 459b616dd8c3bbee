using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// An interface to Production Test Settings
    /// </summary>
    public interface IProductionTestSettings
    {
        /// <summary>
        /// What is the message. Set for clear text if using RTF  
        /// </summary>
        string MessageText { get; set; }
        /// <summary>
        /// What is the RTF formatted message.  Set MessageText same details without the formatting. This value forced to empty string if RTF format done in the MessageText.
        /// </summary>
        string MessageRTF { get; set; }
        /// <summary>
        /// Loads (imports) a GIF file into the banner collection
        /// </summary>
        /// <param name="fileName">File path of imported file</param>
        /// <param name="replaceIfExists">If true, overwrites the existing GIF in the GIF banner folder.  If false and the GIF exists, an incremented file name is stored.</param>
        void LoadBannerImageFile(string fileName, bool replaceIfExists);
        /// <summary>
        /// What is the selected banner image (relative file path)
        /// </summary>
        string SelectedBannerImage { get; set; }
    }
}
