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
    /// The settings of a POLQA measurement: the reference signal (built-in or a file), the analysis
    /// mode, the ITU version, the level and resampling adjustments, high accuracy, the overall
    /// level reference, the extra acquisition time, and the files an averaged measurement scores.
    /// </summary>
    public class PolqaSettingsKind : MeasurementSettingsKind
    {
        public PolqaSettingsKind()
        {
            RefSignalType = Add(new EnumKind<PolqaSignalType>("RefSignalType", PolqaSignalType.Superwideband));
            ReferenceFileHandle = Add(new CustomKind<BlobHandle>("ReferenceFileHandle"));
            AnalysisMode = Add(new EnumKind<PolqaAnalysisMode>("AnalysisMode", PolqaAnalysisMode.SuperWideband));
            ItuVersion = Add(new EnumKind<PolqaItuVersion>("ItuVersion", PolqaItuVersion.Polqa_2_4));
            AutoLevelAlignmentAdjustment = Add(new BoolKind("AutoLevelAlignmentAdjustment", true));
            AutoResamplingAdjustment = Add(new BoolKind("AutoResamplingAdjustment", true));
            HighAccuracyMode = Add(new BoolKind("HighAccuracyMode"));
            OlReference = Add(new DoubleKind("OlReference", Unit.dB, 79));
            ExtendAcquisition = Add(new DoubleKind("ExtendAcquisition", Unit.Seconds, 0.5, null, 0));
            AverageSettings = Add(new PerceptualAverageSettingsKind());
            ReferenceFileHandle.ValueChanged += (s, e) => ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
            RefSignalType.ValueChanged += (s, e) => ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
        }

        public EnumKind<PolqaSignalType> RefSignalType { get; }

        /// <summary>The reference file when the signal is PolqaSignalReferenceFile, else null.</summary>
        public CustomKind<BlobHandle> ReferenceFileHandle { get; }

        public EnumKind<PolqaAnalysisMode> AnalysisMode { get; }

        public EnumKind<PolqaItuVersion> ItuVersion { get; }

        public BoolKind AutoLevelAlignmentAdjustment { get; }

        public BoolKind AutoResamplingAdjustment { get; }

        public BoolKind HighAccuracyMode { get; }

        /// <summary>The overall listening level the scores refer to.</summary>
        public DoubleKind OlReference { get; }

        /// <summary>The time acquired after the reference signal.</summary>
        public DoubleKind ExtendAcquisition { get; }

        public PerceptualAverageSettingsKind AverageSettings { get; }

        /// <summary>Raised when another reference signal is chosen.</summary>
        public event EventHandler ReferenceSignalChanged;

        /// <summary>The channels the instrument's POLQA licence scores (0 without the licence).</summary>
        public int NumberLicensedChannels
        {
            get { return State.Facade.OmManager.Instance?.HardwareInfo?.MaxPolqaChannels ?? 0; }
        }
    }
}
