using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A trace of an EQ result: a channel of its source with an EQ curve of the project applied (or its inverse).</summary>
    public class EqTraceConfigKind : ContainerKind, IDataConfig
    {
        public EqTraceConfigKind(string name = "EqTraceConfig", string traceName = "Trace 1")
            : base(name)
        {
            Name = Add(new StringKind("Name", traceName));
            SelectedCh = Add(new IntKind("SelectedCh", 0, 0, MeterChannelsKind.MaxChannels - 1, "InputChannel"));
            EqHandle = Add(new CustomKind<BlobHandle>("EqHandle"));
            Invert = Add(new BoolKind("Invert"));
        }

        /// <summary>The name of the trace.</summary>
        public new StringKind Name { get; }

        /// <summary>The channel of the source the trace is taken from.</summary>
        public IntKind SelectedCh { get; }

        /// <summary>The EQ curve applied; none leaves the trace as the source has it.</summary>
        public CustomKind<BlobHandle> EqHandle { get; }

        /// <summary>Whether the inverse of the curve is applied.</summary>
        public BoolKind Invert { get; }

        string IDataConfig.Name
        {
            get { return Name.Value; }
        }

        public DataConfigType ConfigType
        {
            get { return DataConfigType.EqXy; }
        }

        /// <summary>A new trace with the same settings under another name (it belongs to no list yet).</summary>
        public IDataConfig CloneWithNewName(string name)
        {
            var clone = new EqTraceConfigKind(base.Name, name);
            ChangeBatch.Commit(
                new ScalarChange(clone.SelectedCh, SelectedCh.Value),
                new ScalarChange(clone.EqHandle, EqHandle.Value),
                new ScalarChange(clone.Invert, Invert.Value));
            return clone;
        }

        public override string ToString()
        {
            string curve = EqHandle.Value == null ? "no EQ" : (Invert.Value ? "inverse of " : string.Empty) + EqHandle.Value.Name;
            return "channel " + (SelectedCh.Value + 1) + ", " + curve;
        }
    }
}
