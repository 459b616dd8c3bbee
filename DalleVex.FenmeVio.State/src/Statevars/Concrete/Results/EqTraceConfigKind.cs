using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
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
            DataSetType = Add(new EnumKind<MeterDataSetType>("DataSetType", MeterDataSetType.MostRecent));
            SpecificAcq = Add(new IntKind("SpecificAcq", -1, -1));
            SourceDataSetType = Add(new EnumKind<SourceDataType>("SourceDataSetType", SourceDataType.Measured));
            EqTable = AddTransient(new CustomKind<OmDataArray>("EqTable"));
            EditEnabled = AddTransient(new BoolKind("EditEnabled"));
        }

        /// <summary>The name of the trace.</summary>
        public new StringKind Name { get; }

        /// <summary>The channel of the source the trace is taken from.</summary>
        public IntKind SelectedCh { get; }

        /// <summary>The EQ curve applied; none leaves the trace as the source has it.</summary>
        public CustomKind<BlobHandle> EqHandle { get; }

        /// <summary>Whether the inverse of the curve is applied.</summary>
        public BoolKind Invert { get; }

        /// <summary>Whether the trace is taken from the most recent data set of the source or from a specific one.</summary>
        public EnumKind<MeterDataSetType> DataSetType { get; }

        /// <summary>The data set of the source the trace is taken from (from 1), or -1 for the most recent.</summary>
        public IntKind SpecificAcq { get; }

        /// <summary>Whether the specific data set is a measured or an imported one.</summary>
        public EnumKind<SourceDataType> SourceDataSetType { get; }

        /// <summary>The curve of <see cref="EqHandle"/> (Hz, ratio); null without one (running state).</summary>
        public CustomKind<OmDataArray> EqTable { get; }

        /// <summary>Whether the curve can be edited: one is chosen (running state).</summary>
        public BoolKind EditEnabled { get; }

        /// <summary>Chooses the curve (null for none) and reads its table, in one transaction.</summary>
        public void SelectEqTable(BlobHandle handle, IReferencedValues unitRefs)
        {
            OmDataArray table = EqCurveFiles.Read(handle, unitRefs);
            ChangeBatch.Commit(
                new ScalarChange(EqHandle, handle),
                new ScalarChange(EqTable, table),
                new ScalarChange(EditEnabled, handle != null));
        }

        /// <summary>Takes the trace from the most recent data set of the source, or from a specific one (from 1) of the given type, in one transaction.</summary>
        public void SetDataSet(MeterDataSetType type, int specificAcq, SourceDataType sourceType)
        {
            bool mostRecent = type == MeterDataSetType.MostRecent;
            ChangeBatch.Commit(
                new ScalarChange(DataSetType, mostRecent ? MeterDataSetType.MostRecent : MeterDataSetType.Specific),
                new ScalarChange(SpecificAcq, mostRecent ? -1 : specificAcq),
                new ScalarChange(SourceDataSetType, mostRecent ? SourceDataType.Measured : sourceType));
        }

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
                new ScalarChange(clone.Invert, Invert.Value),
                new ScalarChange(clone.DataSetType, DataSetType.Value),
                new ScalarChange(clone.SpecificAcq, SpecificAcq.Value),
                new ScalarChange(clone.SourceDataSetType, SourceDataSetType.Value));
            return clone;
        }

        public override string ToString()
        {
            string curve = EqHandle.Value == null ? "no EQ" : (Invert.Value ? "inverse of " : string.Empty) + EqHandle.Value.Name;
            string data = DataSetType.Value == MeterDataSetType.MostRecent ? string.Empty : ", data set " + SpecificAcq.Value + " (" + SourceDataSetType.Value + ")";
            return "channel " + (SelectedCh.Value + 1) + data + ", " + curve;
        }
    }
}
