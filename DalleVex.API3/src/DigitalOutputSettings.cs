/*
 * Forwards digital output settings to a wrapped DalleVex.API object for COM clients. The sample
 * rate comes back as a new DoubleSetting wrapper, while bit depth, dither and the per-side
 * validity bits pass straight through.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalOutputSettings
    {
        internal IDigitalOutputSettings Instance { get; private set; }
        internal DigitalOutputSettings(IDigitalOutputSettings instance) { Instance = instance; }
        public DoubleSetting SampleRate { get { return new DoubleSetting(Instance.SampleRate); } }
        public int BitDepth { get { return Instance.BitDepth; } set { Instance.BitDepth = value; } }
        public bool Dither { get { return Instance.Dither; } set { Instance.Dither = value; } }
        public ValidityBitType GetValidityBit(ValidityBitSide side) { return (ValidityBitType)Instance.GetValidityBit((DalleVex.API.ValidityBitSide)side); }
        /// <summary>
        /// Both the side and the validity type are cast by number, so their values must line up
        /// with the API's enums.
        /// </summary>
        public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) { Instance.SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid); }
    }
}
