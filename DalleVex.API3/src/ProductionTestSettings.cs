using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // Class representing the settings for production test.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProductionTestSettings
    {
        /// <summary>
        /// A thin pass-through; values are read from and written to the wrapped settings on each
        /// access.
        /// </summary>
        internal IProductionTestSettings Instance { get; }

        internal ProductionTestSettings(
            IProductionTestSettings instance)
        {
            this.Instance = instance;
        }

        #region ProductionTestSettings members
        // Controls Message text
        public string MessageText
        {
            get { return Instance.MessageText; }
            set { Instance.MessageText = value; }
        }
        // Controls Message rich text
        public string MessageRTF
        {
            // MessageText and MessageRTF are separate properties, and this wrapper does not keep
            // them in step.
            get { return Instance.MessageRTF; }
            set { Instance.MessageRTF = value; }
        }
        // Controls file name of the banner image
        public string SelectedBannerImage
        {
            get { return Instance.SelectedBannerImage; }
            set { Instance.SelectedBannerImage = value; }
        }
        // Read in an image file to use as banner image.
        public void LoadBannerImageFile(string fileName, bool replaceIfExists)
        {
            // Whether an existing image is overwritten depends on replaceIfExists, which is passed
            // on unchanged.
            Instance.LoadBannerImageFile(fileName, replaceIfExists);
        }
        #endregion
    }
}
