/*
 * Groups the nine settings of the two analog outputs as children of one container. Each is built
 * and added in the constructor and exposed as a read-only property, so any change goes through the
 * kinds themselves.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The advanced configuration of the two analog outputs: each channel's balanced and
    /// unbalanced source impedance, balanced configuration (normal or a common-mode test) and
    /// polarity; with <see cref="TrackCh1"/> channel 2 follows channel 1.
    /// </summary>
    public class AnalogOutputConfigurationKind : ContainerKind
    {
        /// <summary>
        /// Takes a default name, which a caller may replace.
        /// </summary>
        public AnalogOutputConfigurationKind(string name = "AdvancedAnalogOutputConfiguration")
            : base(name)
        {
            // Channel 2 tracks channel 1 by default, and both balanced configurations start at
            // Normal; the impedances and the inverts take their kinds' own defaults.
            TrackCh1 = Add(new BoolKind("TrackCh1", true));
            AnalogBalOutputTerm1 = Add(new EnumKind<AnalogBalancedSourceImpedance>("AnalogBalOutputTerm1"));
            AnalogBalOutputTerm2 = Add(new EnumKind<AnalogBalancedSourceImpedance>("AnalogBalOutputTerm2"));
            AnalogUnbalOutputTerm1 = Add(new EnumKind<AnalogUnbalancedSourceImpedance>("AnalogUnbalOutputTerm1"));
            AnalogUnbalOutputTerm2 = Add(new EnumKind<AnalogUnbalancedSourceImpedance>("AnalogUnbalOutputTerm2"));
            AnalogOutputConfiguration1 = Add(new EnumKind<AnalogBalancedOutputConfigurationType>("AnalogOutputConfiguration1", AnalogBalancedOutputConfigurationType.Normal));
            AnalogOutputConfiguration2 = Add(new EnumKind<AnalogBalancedOutputConfigurationType>("AnalogOutputConfiguration2", AnalogBalancedOutputConfigurationType.Normal));
            Channel1Invert = Add(new BoolKind("Channel1Invert"));
            Channel2Invert = Add(new BoolKind("Channel2Invert"));
        }

        /// <summary>Whether channel 2 takes channel 1's configuration.</summary>
        public BoolKind TrackCh1 { get; }

        /// <summary>
        /// Channel 1's balanced source impedance; the number at the end of each name below is the
        /// output channel it belongs to.
        /// </summary>
        public EnumKind<AnalogBalancedSourceImpedance> AnalogBalOutputTerm1 { get; }

        public EnumKind<AnalogBalancedSourceImpedance> AnalogBalOutputTerm2 { get; }

        public EnumKind<AnalogUnbalancedSourceImpedance> AnalogUnbalOutputTerm1 { get; }

        public EnumKind<AnalogUnbalancedSourceImpedance> AnalogUnbalOutputTerm2 { get; }

        public EnumKind<AnalogBalancedOutputConfigurationType> AnalogOutputConfiguration1 { get; }

        public EnumKind<AnalogBalancedOutputConfigurationType> AnalogOutputConfiguration2 { get; }

        public BoolKind Channel1Invert { get; }

        public BoolKind Channel2Invert { get; }
    }
}
