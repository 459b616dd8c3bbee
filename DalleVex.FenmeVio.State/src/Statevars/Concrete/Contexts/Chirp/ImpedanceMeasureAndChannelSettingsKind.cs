using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How impedance is measured: from the drive voltage, the sense voltage or both, on which
    /// drivers, and the channel an amplifier's gain is corrected on.
    /// </summary>
    public class ImpedanceMeasureAndChannelSettingsKind : ContainerKind
    {
        public ImpedanceMeasureAndChannelSettingsKind(string name = "ChannelSettings")
            : base(name)
        {
            TestConfiguration = Add(new EnumKind<ImpedanceMeasurementType>("TestConfiguration", ImpedanceMeasurementType.VdrvrAndVsense));
            Drivers = Add(new DriverChannelCollectionKind());
            CorrectionChannel = Add(new IntKind("CorrectionChannel", 0, 0, null, "Channel"));
            IsAmplifierOutput = Add(new BoolKind("IsAmplifierOutput"));
            VdrvrAndVsenseConfigAllowed = AddTransient(new BoolKind("VdrvrAndVsenseConfigAllowed", true));
            VdrvrOnlyConfigAllowed = AddTransient(new BoolKind("VdrvrOnlyConfigAllowed", true));
            VdrvrChannelActive = AddTransient(new BoolKind("VdrvrChannelActive", true));
            VsenseChannelActive = AddTransient(new BoolKind("VsenseChannelActive", true));
            TestConfiguration.ValueChanged += (s, e) => ChangeBatch.Commit(
                new ScalarChange(VdrvrChannelActive, TestConfiguration.Value != ImpedanceMeasurementType.VsenseOnly),
                new ScalarChange(VsenseChannelActive, TestConfiguration.Value != ImpedanceMeasurementType.VdrvrOnly));
            CorrectionChannel.SetActiveRule(ActiveRuleType.Normal, () => IsAmplifierOutput.Value, IsAmplifierOutput);
        }

        public EnumKind<ImpedanceMeasurementType> TestConfiguration { get; }

        public DriverChannelCollectionKind Drivers { get; }

        /// <summary>The input channel the amplifier's output is read on to correct its gain.</summary>
        public IntKind CorrectionChannel { get; }

        /// <summary>Whether the drivers are fed by an amplifier whose gain is corrected.</summary>
        public BoolKind IsAmplifierOutput { get; }

        /// <summary>Whether both voltages can be measured; the setup's inputs decide it.</summary>
        public BoolKind VdrvrAndVsenseConfigAllowed { get; }

        /// <summary>Whether the drive voltage alone can be measured; the setup's inputs decide it.</summary>
        public BoolKind VdrvrOnlyConfigAllowed { get; }

        public BoolKind VdrvrChannelActive { get; }

        public BoolKind VsenseChannelActive { get; }
    }
}
