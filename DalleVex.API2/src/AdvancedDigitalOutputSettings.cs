namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AdvancedDigitalOutputSettings
    {
        internal readonly IAdvancedDigitalOutputSettings Instance;

        internal AdvancedDigitalOutputSettings(IAdvancedDigitalOutputSettings instance)
        {
            Instance = instance;
        }

        public OutputLevelType OutputLevelMode
        {
            get { return Instance.OutputLevelMode; }
            set { Instance.OutputLevelMode = value; }
        }


        public DoubleSetting WaveformLevel
        {
            get { return new DoubleSetting(Instance.WaveformLevel); }
        }


        public bool CommonModeOn
        {
            get { return Instance.CommonModeOn; }
            set { Instance.CommonModeOn = value; }
        }


        public DoubleSetting CommonModeLevel
        {
            get { return new DoubleSetting(Instance.CommonModeLevel); }
        }


        public DoubleSetting CommonModeFreq
        {
            get { return new DoubleSetting(Instance.CommonModeFreq); }
        }


        public RiseTimeType RiseTimeMode
        {
            get { return Instance.RiseTimeMode; }
            set { Instance.RiseTimeMode = value; }
        }


        public DoubleSetting RiseTime
        {
            get { return new DoubleSetting(Instance.RiseTime); }
        }


        public bool NoiseOn
        {
            get { return Instance.NoiseOn; }
            set { Instance.NoiseOn = value; }
        }


        public DoubleSetting NoiseLevel
        {
            get { return new DoubleSetting(Instance.NoiseLevel); }
        }


        public bool Invert
        {
            get { return Instance.Invert; }
            set { Instance.Invert = value; }
        }


        public bool ParityError
        {
            get { return Instance.ParityError; }
            set { Instance.ParityError = value; }
        }


        public bool AutoIncLa
        {
            get { return Instance.AutoIncLa; }
            set { Instance.AutoIncLa = value; }
        }


        public bool AutoIncTod
        {
            get { return Instance.AutoIncTod; }
            set { Instance.AutoIncTod = value; }
        }


        public bool UserDefinedCrcChA
        {
            get { return Instance.UserDefinedCrcChA; }
            set { Instance.UserDefinedCrcChA = value; }
        }


        public int CrcChA
        {
            get { return Instance.CrcChA; }
            set { Instance.CrcChA = value; }
        }


        public bool UserDefinedCrcChB
        {
            get { return Instance.UserDefinedCrcChB; }
            set { Instance.UserDefinedCrcChB = value; }
        }


        public int CrcChB
        {
            get { return Instance.CrcChB; }
            set { Instance.CrcChB = value; }
        }
    }
}
