using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a noise recorder: how it reads, and the bandwidth.</summary>
    public class NoiseRecorderSettingsKind : MeasurementSettingsKind
    {
        public NoiseRecorderSettingsKind()
        {
            RecorderSettings = Add(new RecorderSettingsKind());
            AnalogInputBandwidth = Add(new EnumKind<SignalAnalyzerBandwidthType>("AnalogInputBandwidth", SignalAnalyzerBandwidthType.TrackSetup));
            MaxAnalogInputBandwidth = AddTransient(new DoubleKind("MaxAnalogInputBandwidth", Unit.Hertz, double.MaxValue));
        }

        public RecorderSettingsKind RecorderSettings { get; }

        public EnumKind<SignalAnalyzerBandwidthType> AnalogInputBandwidth { get; }

        /// <summary>
        /// The highest sample rate the inputs run at, which bounds the bandwidths offered; the
        /// setup keeps it (no bound until then).
        /// </summary>
        public DoubleKind MaxAnalogInputBandwidth { get; }
    }
}
