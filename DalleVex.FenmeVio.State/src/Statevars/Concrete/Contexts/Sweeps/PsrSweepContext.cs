using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a power supply rejection sweep.</summary>
    [MeasurementContext(MeasurementType.PsrSweep)]
    public class PsrSweepContext : MeasurementContextKind<PsrSweepSettingsKind>, ISettlingInfo
    {
        public PsrSweepContext()
            : base(new PsrSweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Psr));
            AddMeasurementFilters();
        }

        /// <summary>The supply's DC voltage and the AC level on it, at the frequency each step sets (the sweep's start before).</summary>
        protected internal override (double Dc, double Level, double Frequency)? SupplyRipple
        {
            get { return (Settings.DcVoltage.Value, Settings.AcLevel.Value, Settings.SweepParams.FromClipped.Value); }
        }

        /// <summary>The settling of the readings the sweep settles at each step.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
