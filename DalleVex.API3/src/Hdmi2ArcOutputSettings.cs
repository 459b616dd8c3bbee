/*
 * Wraps an HDMI ARC output's settings for COM clients and forwards each member to Instance. Enum
 * values are cast by number between the DalleVex.API3 and DalleVex.API types, and SampleRate hands
 * back a fresh DoubleSetting built over the instance's setting.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2ArcOutputSettings
   {
      internal IHdmi2ArcOutputSettings Instance { get; }

      internal Hdmi2ArcOutputSettings(IHdmi2ArcOutputSettings instance)
      {
         Instance = instance;
      }

      public ArcTransmitterNegotiation TransmitterNegotiation { get => (ArcTransmitterNegotiation)Instance.TransmitterNegotiation; set => Instance.TransmitterNegotiation = (DalleVex.API.ArcTransmitterNegotiation)value; }

      public void SendCec(CecCommandTypeEnum command) => Instance.SendCec((DalleVex.API.CecCommandTypeEnum)command);

      #region IDigitalOutputSettings

      /// <summary>
      /// A new DoubleSetting is built on every read, so two reads give distinct objects; compare
      /// their values, never their references.
      /// </summary>
      public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public bool Dither { get => Instance.Dither; set => Instance.Dither = value; }

      public ValidityBitType GetValidityBit(ValidityBitSide side) => (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side);

      /// <summary>
      /// Both arguments are cast by number, so a ValidityBitSide or ValidityBitType member added on
      /// one side only would map to a different or undefined value on the other.
      /// </summary>
      public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) => Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);

      #endregion
   }
}
