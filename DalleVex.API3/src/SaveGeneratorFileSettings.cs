/*
 * Wraps an ISaveGeneratorFileSettings so COM clients can set how a generator file is saved: the
 * replace flag, audio type, WAV bit depth, folder name and file name. Each property forwards
 * directly to the inner object, and the two enum properties are cast numerically between the
 * DalleVex.API3 and DalleVex.API types.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SaveGeneratorFileSettings
    {
        /// <summary>
        /// The constructor is internal, so only this assembly creates these wrappers, for example
        /// SaveGeneratorWaveformStep.WaveformSettings.
        /// </summary>
        internal ISaveGeneratorFileSettings Instance { get; }

        internal SaveGeneratorFileSettings(ISaveGeneratorFileSettings instance)
        {
            this.Instance = instance;
        }

        public bool ReplaceSavedFile
        {
            get { return Instance.ReplaceSavedFile; }
            set { Instance.ReplaceSavedFile = value; }
        }

        public FileAudioType AudioType
        {
            get { return (FileAudioType)Instance.AudioType; }
            set { Instance.AudioType = (DalleVex.API.FileAudioType)value; }
        }

        public WavExportBitDepth BitDepth
        {
            get { return (WavExportBitDepth)Instance.BitDepth; }
            set { Instance.BitDepth = (DalleVex.API.WavExportBitDepth)value; }
        }

        public string FolderName
        {
            get { return Instance.FolderName; }
            set { Instance.FolderName = value; }
        }

        public string FileName
        {
            get { return Instance.FileName; }
            set { Instance.FileName = value; }
        }
    }
}
