/*
 * Exposes HDMI output settings to COM clients, forwarding each member to Instance. Enum properties
 * for audio format, frame rate, resolution, colour depth and CEC address are cast by number
 * between the DalleVex.API3 and DalleVex.API enums. StatusBits and SampleRate are returned as new
 * wrapper objects over the instance's own sub-settings. The class holds no state besides Instance,
 * so two wrappers over one instance see the same values.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2OutputSettings
   {
      internal IHdmi2OutputSettings Instance { get; }

      internal Hdmi2OutputSettings(IHdmi2OutputSettings instance)
      {
         Instance = instance;
      }

      /// <summary>
      /// Casting by underlying value means a member reordered or added in only one HdmiAudioFormat
      /// enum would silently select a different format.
      /// </summary>
      public HdmiAudioFormat AudioFormat { get => (HdmiAudioFormat)Instance.AudioFormat; set => Instance.AudioFormat = (DalleVex.API.HdmiAudioFormat)value; }

      /// <summary>
      /// Same numeric cast applies; an out-of-range HdmiFrameRate value is not rejected here.
      /// </summary>
      public HdmiFrameRate FrameRate { get => (HdmiFrameRate)Instance.FrameRate; set => Instance.FrameRate = (DalleVex.API.HdmiFrameRate)value; }

      public HdmiVideoResolution VideoResolution { get => (HdmiVideoResolution)Instance.VideoResolution; set => Instance.VideoResolution = (DalleVex.API.HdmiVideoResolution)value; }

      public bool PassThrough { get => Instance.PassThrough; set => Instance.PassThrough = value; }

      /// <summary>
      /// Colour depth is cast by number, so both HdmiColorDepth enums must share member values.
      /// </summary>
      public HdmiColorDepth ColorDepth { get => (HdmiColorDepth)Instance.ColorDepth; set => Instance.ColorDepth = (DalleVex.API.HdmiColorDepth)value; }

      public CecDeviceType CecLogicalAddress { get => (CecDeviceType)Instance.CecLogicalAddress; set => Instance.CecLogicalAddress = (DalleVex.API.CecDeviceType)value; }

      public bool EnableHdcpEncryption { get => Instance.EnableHdcpEncryption; set => Instance.EnableHdcpEncryption = value; }

      /// <summary>
      /// Only forwarded; how this flag interacts with the values in StatusBits is decided by the
      /// wrapped instance.
      /// </summary>
      public bool AutoStatusBits { get => Instance.AutoStatusBits; set => Instance.AutoStatusBits = value; }

      /// <summary>
      /// A new DigitalOutputStatusBitsSettings is created on every read, so the returned objects
      /// differ even when they cover the same status bits.
      /// </summary>
      public DigitalOutputStatusBitsSettings StatusBits => new DigitalOutputStatusBitsSettings(Instance.StatusBits);

      /// <summary>
      /// Save HDMI sink EDID to a file.
      /// </summary>
      /// <param name="fileName">Destination of file to save EDID to.</param>
      public void SaveEdid(string fileName) => Instance.SaveEdid(fileName);

      #region IDigitalOutputSettings

      /// <summary>
      /// Each read builds a separate DoubleSetting over Instance.SampleRate.
      /// </summary>
      public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public bool Dither { get => Instance.Dither; set => Instance.Dither = value; }

      public ValidityBitType GetValidityBit(ValidityBitSide side) => (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side);

      /// <summary>
      /// Side and value are each cast by number into the DalleVex.API enums before forwarding.
      /// </summary>
      public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) => Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);

      #endregion
   }
}
