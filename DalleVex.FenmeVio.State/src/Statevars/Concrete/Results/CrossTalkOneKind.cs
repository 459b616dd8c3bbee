using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The crosstalk over a sweep with one channel driven, and which output channel that is.</summary>
    public class CrossTalkOneKind : DataResultConfigKind
    {
        public CrossTalkOneKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            SourceCh = Add(new IntKind("SourceCh", 0, 0, MeterChannelsKind.MaxChannels - 1, "OutputChannel"));
        }

        /// <summary>The output channel that is driven.</summary>
        public IntKind SourceCh { get; }

        /// <summary>The output channels of the signal path, which <see cref="SourceCh"/> is picked from.</summary>
        public IIntKind_ReadOnly MaxSourceCh
        {
            get { return FindAncestor<MeasurementContextKind>()?.SetupContext?.NumOutputChannels ?? DefaultOutputChannels; }
        }

        /// <summary>The two output channels a signal path starts with, while the result belongs to none.</summary>
        private readonly IntKind DefaultOutputChannels = new IntKind("NumOutputChannels", 2);
    }
}
