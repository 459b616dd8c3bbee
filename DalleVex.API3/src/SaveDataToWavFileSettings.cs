/*
 * Forwards the WAV-file save options of an ISaveDataToWavFileSettings to COM clients: the replace
 * flag, bit depth, folder name and file name. It has the same members as
 * SaveAcquisitionToFileSettings except the on/off switch and the audio type, and it casts the
 * bit-depth enum numerically in each direction.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SaveDataToWavFileSettings
    {
        internal ISaveDataToWavFileSettings Instance { get; }

        internal SaveDataToWavFileSettings(ISaveDataToWavFileSettings instance)
        {
            this.Instance = instance;
        }

        public bool ReplaceSavedFile
        {
            get { return Instance.ReplaceSavedFile; }
            set { Instance.ReplaceSavedFile = value; }
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            // The cast keeps the number, so a DalleVex.API value with no matching API3 member
            // comes back as an unnamed enum value rather than failing.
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
