using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The difference frequency distortion products over a sweep: one trace per product for the channel shown.</summary>
    public class DifferenceFrequencyDistortionXyResultKind : DataResultConfigKind
    {
        public DifferenceFrequencyDistortionXyResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DisplayChannel = Add(new IntKind("DisplayChannel", 0, 0, MeterChannelsKind.MaxChannels - 1, "InputChannel"));
        }

        /// <summary>The channel whose products are shown.</summary>
        public IntKind DisplayChannel { get; }

        /// <summary>The number of channels the channel shown can be picked from.</summary>
        public IIntKind_ReadOnly ResultChannelCount
        {
            get { return ChannelCount; }
        }

        /// <summary>The difference frequency products of a channel: the second and third order.</summary>
        public override int NumTracesPerChannel
        {
            get { return 2; }
        }
    }
}
