using System;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Reads a microphone's sensitivity from its TEDS and applies it to an input channel: through
    /// which interface the TEDS is read, the microphone (its channel on a mic power module, else
    /// the transducer path it hangs on), and the channel the sensitivity goes to. The electrical
    /// step can also set the dBSPL1 and dBSPL2 references; the acoustic step cannot.
    /// </summary>
    public abstract class CalibrateFromTedsBaseStepKind : SequenceStepKind
    {
        public const int MinMicChannel = 1;

        public const int MaxMicChannel = 8;

        protected CalibrateFromTedsBaseStepKind(bool isAcoustic)
        {
            TedsInterface = Add(new EnumKind<TedsInterfaceType>("TedsInterface", TedsInterfaceType.Auto));
            TedsMicChannel = Add(new IntKind("TedsMicChannel", MinMicChannel, MinMicChannel, MaxMicChannel));
            Application = Add(new EnumKind<TransducerTedsChannel>("Application", TransducerTedsChannel.Mic1Unbalanced));
            Channel = Add(new IntKind("Channel", 0, 0));
            dBSPL1 = Add(new BoolKind("dBSPL1", true));
            dBSPL2 = Add(new BoolKind("dBSPL2"));
            IsAcoustic = AddTransient(new BoolKind("IsAcoustic", isAcoustic));
            DbsplActive = AddTransient(new BoolKind("DbsplActive", !isAcoustic));
            MaxChannel = AddTransient(new IntKind("MaxChannel", 2, 1));
            ChActive = AddTransient(new BoolKind("ChActive", MaxChannel.Value > 1));
            MaxChannel.ValueChanged += (s, e) => ChActive.Value = MaxChannel.Value > 1;
        }

        /// <summary>The hardware the TEDS is read through.</summary>
        /// <summary>Reads the step's microphone's TEDS and applies them to a signal path setup as the step says; the program sets it.</summary>
        public static Action<CalibrateFromTedsBaseStepKind, SignalPathSetupContext> Calibrate { get; set; }

        public EnumKind<TedsInterfaceType> TedsInterface { get; }

        /// <summary>The microphone's channel on the mic power module.</summary>
        public IntKind TedsMicChannel { get; }

        /// <summary>The transducer path the microphone is read on, for the other interfaces.</summary>
        public EnumKind<TransducerTedsChannel> Application { get; }

        /// <summary>The input channel (from 0) the sensitivity is applied to.</summary>
        public IntKind Channel { get; }

        /// <summary>Whether the step sets the dBSPL1 reference from the TEDS.</summary>
        public BoolKind dBSPL1 { get; }

        /// <summary>Whether the step sets the dBSPL2 reference from the TEDS.</summary>
        public BoolKind dBSPL2 { get; }

        /// <summary>Whether this is the acoustic step.</summary>
        public BoolKind IsAcoustic { get; }

        /// <summary>Whether the dBSPL choices apply (not on the acoustic step).</summary>
        public BoolKind DbsplActive { get; }

        /// <summary>The number of input channels to choose from.</summary>
        public IntKind MaxChannel { get; }

        /// <summary>Whether there is a channel to choose: more than one input channel.</summary>
        public BoolKind ChActive { get; }
    }
}
