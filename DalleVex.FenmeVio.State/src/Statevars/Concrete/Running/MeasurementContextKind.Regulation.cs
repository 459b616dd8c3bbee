using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a measurement that regulates its generator before it measures (the maximum
    /// output measurements) or at each step of its sweep (the regulated frequency sweep): the
    /// source its regulation moves is stepped, each value played and read, until the target
    /// reading reaches the target, and the run measures at the value found.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The regulation the run sets the generator with before it measures, or null for none.</summary>
        protected virtual RegulationSettingsKind RunRegulation
        {
            get { return null; }
        }

        /// <summary>The regulation a stepped sweep runs at each of its steps (a regulated frequency sweep's), or null for none.</summary>
        protected virtual RegulationSettingsKind StepRegulation
        {
            get { return null; }
        }

        /// <summary>
        /// Regulates the generator (<see cref="RegulationSettingsKind.Regulate"/>): at each value
        /// of its source one reading of the inputs, and the target channel's reading
        /// (<see cref="TargetReading"/>) brought to the target. The generator is left at the value
        /// found. Nothing is regulated while files are analyzed in place of the inputs.
        /// </summary>
        private void Regulate(MeasurementProgressEventHandler progress)
        {
            RegulationSettingsKind regulation = RunRegulation;
            GeneratorKind generator = RunGenerator;
            if (regulation == null || generator == null || AnalyzingFiles)
                return;
            DoubleKind source = regulation.SourceOf(generator);
            regulation.Regulate(value =>
            {
                ChangeBatch.Commit(new ScalarChange(source, value));
                return TargetReading(regulation, AcquireReading(), null, null);
            }, (done, message) => progress?.Invoke(done / 2, Name.Value));
        }

        /// <summary>
        /// The generator level a step of a sweep that regulates at each step (<see cref="StepRegulation"/>)
        /// plays at <paramref name="frequency"/>: the level its regulation finds, each level tried
        /// played for the step's <paramref name="length"/> and its target read there; null for a
        /// sweep that does not regulate. Its source can only be the generator level.
        /// </summary>
        private double? RegulatedStepLevel(int length, double? frequency)
        {
            RegulationSettingsKind regulation = StepRegulation;
            if (regulation == null || RunGenerator == null)
                return null;
            if (regulation.Source.Value != RegulationSource.GeneratorLevel)
                throw ApiExtensions.MakeException(APError.RegulationSourceInvalid);
            double found = double.NaN;
            regulation.Regulate(level =>
            {
                found = level;
                OmDataChannelCollection input = Acquire(GeneratorOutputs(length, frequency, level), RunRate, length);
                return TargetReading(regulation, input, frequency, level);
            }, null);
            return found;
        }

        /// <summary>
        /// The target reading of <paramref name="input"/>: on each channel as the measurement's
        /// meter of the target's data axis reads it (its band and weighting; at the frequency and
        /// level a step plays, <see cref="AtStep"/>), the target channel's (<see cref="RegulationSettingsKind.TargetReading"/>).
        /// </summary>
        private double TargetReading(RegulationSettingsKind regulation, OmDataChannelCollection input, double? frequency, double? level)
        {
            AxisDataType axis = MeterAxis(regulation.TargetMeter);
            ResultKindBase result = RunResults.Items.Where(r => !r.IsDerived)
                .OrderBy(r => r.InputIndex == regulation.InputIndex ? 0 : 1).ThenBy(r => r.ResultType.DataAxis == axis ? 0 : 1).First();
            return regulation.TargetReading(AtStep(ReadingSignals(input, result), frequency, level).Select(s => s.Reading(axis)).ToArray());
        }
    }
}
