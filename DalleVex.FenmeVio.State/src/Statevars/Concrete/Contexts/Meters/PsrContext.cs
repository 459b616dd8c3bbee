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

        /// <summary>The supply's DC voltage and the AC signal on it, which the readings are against.</summary>
        protected internal override (double Dc, double Level, double Frequency)? SupplyRipple
        {
            get { return (Settings.DcVoltage.Value, Settings.AcLevel.Value, Settings.Frequency.Value); }
        }

        /// <summary>The AC signal's waveform, as the generator type chooses it.</summary>
        protected internal override string SupplyWaveform
        {
            get { return Settings.GeneratorType.Value.ToString(); }
        }

        /// <summary>The supply plays while its generator is on.</summary>
        protected override bool SupplyPlays
        {
            get { return IsGeneratorOn.Value; }
        }

        /// <summary>Whether the supply plays its AC signal.</summary>
        public BoolKind IsGeneratorOn { get; }
    }
}
