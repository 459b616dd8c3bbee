/*
 * Forwards HDMI eARC output settings to Instance for COM clients. The audio format and the
 * validity-bit values are cast by number between matching enums, SaveCds returns the instance's
 * result unchanged, and SampleRate wraps the instance's setting in a new DoubleSetting on each
 * read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2EArcOutputSettings
   {
      internal IHdmi2EArcOutputSettings Instance { get; }

      internal Hdmi2EArcOutputSettings(IHdmi2EArcOutputSettings instance)
      {
         Instance = instance;
      }

      /// <summary>
      /// Cast by underlying value in both directions, so the DalleVex.API3 and DalleVex.API
      /// EArcAudioFormat enums must stay numerically aligned.
      /// </summary>
      public EArcAudioFormat AudioFormat { get => (EArcAudioFormat)Instance.AudioFormat; set => Instance.AudioFormat = (DalleVex.API.EArcAudioFormat)value; }

      /// <summary>
      /// Exports compressed audio sample data in .cds format for the current generator settings.
      /// </summary>
      /// <param name="fileName">Output filename.</param>
      public bool SaveCds(string fileName) => Instance.SaveCds(fileName);

      #region IDigitalOutputSettings

      /// <summary>
      /// Each read builds a separate DoubleSetting object, so a caller should keep one reference
      /// rather than compare two reads.
      /// </summary>
      public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public bool Dither { get => Instance.Dither; set => Instance.Dither = value; }

      /// <summary>
      /// The returned value is cast back by number, so an undefined value from the instance reaches
      /// the caller as an unnamed ValidityBitType.
      /// </summary>
      public ValidityBitType GetValidityBit(ValidityBitSide side) => (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side);

      public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) => Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);

      #endregion


   }
}
