using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How the sequence shows its outcome and waits on devices: the pass and fail messages and
    /// images, the aux control inputs that answer prompts, and the delays it keeps after a sample
    /// rate change, around a Bluetooth SCO link and after an HDMI sync.
    /// </summary>
    public class SequencePropertiesKind : ContainerKind
    {
        /// <summary>The longest pass or fail message.</summary>
        public const int MaxPassFailMessageLength = 1000;

        public SequencePropertiesKind()
            : base("SequenceProperties")
        {
            ShowPassFailIndicator = Add(new BoolKind("ShowPassFailIndicator", true));
            PassMessage = Add(new StringKind("PassMessage"));
            FailMessage = Add(new StringKind("FailMessage"));
            PassImageHandle = Add(new CustomKind<BlobHandle>("PassImageHandle"));
            FailImageHandle = Add(new CustomKind<BlobHandle>("FailImageHandle"));
            AuxControlForOkPass = Add(new AuxControlKind("AuxControlForOkPass"));
            AuxControlForCancelAbort = Add(new AuxControlKind("AuxControlForCancelAbort"));
            AuxControlForRetry = Add(new AuxControlKind("AuxControlForRetry"));
            AuxControlForFailIgnore = Add(new AuxControlKind("AuxControlForFailIgnore"));
            OutputSampleRateChangeDelay = Add(new DoubleKind("OutputSampleRateChangeDelay", Unit.Seconds, 0, null, 0));
            OpenScoDelay = Add(new DoubleKind("OpenScoDelay", Unit.Seconds, 0, null, 0));
            CloseScoDelay = Add(new DoubleKind("CloseScoDelay", Unit.Seconds, 0, null, 0));
            HdmiSyncDelay = Add(new DoubleKind("HdmiSyncDelay", Unit.Seconds, 0, null, 0));
        }

        public BoolKind ShowPassFailIndicator { get; }

        public StringKind PassMessage { get; }

        public StringKind FailMessage { get; }

        public CustomKind<BlobHandle> PassImageHandle { get; }

        public CustomKind<BlobHandle> FailImageHandle { get; }

        public AuxControlKind AuxControlForOkPass { get; }

        public AuxControlKind AuxControlForCancelAbort { get; }

        public AuxControlKind AuxControlForRetry { get; }

        public AuxControlKind AuxControlForFailIgnore { get; }

        public DoubleKind OutputSampleRateChangeDelay { get; }

        public DoubleKind OpenScoDelay { get; }

        public DoubleKind CloseScoDelay { get; }

        public DoubleKind HdmiSyncDelay { get; }

        /// <summary>The project's reference values, which the delays are shown against.</summary>
        public ICustomKind_ReadOnly<ReferencedValues> UnitReferences
        {
            get { return FindAncestor<CoronaKind>()?.UnitReferences; }
        }
    }
}
