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
    /// How a fast sweep spends its time at each frequency: the time discarded, the time measured
    /// and the transition time, each a number of cycles at low frequencies and a time at high
    /// frequencies.
    /// </summary>
    public class TimeDistributionKind : ContainerKind
    {
        public TimeDistributionKind(string name = "FastSweepTimeDistributionSettings")
            : base(name)
        {
            DiscardMinCycles = Add(new DoubleKind("DiscardMinCycles", Unit.Count, 3, null, 0));
            DiscardMinSeconds = Add(new DoubleKind("DiscardMinSeconds", Unit.Seconds, 0.005, null, 0));
            DiscardCrossoverFrequency = AddTransient(new DoubleKind("DiscardCrossoverFrequency", Unit.Hertz, 3 / 0.005));
            MeasurementMinCycles = Add(new DoubleKind("MeasurementMinCycles", Unit.Count, 10, null, 0));
            MeasurementMinSeconds = Add(new DoubleKind("MeasurementMinSeconds", Unit.Seconds, 0.02, null, 0));
            MeasurementCrossoverFrequency = AddTransient(new DoubleKind("MeasurementCrossoverFrequency", Unit.Hertz, 10 / 0.02));
            TransitionMinCycles = Add(new DoubleKind("TransitionMinCycles", Unit.Count, 5, null, 0));
            TransitionMinSeconds = Add(new DoubleKind("TransitionMinSeconds", Unit.Seconds, 0.01, null, 0));
            TransitionCrossoverFrequency = AddTransient(new DoubleKind("TransitionCrossoverFrequency", Unit.Hertz, 5 / 0.01));
            foreach (DoubleKind kind in new[] { DiscardMinCycles, DiscardMinSeconds })
                kind.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(DiscardCrossoverFrequency, DiscardMinCycles.Value / DiscardMinSeconds.Value));
            foreach (DoubleKind kind in new[] { MeasurementMinCycles, MeasurementMinSeconds })
                kind.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(MeasurementCrossoverFrequency, MeasurementMinCycles.Value / MeasurementMinSeconds.Value));
            foreach (DoubleKind kind in new[] { TransitionMinCycles, TransitionMinSeconds })
                kind.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(TransitionCrossoverFrequency, TransitionMinCycles.Value / TransitionMinSeconds.Value));
        }

        /// <summary>The fewest cycles of the discard time at low frequencies.</summary>
        public DoubleKind DiscardMinCycles { get; }

        /// <summary>The shortest discard time at high frequencies.</summary>
        public DoubleKind DiscardMinSeconds { get; }

        /// <summary>Where the discard time changes from cycles to seconds: cycles over seconds.</summary>
        public DoubleKind DiscardCrossoverFrequency { get; }

        /// <summary>The fewest cycles of the measurement time at low frequencies.</summary>
        public DoubleKind MeasurementMinCycles { get; }

        /// <summary>The shortest measurement time at high frequencies.</summary>
        public DoubleKind MeasurementMinSeconds { get; }

        /// <summary>Where the measurement time changes from cycles to seconds: cycles over seconds.</summary>
        public DoubleKind MeasurementCrossoverFrequency { get; }

        /// <summary>The fewest cycles of the transition time at low frequencies.</summary>
        public DoubleKind TransitionMinCycles { get; }

        /// <summary>The shortest transition time at high frequencies.</summary>
        public DoubleKind TransitionMinSeconds { get; }

        /// <summary>Where the transition time changes from cycles to seconds: cycles over seconds.</summary>
        public DoubleKind TransitionCrossoverFrequency { get; }
    }
}
