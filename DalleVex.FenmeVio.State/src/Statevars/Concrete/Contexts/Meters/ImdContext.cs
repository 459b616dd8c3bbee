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
    /// <summary>The context of an IMD meter; the IMD standard is the generator's.</summary>
    [MeasurementContext(MeasurementType.Imd)]
    public class ImdContext : MeasurementContextKind<SquareGeneratorKind, ImdSettingsKind>, ISettlingInfo
    {
        public ImdContext()
            : base(SquareGeneratorKind.Imd(), new ImdSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Imd));
        }

        /// <summary>The IMD products read are those of the measurement mode's orders (d2, d3, both, or d2 to d5).</summary>
        protected internal override ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            ChannelSignal[] signals = base.ReadingSignals(input, result);
            IMDMode mode = Settings.MeasurementMode.Value;
            int[] orders = mode == IMDMode.d2 ? new[] { 2 } : mode == IMDMode.d3 ? new[] { 3 } : mode == IMDMode.d25 ? new[] { 2, 3, 4, 5 } : new[] { 2, 3 };
            foreach (ChannelSignal signal in signals)
                signal.ImdOrders = orders;
            return signals;
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
