using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a crosstalk measurement with one channel undriven and the others driven.</summary>
    [MeasurementContext(MeasurementType.CrosstalkOneChannelUndriven)]
    public class CrosstalkOneChannelUndrivenContext : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public CrosstalkOneChannelUndrivenContext()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Crosstalk));
        }

        /// <summary>The generator drives every enabled channel but its selected one.</summary>
        protected override bool DrivesChannel(int channel)
        {
            return channel != Generator.SelectedChannel.Value && base.DrivesChannel(channel);
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
