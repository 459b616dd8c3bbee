using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The levels of the harmonics of each channel (a table of distortion products), shown for one channel at a time.</summary>
    public class DistortionResultKind : ResultKindBase
    {
        public DistortionResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            DisplayChannel = Add(new IntKind("DisplayChannel", 0, 0, MeterChannelsKind.MaxChannels - 1, "InputChannel"));
        }

        /// <summary>The channel the table shows.</summary>
        public IntKind DisplayChannel { get; }
    }
}
