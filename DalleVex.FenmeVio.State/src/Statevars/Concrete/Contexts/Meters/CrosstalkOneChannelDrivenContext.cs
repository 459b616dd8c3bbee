using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a crosstalk measurement with one channel driven (the generator's selected
    /// channel) and the others measured.
    /// </summary>
    [MeasurementContext(MeasurementType.CrosstalkOneChannelDriven)]
    public class CrosstalkOneChannelDrivenContext : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public CrosstalkOneChannelDrivenContext()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Crosstalk));
        }

        /// <summary>The generator drives its selected channel alone.</summary>
        protected override bool DrivesChannel(int channel)
        {
            return channel == Generator.SelectedChannel.Value && base.DrivesChannel(channel);
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
