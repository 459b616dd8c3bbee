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
    /// The settings of an interchannel phase meter: the reference channel and the range the phase
    /// is shown in.
    /// </summary>
    public class InterchannelPhaseSettingsKind : MeasurementSettingsKind
    {
        public InterchannelPhaseSettingsKind()
        {
            RefChannel = Add(new IntKind("RefChannel", 0, 0, null, "Channel"));
            _isRefChannelOutOfRange = AddTransient(new RefChannelOutOfRangeKind(RefChannel));
            MeterRange = Add(new EnumKind<PhaseMeterRange>("MeterRange", PhaseMeterRange.Minus180To180));
        }

        /// <summary>The input channel the others' phase is measured against (0 = Ch1).</summary>
        public IntKind RefChannel { get; }

        private readonly RefChannelOutOfRangeKind _isRefChannelOutOfRange;

        /// <summary>Whether the reference channel lies beyond the channels the signal path's input measures (running state).</summary>
        public BoolKind IsRefChannelOutOfRange
        {
            get { return _isRefChannelOutOfRange.Follow(this); }
        }

        public EnumKind<PhaseMeterRange> MeterRange { get; }
    }
}
