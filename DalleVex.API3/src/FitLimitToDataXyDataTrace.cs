/*
 * Wraps a data trace for COM clients, forwarding its channel, data-set kind, source data-set index
 * and type, and its name to an inner DalleVex.API trace. The enum properties are cast by number,
 * and Delete is forwarded as the only operation.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FitLimitToDataXyDataTrace
    {
        internal DalleVex.API.IFitLimitToDataXyDataTrace Instance { get; }

        internal FitLimitToDataXyDataTrace(DalleVex.API.IFitLimitToDataXyDataTrace instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The channel, data-set type and source-data type are all cast by number in both
        /// directions. SourceDataSet is a plain int passed through unchanged.
        /// </summary>
        public InputChannelIndex Channel
        {
            get => (InputChannelIndex)Instance.Channel;
            set => Instance.Channel = (DalleVex.API.InputChannelIndex)value;
        }

        public MeterDataSetType DataSetType
        {
            get => (MeterDataSetType)Instance.DataSetType;
            set => Instance.DataSetType = (DalleVex.API.MeterDataSetType)value;
        }

        public int SourceDataSet
        {
            get => Instance.SourceDataSet;
            set => Instance.SourceDataSet = value;
        }

        public SourceDataType SourceDataSetType
        {
            get => (SourceDataType)Instance.SourceDataSetType;
            set => Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value;
        }

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>
        /// Deletion happens in the inner instance. This wrapper keeps its reference afterwards, and
        /// what further calls on it do depends on the inner object.
        /// </summary>
        public void Delete()
        {
            Instance.Delete();
        }
    }
}
