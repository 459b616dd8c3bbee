namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TargetChannelRegulationSettings
    {
        internal readonly ITargetChannelRegulationSettings Instance;

        internal TargetChannelRegulationSettings(ITargetChannelRegulationSettings instance)
        {
            Instance = instance;
        }

        public RegulationTarget TargetType
        {
            get => Instance.TargetType;
            set => Instance.TargetType = value;
        }

        public DoubleSetting TargetValue => new DoubleSetting(Instance.TargetValue);

        public RegulationSource AdjustSource
        {
            get => Instance.AdjustSource;
            set => Instance.AdjustSource = value;
        }

        public DoubleSetting StartValue => new DoubleSetting(Instance.StartValue);

        public DoubleSetting StopValue => new DoubleSetting(Instance.StopValue);

        public InputChannelIndex TargetChannel
        {
            get => Instance.TargetChannel;
            set => Instance.TargetChannel = value;
        }

        public int InitialSteps
        {
            get => Instance.InitialSteps;
            set => Instance.InitialSteps = value;
        }

        public TelviRixInputSelection RegulationInput
        {
            get => Instance.RegulationInput;
            set => Instance.RegulationInput = value;
        }
    }
}
