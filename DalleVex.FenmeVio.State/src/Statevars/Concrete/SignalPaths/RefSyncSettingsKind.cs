using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The reference and sync connectors of the signal path setup: the rate of the sync output
    /// (the generator's sample rate or a rate of its own), its level and polarity, and the
    /// reference the instrument's clock locks to with its frequency and the AES termination.
    /// Element names and defaults as the project file's upgrades write them.
    /// </summary>
    public class RefSyncSettingsKind : ContainerKind
    {
        public RefSyncSettingsKind(string name = "RefSyncSettings")
            : base(name)
        {
            OutputRateType = Add(new EnumKind<RefSyncOutputRate>("OutputRateType", RefSyncOutputRate.TrackOutputSampleRate));
            CustomRate = Add(new DoubleKind("CustomRate", Unit.Hertz, 48000, null, 0));
            SyncOutPolarity = Add(new EnumKind<SyncOutPolarityMode>("SyncOutPolarity", SyncOutPolarityMode.Normal));
            SyncOutLevel = Add(new DoubleKind("SyncOutLevel", Unit.Volts, 3.3, null, 0));
            RefInput = Add(new EnumKind<TimebaseReferenceType>("RefInput", TimebaseReferenceType.Internal));
            RefInFrequency = Add(new DoubleKind("Frequency", Unit.Hertz, 49152000, null, 0));
            AesTermination = Add(new EnumKind<DarsInputTermination>("AesTermination", DarsInputTermination.TermHigh));
        }

        /// <summary>Whether the sync output runs at the generator's sample rate or at <see cref="CustomRate"/>.</summary>
        public EnumKind<RefSyncOutputRate> OutputRateType { get; }

        public DoubleKind CustomRate { get; }

        public EnumKind<SyncOutPolarityMode> SyncOutPolarity { get; }

        public DoubleKind SyncOutLevel { get; }

        /// <summary>The reference the instrument's clock locks to.</summary>
        public EnumKind<TimebaseReferenceType> RefInput { get; }

        /// <summary>The frequency of the reference at the reference input.</summary>
        public DoubleKind RefInFrequency { get; }

        public EnumKind<DarsInputTermination> AesTermination { get; }
    }
}
