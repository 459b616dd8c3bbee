using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of an IMD meter; the IMD standard is the generator's.</summary>
    [MeasurementContext(MeasurementType.Imd)]
    public class ImdContext : MeasurementContextKind<SquareGeneratorKind, ImdSettingsKind>, ISettlingInfo
    {
        public ImdContext()
            : base(new SquareGeneratorKind("Generator", new[] { SquarewaveGeneratorType.IMD }, SquarewaveGeneratorType.IMD), new ImdSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Imd));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
