namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsCalibration
    {
        internal readonly ITedsCalibration Instance;

        internal TedsCalibration(ITedsCalibration instance)
        {
            Instance = instance;
        }

        public TedsData Read()
        {
            return new TedsData(Instance.Read());
        }

        public void ApplyToSensitivity(TedsData data, InputChannelIndex ch)
        {
            Instance.ApplyToSensitivity(data.Instance, ch);
        }

        public void ApplyToDbsplReference(TedsData data, bool dbSpl1, bool dbSpl2)
        {
            Instance.ApplyToDbsplReference(data.Instance, dbSpl1, dbSpl2);
        }

        public TedsInterfaceType Interface
        {
            get => ((ITedsConnectionSettings)Instance).Interface;
            set => ((ITedsConnectionSettings)Instance).Interface = value;
        }

        public TransducerTedsChannel Source
        {
            get => ((ITedsConnectionSettings)Instance).Source;
            set => ((ITedsConnectionSettings)Instance).Source = value;
        }

        public int MicrophoneId
        {
            get => ((ITedsConnectionSettings)Instance).MicrophoneId;
            set => ((ITedsConnectionSettings)Instance).MicrophoneId = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsConnectionSettings
    {
        internal readonly ITedsConnectionSettings Instance;

        internal TedsConnectionSettings(ITedsConnectionSettings instance)
        {
            Instance = instance;
        }

        public TedsInterfaceType Interface
        {
            get => Instance.Interface;
            set => Instance.Interface = value;
        }

        public TransducerTedsChannel Source
        {
            get => Instance.Source;
            set => Instance.Source = value;
        }

        public int MicrophoneId
        {
            get => Instance.MicrophoneId;
            set => Instance.MicrophoneId = value;
        }
    }
}
