using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The analog sine generator that runs beside the measurements (the analog output monitor, or
    /// a start step): its connector, frequency, level and enable per channel (two), precision
    /// tuning, output configuration and V-bias.
    /// </summary>
    public class AnalogOutputMonitorSettingsKind : ContainerKind
    {
        public const int ChannelCount = 2;

        public AnalogOutputMonitorSettingsKind(string name = "AnalogOutputMonitorSettings")
            : base(name)
        {
            Connector = Add(new EnumKind<OutputConnectorType>("Connector", OutputConnectorType.AnalogBalanced));
            Frequency = Add(new ClippedFrequencyKind("Frequency", 1000, SquareGeneratorKind.MinFrequency, SquareGeneratorKind.MaxFrequency));
            Ampl = Add(new AmplKind("Ampl", Unit.Volts, 0.1, 0, double.MaxValue, ChannelCount));
            Ch1Enabled = Add(new BoolKind("Ch1Enabled", true));
            Ch2Enabled = Add(new BoolKind("Ch2Enabled", true));
            PrecisionTune = Add(new BoolKind("PrecisionTune"));
            AnalogOutputConfiguration = Add(new AnalogOutputConfigurationKind("AnalogOutputConfiguration"));
            VBiasKind = Add(new AdcTestKind());
        }

        public EnumKind<OutputConnectorType> Connector { get; }

        public ClippedFrequencyKind Frequency { get; }

        /// <summary>The level of each channel.</summary>
        public AmplKind Ampl { get; }

        public BoolKind Ch1Enabled { get; }

        public BoolKind Ch2Enabled { get; }

        public BoolKind PrecisionTune { get; }

        public AnalogOutputConfigurationKind AnalogOutputConfiguration { get; }

        /// <summary>The V-bias on the output.</summary>
        public AdcTestKind VBiasKind { get; }
    }
}
