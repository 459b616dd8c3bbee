/*
 * Presents the save-acquisition-to-file options of an ISaveAcquisitionToFileSettings to COM
 * clients and forwards every get and set to the inner object with no caching. Audio type and bit
 * depth are cast numerically between the DalleVex.API3 and DalleVex.API enums in both directions.
 * A value written and read back therefore keeps its meaning only if both enums give it the same
 * number.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SaveAcquisitionToFileSettings
    {
        /// <summary>
        /// Shared by every accessor; nothing is validated here, so folder and file names reach the
        /// inner object exactly as given.
        /// </summary>
        internal ISaveAcquisitionToFileSettings Instance { get; }

        internal SaveAcquisitionToFileSettings(ISaveAcquisitionToFileSettings instance)
        {
            this.Instance = instance;
        }

        public bool SaveAcquisitionToFile
        {
            get { return Instance.SaveAcquisitionToFile; }
            set { Instance.SaveAcquisitionToFile = value; }
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get { return (RecordedAudioType)Instance.SavedAcquisitionAudioType; }
            set { Instance.SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value; }
        }

        public bool ReplaceSavedFile
        {
            get { return Instance.ReplaceSavedFile; }
            set { Instance.ReplaceSavedFile = value; }
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get { return (SavedAcquisitionBitDepthType)Instance.SavedAcquisitionBitDepth; }
            set { Instance.SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value; }
        }

        public string SavedAcquisitionFolderName
        {
            get { return Instance.SavedAcquisitionFolderName; }
            set { Instance.SavedAcquisitionFolderName = value; }
        }

        public string SavedAcquisitionFileName
        {
            get { return Instance.SavedAcquisitionFileName; }
            set { Instance.SavedAcquisitionFileName = value; }
        }
    }
}
