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
    /// The settings of a TEDS data reading: the interface, the transducer channel and the
    /// microphone channel.
    /// </summary>
    public class TedsSettingsKind : MeasurementSettingsKind
    {
        public TedsSettingsKind()
        {
            TedsInterface = Add(new EnumKind<TedsInterfaceType>("TedsInterface", TedsInterfaceType.Auto));
            TedsSourceChannel = Add(new EnumKind<TransducerTedsChannel>("TedsSourceChannel", TransducerTedsChannel.Mic1Unbalanced));
            TedsMicChannel = Add(new IntKind("TedsMicChannel", 1, 1, 16, "Channel"));
        }

        public EnumKind<TedsInterfaceType> TedsInterface { get; }

        public EnumKind<TransducerTedsChannel> TedsSourceChannel { get; }

        /// <summary>The microphone channel (1 based).</summary>
        public IntKind TedsMicChannel { get; }
    }
}
