using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// One trace used when fitting a limit to measured data.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FitLimitToDataXyDataTrace
    {
        internal DalleVex.API.IFitLimitToDataXyDataTrace Instance { get; }

        internal FitLimitToDataXyDataTrace(DalleVex.API.IFitLimitToDataXyDataTrace instance)
        {
            Instance = instance;
        }

        public InputChannelIndex Channel
        {
            get => Instance.Channel;
            set => Instance.Channel = value;
        }

        public MeterDataSetType DataSetType
        {
            get => Instance.DataSetType;
            set => Instance.DataSetType = value;
        }

        /// <summary>
        /// Index into data sets of the kind given by SourceDataSetType.
        /// </summary>
        public int SourceDataSet
        {
            get => Instance.SourceDataSet;
            set => Instance.SourceDataSet = value;
        }

        public SourceDataType SourceDataSetType
        {
            get => Instance.SourceDataSetType;
            set => Instance.SourceDataSetType = value;
        }

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>
        /// Removes the trace from the underlying collection; do not use this wrapper after the
        /// call.
        /// </summary>
        public void Delete()
        {
            Instance.Delete();
        }
    }
}
