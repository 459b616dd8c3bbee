using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// COM-visible wrapper over the Audio InfoFrame fields that the generator sends. Every field
   /// reads from or writes to the same underlying frame.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiAudioInfoFrameSettings
   {
      internal IHdmiAudioInfoFrameSettings Instance { get; }

      internal HdmiAudioInfoFrameSettings(IHdmiAudioInfoFrameSettings instance)
      {
         Instance = instance;
      }

      #region Audio InfoFrame Fields

      /// <summary>
      /// When the generator settings change, automatically generates defaults for all other
      /// Audio InfoFrame fields.
      /// </summary>
      public bool Auto { get => Instance.Auto; set => Instance.Auto = value; }

      /// <summary>
      /// Shows or sets the audio layout (Speaker Placement) that is supplied in the InfoFrame.
      /// </summary>
      public HdmiSpeakerAllocation SpeakerAllocation { get => (HdmiSpeakerAllocation)Instance.SpeakerAllocation; set => Instance.SpeakerAllocation = (DalleVex.API.HdmiSpeakerAllocation)value; }

      /// <summary>
      /// Set the Audio InfoFrame bytes.
      /// Please see Hdmi_AudioInfoFrame_Summary_AuxInfo.pdf document
      /// for a description of the Audio InfoFrame format.
      /// IF SETTING, IT IS ONLY REQUIRED TO SET BYTES 0 through 5.
      /// </summary>
      public byte[] InfoFrameBytes { get => Instance.InfoFrameBytes; set => Instance.InfoFrameBytes = value; }

      /// <summary>
      /// Shows or sets the Audio InfoFrame's Audio Coding Type field.
      /// CT3, CT2, CT1, and CT0 are bits 7, 6, 5, and 4 of byte #0.
      /// </summary>
      public AudioInfoFrameCodingType CodingType { get => (AudioInfoFrameCodingType)Instance.CodingType; set => Instance.CodingType = (DalleVex.API.AudioInfoFrameCodingType)value; }

      /// <summary>
      /// Shows or sets the Audio InfoFrame's Channel Count field.
      /// CC2, CC1, and CC0 are bits 2, 1, and 0 of byte #0.
      /// </summary>
      public AudioInfoFrameChannelCount ChannelCount { get => (AudioInfoFrameChannelCount)Instance.ChannelCount; set => Instance.ChannelCount = (DalleVex.API.AudioInfoFrameChannelCount)value; }

      /// <summary>
      /// Shows or sets the Audio InfoFrame's Sampling Frequency field.
      /// SF2, SF1, and SF0 are bits 4, 3, and 2 of byte #1.
      /// </summary>
      public AudioInfoFrameSamplingFrequency SamplingFrequency { get => (AudioInfoFrameSamplingFrequency)Instance.SamplingFrequency; set => Instance.SamplingFrequency = (DalleVex.API.AudioInfoFrameSamplingFrequency)value; }

      /// <summary>
      /// Shows or sets the Audio InfoFrame's Sample Size field.
      /// SS1 and SS0 are bits 1 and 0 of byte #1.
      /// </summary>
      public AudioInfoFrameSampleSize SampleSize { get => (AudioInfoFrameSampleSize)Instance.SampleSize; set => Instance.SampleSize = (DalleVex.API.AudioInfoFrameSampleSize)value; }

      /// <summary>
      /// Written like the fields above; with Auto set, this value may be regenerated when the
      /// generator settings change.
      /// </summary>
      public AudioInfoFrameLevelShiftValue LevelShift { get => (AudioInfoFrameLevelShiftValue)Instance.LevelShift; set => Instance.LevelShift = (DalleVex.API.AudioInfoFrameLevelShiftValue)value; }

      /// <summary>
      /// This enumeration maps to the Downmix Inhibit flag, the same field that the analyzer-side
      /// values class reports.
      /// </summary>
      public AudioInfoFrameInhibitDownmixFlag Downmix { get => (AudioInfoFrameInhibitDownmixFlag)Instance.Downmix; set => Instance.Downmix = (DalleVex.API.AudioInfoFrameInhibitDownmixFlag)value; }

      #endregion
   }
}
