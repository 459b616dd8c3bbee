using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a measurement that regulates its generator before it measures (the maximum
    /// output measurements): the source its regulation moves is stepped, each value played and
    /// read, until the target reading reaches the target, and the run measures at the value found.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The regulation the run sets the generator with before it measures, or null for none.</summary>
        protected virtual RegulationSettingsKind RunRegulation
        {
            get { return null; }
        }

        /// <summary>
        /// Regulates the generator (<see cref="RegulationSettingsKind.Regulate"/>): at each value
        /// of its source one reading of the inputs, the target read on each channel as the
        /// measurement's meter of the same data axis reads it (its band and weighting), and the
        /// target channel's reading brought to the target. The generator is left at the value
        /// found. Nothing is regulated while files are analyzed in place of the inputs.
        /// </summary>
        private void Regulate(MeasurementProgressEventHandler progress)
        {
            RegulationSettingsKind regulation = RunRegulation;
            GeneratorKind generator = RunGenerator;
            if (regulation == null || generator == null || AnalyzingFiles)
                return;
            DoubleKind source = regulation.SourceOf(generator);
            AxisDataType axis = MeterAxis(regulation.TargetMeter);
            ResultKindBase result = ResultList.Items.Where(r => !r.IsDerived)
                .OrderBy(r => r.InputIndex == regulation.InputIndex ? 0 : 1).ThenBy(r => r.ResultType.DataAxis == axis ? 0 : 1).First();
            regulation.Regulate(value =>
            {
                ChangeBatch.Commit(new ScalarChange(source, value));
                return regulation.TargetReading(ReadingSignals(AcquireReading(), result).Select(s => s.Reading(axis)).ToArray());
            }, (done, message) => progress?.Invoke(done / 2, Name.Value));
        }
    }
}
