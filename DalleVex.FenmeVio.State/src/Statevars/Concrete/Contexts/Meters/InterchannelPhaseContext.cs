/*
 * Sets up an interchannel phase meter with a square generator, phase settings and one settling
 * collection. It overrides ReferenceChannel so that every channel is measured against the channel
 * chosen in the settings.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of an interchannel phase meter.</summary>
    [MeasurementContext(MeasurementType.InterchannelPhase)]
    public class InterchannelPhaseContext : MeasurementContextKind<SquareGeneratorKind, InterchannelPhaseSettingsKind>, ISettlingInfo
    {
        public InterchannelPhaseContext()
            : base(new SquareGeneratorKind(), new InterchannelPhaseSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.InterchannelPhase));
        }

        /// <summary>Every channel's phase is against the reference channel's.</summary>
        protected override int ReferenceChannel(int channel, AxisDataType axis)
        {
            // The channel and axis arguments are ignored, so the reference channel itself also
            // gets its own index. The 0-based value is not clamped here; the settings'
            // IsRefChannelOutOfRange flags a value that is beyond the input's channels.
            return Settings.RefChannel.Value;
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
