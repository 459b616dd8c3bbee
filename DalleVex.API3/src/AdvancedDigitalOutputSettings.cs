using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for the advanced digital output settings. Level-type values are
    /// returned as DoubleSetting wrappers, and the flags and modes are plain properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AdvancedDigitalOutputSettings
    {
        internal DalleVex.API.IAdvancedDigitalOutputSettings Instance { get; }

        internal AdvancedDigitalOutputSettings(DalleVex.API.IAdvancedDigitalOutputSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: OutputLevelMode
        public OutputLevelType OutputLevelMode
        {
            get { return (OutputLevelType)Instance.OutputLevelMode; }
            set { Instance.OutputLevelMode = (DalleVex.API.OutputLevelType)value; }
        }
        // Property Get/Let handlers for: WaveformLevel
        public DoubleSetting WaveformLevel
        {
            // Read-only at this level, so to change the level a client sets it through the
            // returned DoubleSetting.
            get { return new DoubleSetting(Instance.WaveformLevel); }
        }
        // Property Get/Let handlers for: CommonModeOn
        public bool CommonModeOn
        {
            get { return Instance.CommonModeOn; }
            set { Instance.CommonModeOn = value; }
        }
        // Property Get/Let handlers for: CommonModeLevel
        public DoubleSetting CommonModeLevel
        {
            get { return new DoubleSetting(Instance.CommonModeLevel); }
        }
        // Property Get/Let handlers for: CommonModeFreq
        public DoubleSetting CommonModeFreq
        {
            get { return new DoubleSetting(Instance.CommonModeFreq); }
        }
        // Property Get/Let handlers for: RiseTimeMode
        public RiseTimeType RiseTimeMode
        {
            get { return (RiseTimeType)Instance.RiseTimeMode; }
            set { Instance.RiseTimeMode = (DalleVex.API.RiseTimeType)value; }
        }
        // Property Get/Let handlers for: RiseTime
        public DoubleSetting RiseTime
        {
            get { return new DoubleSetting(Instance.RiseTime); }
        }
        // Property Get/Let handlers for: NoiseOn
        public bool NoiseOn
        {
            get { return Instance.NoiseOn; }
            set { Instance.NoiseOn = value; }
        }
        // Property Get/Let handlers for: NoiseLevel
        public DoubleSetting NoiseLevel
        {
            get { return new DoubleSetting(Instance.NoiseLevel); }
        }
        // Property Get/Let handlers for: Invert
        public bool Invert
        {
            get { return Instance.Invert; }
            set { Instance.Invert = value; }
        }
        // Property Get/Let handlers for: ParityError
        public bool ParityError
        {
            get { return Instance.ParityError; }
            set { Instance.ParityError = value; }
        }
        // Property Get/Let handlers for: AutoIncLa
        public bool AutoIncLa
        {
            get { return Instance.AutoIncLa; }
            set { Instance.AutoIncLa = value; }
        }
        // Property Get/Let handlers for: AutoIncTod
        public bool AutoIncTod
        {
            get { return Instance.AutoIncTod; }
            set { Instance.AutoIncTod = value; }
        }
        // Property Get/Let handlers for: UserDefinedCrcChA
        public bool UserDefinedCrcChA
        {
            // The flag and the CRC value for each channel are separate properties, and this
            // wrapper does not tie one to the other.
            get { return Instance.UserDefinedCrcChA; }
            set { Instance.UserDefinedCrcChA = value; }
        }
        // Property Get/Let handlers for: CrcChA
        public int CrcChA
        {
            get { return Instance.CrcChA; }
            set { Instance.CrcChA = value; }
        }
        // Property Get/Let handlers for: UserDefinedCrcChB
        public bool UserDefinedCrcChB
        {
            get { return Instance.UserDefinedCrcChB; }
            set { Instance.UserDefinedCrcChB = value; }
        }
        // Property Get/Let handlers for: CrcChB
        public int CrcChB
        {
            get { return Instance.CrcChB; }
            set { Instance.CrcChB = value; }
        }
    }
}
