using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a level ratio meter: the channel the others are compared with.</summary>
    public class LevelRatioSettingsKind : MeasurementSettingsKind
    {
        public LevelRatioSettingsKind()
        {
            RefChannel = Add(new IntKind("RefChannel", 0, 0, null, "Channel"));
            _isRefChannelOutOfRange = AddTransient(new RefChannelOutOfRangeKind(RefChannel));
        }

        /// <summary>The reference input channel (0 = Ch1).</summary>
        public IntKind RefChannel { get; }

        private readonly RefChannelOutOfRangeKind _isRefChannelOutOfRange;

        /// <summary>Whether the reference channel lies beyond the channels the signal path's input measures (running state).</summary>
        public BoolKind IsRefChannelOutOfRange
        {
            get { return _isRefChannelOutOfRange.Follow(this); }
        }
    }
}
