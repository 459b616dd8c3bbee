/*
 * Exposes HDMI ARC output settings to COM clients by forwarding to Instance. Enum members are cast
 * by number between the two namespaces, CustomEdid carries a raw byte array in both directions,
 * and SampleRate returns a fresh DoubleSetting on each read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiArcOutputSettings
   {
      internal IHdmiArcOutputSettings Instance { get; }

      internal HdmiArcOutputSettings(IHdmiArcOutputSettings instance)
      {
         Instance = instance;
      }

      public ArcPhysicalLayerMode PhysicalLayer { get => (ArcPhysicalLayerMode)Instance.PhysicalLayer; set => Instance.PhysicalLayer = (DalleVex.API.ArcPhysicalLayerMode)value; }

      /// <summary>
      /// Cast by underlying value, so an undefined ArcTransmitterNegotiation value passes through
      /// to the instance unchecked.
      /// </summary>
      public ArcTransmitterNegotiation TransmitterNegotiation { get => (ArcTransmitterNegotiation)Instance.TransmitterNegotiation; set => Instance.TransmitterNegotiation = (DalleVex.API.ArcTransmitterNegotiation)value; }

      /// <summary>
      /// The byte array goes to and from the instance as is; its length and layout are not checked
      /// in this wrapper.
      /// </summary>
      public byte[] CustomEdid { get => Instance.CustomEdid; set => Instance.CustomEdid = value; }

      public void SendCec(CecCommandTypeEnum command) => Instance.SendCec((DalleVex.API.CecCommandTypeEnum)command);

      #region IDigitalOutputSettings

      /// <summary>
      /// Every read constructs a new DoubleSetting, so references from separate reads are not
      /// equal.
      /// </summary>
      public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public bool Dither { get => Instance.Dither; set => Instance.Dither = value; }

      public ValidityBitType GetValidityBit(ValidityBitSide side) => (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side);

      public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) => Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);

      #endregion
   }
}
