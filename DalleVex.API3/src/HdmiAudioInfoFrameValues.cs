using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// Read-only COM-visible view of the Audio InfoFrame and the link values measured on the
   /// incoming HDMI signal.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiAudioInfoFrameValues
   {
      internal IHdmiAudioInfoFrameValues Instance { get; }

      internal HdmiAudioInfoFrameValues(IHdmiAudioInfoFrameValues instance)
      {
         Instance = instance;
      }

      #region Audio InfoFrame Fields

      /// <summary>
      /// Shows the audio layout (Speaker Placement) that is supplied in the InfoFrame.
      /// </summary>
      public HdmiSpeakerAllocation SpeakerAllocation => (HdmiSpeakerAllocation)Instance.SpeakerAllocation;

      /// <summary>
      /// Returns a view of the Audio InfoFrame's raw bytes.
      /// Please see Hdmi_AudioInfoFrame_Summary_AuxInfo.pdf document
      /// for a description of the Audio InfoFrame format.
      /// </summary>
      public byte[] InfoFrameBytes => Instance.InfoFrameBytes;

      /// <summary>
      ///  Shows the Audio InfoFrame's Audio Coding Type field.
      /// CT3, CT2, CT1, and CT0 are bits 7, 6, 5, and 4 of byte #0.
      /// </summary>
      public AudioInfoFrameCodingType CodingType => (AudioInfoFrameCodingType)Instance.CodingType;

      /// <summary>
      /// Shows the Audio InfoFrame's Channel Count field.
      /// CC2, CC1, and CC0 are bits 2, 1, and 0 of byte #0.
      /// </summary>
      public AudioInfoFrameChannelCount ChannelCount => (AudioInfoFrameChannelCount)Instance.ChannelCount;

      /// <summary>
      /// Shows the Audio InfoFrame's Sampling Frequency field.
      /// SF2, SF1, and SF0 are bits 4, 3, and 2 of byte #1.
      /// </summary>
      public AudioInfoFrameSamplingFrequency SamplingFrequency => (AudioInfoFrameSamplingFrequency)Instance.SamplingFrequency;

      /// <summary>
      /// Shows the Audio InfoFrame's Sample Size field.
      /// SS1 and SS0 are bits 1 and 0 of byte #1.
      /// </summary>
      public AudioInfoFrameSampleSize SampleSize => (AudioInfoFrameSampleSize)Instance.SampleSize;

      /// <summary>
      /// Shows the Audio InfoFrame's Level Shift Value field.
      /// </summary>
      public AudioInfoFrameLevelShiftValue LevelShift => (AudioInfoFrameLevelShiftValue)Instance.LevelShift;

      /// <summary>
      /// Shows the Audio InfoFrame's Downmix Inhibit Flag field.
      /// </summary>
      public AudioInfoFrameInhibitDownmixFlag Downmix => (AudioInfoFrameInhibitDownmixFlag)Instance.Downmix;

      #endregion

      #region Returned Analyzer Values

      /// <summary>
      /// N and CTS are the HDMI audio clock regeneration values. Audio sample rate = TMDS clock × N
      /// / (128 × CTS). For example, N 6144 at a CTS equal to the clock in kHz gives 48 kHz.
      /// </summary>
      public int N => Instance.N;

      public int CTS => Instance.CTS;

      public bool AvMute => Instance.AvMute;

      /// <summary>
      /// High-bit-rate audio packets are in use.
      /// </summary>
      public bool Hbr => Instance.Hbr;

      /// <summary>
      /// Returned as text, not as an enumeration, unlike the other fields of this type.
      /// </summary>
      public string AudioLayout => Instance.AudioLayout;

      public bool HdcpDecrypting => Instance.HdcpDecrypting;

      #endregion

   }
}
