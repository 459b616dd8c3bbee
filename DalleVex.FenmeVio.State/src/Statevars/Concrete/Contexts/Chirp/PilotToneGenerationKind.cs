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
    /// A pilot tone played before the chirp, which starts an acquisition elsewhere: its frequency,
    /// length, silence after it, and level per channel.
    /// </summary>
    public class PilotToneGenerationKind : ContainerKind
    {
        public PilotToneGenerationKind(string name = "PilotToneGeneration")
            : base(name)
        {
            Active = Add(new BoolKind("Active"));
            IsExpanded = Add(new BoolKind("IsExpanded"));
            Frequency = Add(new DoubleKind("Frequency", Unit.Hertz, 1000, null, 0));
            Duration = Add(new DoubleKind("Duration", Unit.Seconds, 0.5, null, 0));
            PostSilenceDuration = Add(new DoubleKind("PostSilenceDuration", Unit.Seconds, 0.5, null, 0));
            AmplitudeDisplayUnit = Add(new EnumKind<Unit>("AmplitudeDisplayUnit", Unit.Volts));
            Amplitude = Add(new LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite>("AmplArray", GeneratorKind.MaxChannels, (n, i) => new DoubleKind(n, Unit.Volts, 0.1, AmplitudeDisplayUnit, 0)));
        }

        /// <summary>Whether the pilot tone is played.</summary>
        public BoolKind Active { get; }

        /// <summary>Whether the pilot tone\'s settings are shown.</summary>
        public BoolKind IsExpanded { get; }

        public DoubleKind Frequency { get; }

        public DoubleKind Duration { get; }

        /// <summary>The silence between the pilot tone and the chirp.</summary>
        public DoubleKind PostSilenceDuration { get; }

        public EnumKind<Unit> AmplitudeDisplayUnit { get; }

        /// <summary>The pilot tone\'s level per channel.</summary>
        public LookupArrayKind<DoubleKind, IDoubleKind_ReadWrite> Amplitude { get; }
    }
}
