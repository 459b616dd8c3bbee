/*
 * Exposes S/PDIF digital output settings to COM clients by wrapping an
 * API.ISpdifDigitalOutputSettings and forwarding each property get and set to it. Enum values are
 * cast by number between this namespace's enums and the DalleVex.API enums. Members shared with
 * general digital output settings reach the object through an as-cast to
 * API.IDigitalOutputSettings on every access. Nested objects such as Metadata and SampleRate are
 * wrapped anew on each read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class SpdifDigitalOutputSettings
    {
        /// <summary>
        /// This property allows access to any non.NET wrapped methods and properties.  Should only be used when
        /// non-wrapped methods and properties are needed
        /// </summary> 
        internal API.ISpdifDigitalOutputSettings Instance { get; }

        /// <summary>
        /// The instance is stored without a check, so a null one only shows up as an exception on
        /// the first member access.
        /// </summary>
        internal SpdifDigitalOutputSettings(API.ISpdifDigitalOutputSettings instance)
        {
            this.Instance = instance;
        }

        public bool ProfessionalMode
        {
            get { return Instance.ProfessionalMode; }
            set { Instance.ProfessionalMode = value; }
        }

        public SpdifOutputMetadata Metadata
        {
            // Each read builds a new wrapper around the current metadata object, so two reads give
            // two distinct wrapper instances.
            get { return new SpdifOutputMetadata(Instance.Metadata); }
        }

        public ScaleDigitalOutputFreqBy ScaleFreqBy
        {
            // Enum casts keep the underlying number, so each ScaleDigitalOutputFreqBy value maps
            // to the API member with the same number.
            get { return (ScaleDigitalOutputFreqBy)Instance.ScaleFreqBy; }
            set { Instance.ScaleFreqBy = (DalleVex.API.ScaleDigitalOutputFreqBy)value; }
        }

        public double ScaleFreqByFixedRate
        {
            get { return Instance.ScaleFreqByFixedRate; }
            set { Instance.ScaleFreqByFixedRate = value; }
        }

        // IDigitalOutputSettings
        public DoubleSetting SampleRate
        {
            // If the wrapped object does not implement API.IDigitalOutputSettings, the as-cast
            // yields null and this access throws NullReferenceException.
            get { return new DoubleSetting((Instance as API.IDigitalOutputSettings).SampleRate); }
        }
        public int BitDepth
        {
            get { return (Instance as API.IDigitalOutputSettings).BitDepth; }
            set { (Instance as API.IDigitalOutputSettings).BitDepth = value; }
        }
        public bool Dither
        {
            get { return (Instance as API.IDigitalOutputSettings).Dither; }
            set { (Instance as API.IDigitalOutputSettings).Dither = value; }
        }
        public ValidityBitType GetValidityBit(ValidityBitSide side)
        {
            // The side argument and the returned validity type are both converted by number
            // between the two enum sets.
            return (ValidityBitType)(Instance as API.IDigitalOutputSettings).GetValidityBit((DalleVex.API.ValidityBitSide)side);
        }
        public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid)
        {
            (Instance as API.IDigitalOutputSettings).SetValidityBit((DalleVex.API.ValidityBitSide)side, (DalleVex.API.ValidityBitType)txValid);
        }
    }
}
