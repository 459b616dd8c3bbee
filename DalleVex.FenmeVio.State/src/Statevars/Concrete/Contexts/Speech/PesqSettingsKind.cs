using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a PESQ measurement: the reference signal (built-in or a file), the analysis
    /// mode, the conformance adjustment, the extra acquisition time, and the files an averaged
    /// measurement scores.
    /// </summary>
    public class PesqSettingsKind : MeasurementSettingsKind
    {
        public PesqSettingsKind()
        {
            SignalType = Add(new EnumKind<PesqSignalType>("SignalType", PesqSignalType.NarrowbandMode));
            ReferenceFileHandle = Add(new CustomKind<BlobHandle>("ReferenceFileHandle"));
            AnalysisMode = Add(new EnumKind<PesqAnalysisMode>("AnalysisMode", PesqAnalysisMode.Narrowband));
            ConformanceAdjustment = Add(new BoolKind("ConformanceAdjustment"));
            ExtendAcquisition = Add(new DoubleKind("ExtendAcquisition", Unit.Seconds, 0.5, null, 0));
            AverageSettings = Add(new PerceptualAverageSettingsKind());
            ReferenceFileHandle.ValueChanged += (s, e) => ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
            SignalType.ValueChanged += (s, e) => ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
        }

        public EnumKind<PesqSignalType> SignalType { get; }

        /// <summary>The reference file when the signal is User, else null.</summary>
        public CustomKind<BlobHandle> ReferenceFileHandle { get; }

        public EnumKind<PesqAnalysisMode> AnalysisMode { get; }

        public BoolKind ConformanceAdjustment { get; }

        /// <summary>The time acquired after the reference signal.</summary>
        public DoubleKind ExtendAcquisition { get; }

        public PerceptualAverageSettingsKind AverageSettings { get; }

        /// <summary>Raised when another reference signal is chosen.</summary>
        public event EventHandler ReferenceSignalChanged;
    }
}
