/*
 * Builds the settings tree of a transfer function measurement. The constructor adds each child
 * kind to the container with Add and keeps the returned instance in a get-only property, so
 * callers reach children with their own types. The children fall into groups: FFT and averaging,
 * stimulus matching, triggering, the reference source, time alignment, impulse response file
 * saving and nested sweep. The container is named Settings unless a name is passed.
 */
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
    /// The settings of a transfer function measurement: the FFT, its averaging and window, how the
    /// acquisition is matched to the stimulus or triggered, the reference and the time alignment.
    /// </summary>
    public class TransferFunctionSettingsKind : MeasurementSettingsKind
    {
        public TransferFunctionSettingsKind(string name = "Settings")
            : base(name)
        {
            // The FFT starts at FFT_16384 with one average, 50 percent overlap and a Hann window.
            FFTLength = Add(new EnumKind<FFTLength>("FFTLength", API.FFTLength.FFT_16384));
            Averages = Add(new IntKind("Averages", 1, 1));
            OverlapPercent = Add(new EnumKind<TransferFunctionOverlapPercent>("OverlapPercent", TransferFunctionOverlapPercent.Overlap50));
            WindowType = Add(new EnumKind<WindowType>("WindowType", API.WindowType.Hann));
            // Match, MatchInput, MatchChannel and MatchTimeout form the matching group; the
            // channel starts at 0 and the timeout at 10 seconds.
            Match = Add(new EnumKind<TransferFunctionSignalMatchConfidence>("Match", TransferFunctionSignalMatchConfidence.MatchMedium));
            MatchInput = Add(new EnumKind<TelviRixInputSelection>("MatchInput", TelviRixInputSelection.Input1));
            MatchChannel = Add(new IntKind("MatchChannel", 0, 0, null, "Channel"));
            MatchTimeout = Add(new DoubleKind("MatchTimeout", Unit.Seconds, 10, null, 0));
            // The trigger type starts at Match; an input, a channel, a nested LevelTriggerKind and
            // a timeout sit beside it.
            Trigger = Add(new EnumKind<TransferFunctionTriggerType>("Trigger", TransferFunctionTriggerType.Match));
            TriggerInput = Add(new EnumKind<TelviRixInputSelection>("TriggerInput", TelviRixInputSelection.Input1));
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            LevelTrigger = Add(new LevelTriggerKind());
            TriggerTimeout = Add(new DoubleKind("TriggerTimeout", Unit.Seconds, 10, null, 0));
            CalculationMode = Add(new EnumKind<TransferFunctionCalculationMode>("CalculationMode", TransferFunctionCalculationMode.H1));
            // The reference starts as the generator; GeneratorReferenceChannel, ReferenceInput and
            // ReferenceInputChannel name the channel for each kind of reference.
            ReferenceType = Add(new EnumKind<TransferFunctionReferenceType>("ReferenceType", TransferFunctionReferenceType.Generator));
            // Passed no default, unlike the other children here.
            ReferenceFileHandle = Add(new CustomKind<BlobHandle>("ReferenceFileHandle"));
            ReferenceWaveformHandles = Add(new BlobHandleArrayKind("ReferenceWaveformHandles"));
            GeneratorReferenceChannel = Add(new IntKind("GeneratorReferenceChannel", 0, 0, null, "Channel"));
            ReferenceInput = Add(new EnumKind<TelviRixInputSelection>("ReferenceInput", TelviRixInputSelection.Input1));
            ReferenceInputChannel = Add(new IntKind("ReferenceInputChannel", 0, 0, null, "Channel"));
            // Time alignment starts relative to the reference, with its own input and channel
            // starting at Input1 and 0.
            TimeAlign = Add(new EnumKind<TransferFunctionTimeAlignType>("TimeAlign", TransferFunctionTimeAlignType.RelativeToReference));
            TimeAlignInput = Add(new EnumKind<TelviRixInputSelection>("TimeAlignInput", TelviRixInputSelection.Input1));
            TimeAlignChannel = Add(new IntKind("TimeAlignChannel", 0, 0, null, "Channel"));
            ImpulseResponseFileSettings = Add(new SaveFileSettingsKind("ImpulseResponseFileSettings"));
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
            // The only child added with AddTransient rather than Add.
            IsStarting = AddTransient(new BoolKind("IsStarting"));
        }

        public EnumKind<FFTLength> FFTLength { get; }

        public IntKind Averages { get; }

        public EnumKind<TransferFunctionOverlapPercent> OverlapPercent { get; }

        public EnumKind<WindowType> WindowType { get; }

        public EnumKind<TransferFunctionSignalMatchConfidence> Match { get; }

        public EnumKind<TelviRixInputSelection> MatchInput { get; }

        public IntKind MatchChannel { get; }

        public DoubleKind MatchTimeout { get; }

        public EnumKind<TransferFunctionTriggerType> Trigger { get; }

        public EnumKind<TelviRixInputSelection> TriggerInput { get; }

        public IntKind TriggerChannel { get; }

        public LevelTriggerKind LevelTrigger { get; }

        public DoubleKind TriggerTimeout { get; }

        public EnumKind<TransferFunctionCalculationMode> CalculationMode { get; }

        /// <summary>What the response is referred to: the generator's waveform, a measured input channel or a reference file.</summary>
        public EnumKind<TransferFunctionReferenceType> ReferenceType { get; }

        /// <summary>The reference file in use while the reference is a file (one of <see cref="ReferenceWaveformHandles"/>).</summary>
        public CustomKind<BlobHandle> ReferenceFileHandle { get; }

        /// <summary>The reference files loaded into the project, by name.</summary>
        public BlobHandleArrayKind ReferenceWaveformHandles { get; }

        public IntKind GeneratorReferenceChannel { get; }

        public EnumKind<TelviRixInputSelection> ReferenceInput { get; }

        public IntKind ReferenceInputChannel { get; }

        public EnumKind<TransferFunctionTimeAlignType> TimeAlign { get; }

        public EnumKind<TelviRixInputSelection> TimeAlignInput { get; }

        public IntKind TimeAlignChannel { get; }

        public SaveFileSettingsKind ImpulseResponseFileSettings { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }

        /// <summary>
        /// Whether the measurement is starting (its stimulus is being set up); the measurement
        /// keeps it.
        /// </summary>
        public BoolKind IsStarting { get; }
    }
}
