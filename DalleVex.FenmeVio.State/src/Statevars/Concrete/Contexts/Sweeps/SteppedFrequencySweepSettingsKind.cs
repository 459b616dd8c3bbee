using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a stepped frequency sweep: the sweep signal the analyzer expects and the one
    /// the generator plays, the channel an external sweep is followed on, and the bandpass
    /// selectivity.
    /// </summary>
    public class SteppedFrequencySweepSettingsKind : MeasurementSettingsKind
    {
        public SteppedFrequencySweepSettingsKind()
        {
            ExternalModeChannelOfInterest = Add(new IntKind("ExternalModeChannelOfInterest", 0, 0, null, "Channel"));
            AnalyzerSignalSettings = Add(new FrequencySweepSignalSettingsKind("AnalyzerSignalSettings"));
            GeneratorSignalSettings = Add(new FrequencySweepSignalSettingsKind("GeneratorSignalSettings"));
            Selectivity = Add(new EnumKind<BandpassSweepSelectivityType>("Selectivity", BandpassSweepSelectivityType.Octave24));
            SignalMismatch = AddTransient(new BoolKind("SignalMismatch"));
            foreach (IScalarKind kind in new IScalarKind[] { AnalyzerSignalSettings.Signal, AnalyzerSignalSettings.SignalHandle, GeneratorSignalSettings.Signal, GeneratorSignalSettings.SignalHandle })
                kind.ValueChanged += (s, e) => UpdateMismatch();
        }

        /// <summary>The input channel an external sweep is followed on (0 = Ch1).</summary>
        public IntKind ExternalModeChannelOfInterest { get; }

        public FrequencySweepSignalSettingsKind AnalyzerSignalSettings { get; }

        public FrequencySweepSignalSettingsKind GeneratorSignalSettings { get; }

        public EnumKind<BandpassSweepSelectivityType> Selectivity { get; }

        /// <summary>Whether the generator plays another sweep signal than the analyzer expects.</summary>
        public BoolKind SignalMismatch { get; }

        private void UpdateMismatch()
        {
            bool mismatch = AnalyzerSignalSettings.Signal.Value != GeneratorSignalSettings.Signal.Value
                            || !BlobHandle.HandlesAreEqual(AnalyzerSignalSettings.SignalHandle.Value, GeneratorSignalSettings.SignalHandle.Value);
            if (SignalMismatch.Value != mismatch)
                ChangeBatch.Commit(new ScalarChange(SignalMismatch, mismatch));
        }
    }
}
