/*
 * Wraps HDMI output settings for COM clients, with every member forwarded to Instance. Enums are
 * cast by number between the DalleVex.API3 and DalleVex.API types, and VideoColor converts through
 * ToAP and ToColor on each access. Metadata and SampleRate are returned as new wrapper objects
 * over the instance's own sub-settings. The N and CTS override values are stored separately from
 * the OverrideNCts flag, and this wrapper enforces no link between them.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiOutputSettings
   {
      internal IHdmiOutputSettings Instance { get; }

      internal HdmiOutputSettings(IHdmiOutputSettings instance)
      {
         Instance = instance;
      }

      public HdmiAudioFormat AudioFormat { get => (HdmiAudioFormat)Instance.AudioFormat; set => Instance.AudioFormat = (DalleVex.API.HdmiAudioFormat)value; }

      /// <summary>
      /// The HdmiVideoFormat value is cast by number, so both enum definitions must keep matching
      /// member values.
      /// </summary>
      public HdmiVideoFormat VideoFormat { get => (HdmiVideoFormat)Instance.VideoFormat; set => Instance.VideoFormat = (DalleVex.API.HdmiVideoFormat)value; }

      public bool PassThrough { get => Instance.PassThrough; set => Instance.PassThrough = value; }

      /// <summary>
      /// The getter converts the instance's colour with ToAP, and the setter converts back with
      /// ToColor, so each access makes its own conversion.
      /// </summary>
      public APColor VideoColor { get => Instance.VideoColor.ToAP(); set => Instance.VideoColor = value.ToColor(); }

      public HdmiColorDepth ColorDepth { get => (HdmiColorDepth)Instance.ColorDepth; set => Instance.ColorDepth = (DalleVex.API.HdmiColorDepth)value; }

      public bool EnableHdcpEncryption { get => Instance.EnableHdcpEncryption; set => Instance.EnableHdcpEncryption = value; }

      /// <summary>
      /// A new HdmiOutputMetadata is created on every read over Instance.Metadata; its properties
      /// forward to the same underlying metadata.
      /// </summary>
      public HdmiOutputMetadata Metadata => new HdmiOutputMetadata(Instance.Metadata);

      public bool OverrideNCts { get => Instance.OverrideNCts; set => Instance.OverrideNCts = value; }

      /// <summary>
      /// Only forwarded; whether this value is used depending on OverrideNCts is decided by the
      /// wrapped instance.
      /// </summary>
      public int OverrideNValue { get => Instance.OverrideNValue; set => Instance.OverrideNValue = value; }

      public int OverrideCtsValue { get => Instance.OverrideCtsValue; set => Instance.OverrideCtsValue = value; }

      /// <summary>
      /// Read-only here; the array comes straight from the instance, so check IsSinkEdidValid
      /// before relying on its contents.
      /// </summary>
      public byte[] SinkEdid => Instance.SinkEdid;

      public bool IsSinkEdidValid => Instance.IsSinkEdidValid;

      public CecDeviceType CecLogicalAddress { get => (CecDeviceType)Instance.CecLogicalAddress; set => Instance.CecLogicalAddress = (DalleVex.API.CecDeviceType)value; }

      /// <summary>
      /// Passed through as a plain flag with no checks in this wrapper.
      /// </summary>
      public bool VerifyDdcInSequence { get => Instance.VerifyDdcInSequence; set => Instance.VerifyDdcInSequence = value; }

      #region IDigitalOutputSettings

      /// <summary>
      /// Each read builds a separate DoubleSetting object.
      /// </summary>
      public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public bool Dither { get => Instance.Dither; set => Instance.Dither = value; }

      public ValidityBitType GetValidityBit(ValidityBitSide side) => (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side);

      public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) => Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);

      #endregion
   }
}
