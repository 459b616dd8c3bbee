using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a crosstalk frequency sweep with one channel driven.</summary>
    [MeasurementContext(MeasurementType.CrosstalkFrequencySweepOneChannelDriven)]
    public class CrosstalkFrequencySweepOneChannelDrivenContext : CrosstalkFrequencySweepBaseContext
    {
        public CrosstalkFrequencySweepOneChannelDrivenContext()
        {
        }

        /// <summary>The generator drives its selected channel alone.</summary>
        protected override bool DrivesChannel(int channel)
        {
            return channel == Generator.SelectedChannel.Value && base.DrivesChannel(channel);
        }
    }
}
