using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        private readonly ConditionalWeakTable<MeasurementContextKind, ISequenceMeasurement> _sequenceMeasurements = new ConditionalWeakTable<MeasurementContextKind, ISequenceMeasurement>();

        /// <summary>Whether the generator plays now (Statebase.GeneratorOn).</summary>
        public bool IsGeneratorOn
        {
            get { return Statebase.GeneratorOn.Value; }
        }

        /// <summary>Stops the generator (the instrument plays silence); nothing happens when it does not play.</summary>
        public void StopGenerator()
        {
            if (Statebase.GeneratorOn.Value)
            {
                _instrument.StopGenerator();
                CommitMultipleChanges(new[] { new ScalarChange(Statebase.GeneratorOn, false) });
            }
        }

        /// <summary>Makes <paramref name="measurement"/> the sequence measurement that stands for the context (the project's measurement collection registers each it makes).</summary>
        public void RegisterSequenceMeasurement(MeasurementContextKind context, ISequenceMeasurement measurement)
        {
            _sequenceMeasurements.Remove(context);
            _sequenceMeasurements.Add(context, measurement);
        }

        /// <summary>The sequence measurement that stands for the context, or null when none was registered.</summary>
        public ISequenceMeasurement GetSequenceMeasurement(MeasurementContextKind context)
        {
            ISequenceMeasurement measurement;
            return context != null && _sequenceMeasurements.TryGetValue(context, out measurement) ? measurement : null;
        }
    }
}
