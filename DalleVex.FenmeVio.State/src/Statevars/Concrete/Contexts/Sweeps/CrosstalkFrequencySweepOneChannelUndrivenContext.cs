using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a crosstalk frequency sweep with one channel undriven.</summary>
    [MeasurementContext(MeasurementType.CrosstalkFrequencySweepOneChannelUndriven)]
    public class CrosstalkFrequencySweepOneChannelUndrivenContext : CrosstalkFrequencySweepBaseContext
    {
        public CrosstalkFrequencySweepOneChannelUndrivenContext()
        {
        }

        /// <summary>The generator drives every channel but its selected one.</summary>
        protected override bool DrivesChannel(int channel)
        {
            return channel != Generator.SelectedChannel.Value && base.DrivesChannel(channel);
        }
    }
}
