/*
 * Sets up the THD+N meter with a square-wave generator, THD+N settings, THD+N settling and
 * measurement filters.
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
    /// <summary>The context of a THD+N meter.</summary>
    [MeasurementContext(MeasurementType.ThdN)]
    public class ThdNContext : MeasurementContextKind<SquareGeneratorKind, ThdNSettingsKind>, ISettlingInfo
    {
        public ThdNContext()
            : base(new SquareGeneratorKind(), new ThdNSettingsKind())
        {
            // Settling is added before the filters, the same order SinadContext uses.
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.ThdN));
            AddMeasurementFilters();
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
