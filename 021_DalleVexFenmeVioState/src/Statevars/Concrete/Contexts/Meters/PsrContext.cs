using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a power supply rejection meter.</summary>
    [MeasurementContext(MeasurementType.Psr)]
    public class PsrContext : MeasurementContextKind<PsrSettingsKind>, ISettlingInfo
    {
        public PsrContext()
            : base(new PsrSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Psr));
            IsGeneratorOn = Add(new BoolKind("IsGeneratorOn"));
            AddMeasurementFilters();
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>The readings are of the device's output against the AC signal the supply plays on it.</summary>
        protected internal override ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            ChannelSignal[] signals = base.ReadingSignals(input, result);
            foreach (ChannelSignal signal in signals)
            {
                signal.SupplyLevel = Settings.AcLevel.Value;
                signal.SupplyFrequency = Settings.Frequency.Value;
            }
            return signals;
        }

        /// <summary>Whether the supply plays its AC signal.</summary>
        public BoolKind IsGeneratorOn { get; }
    }
}
