using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// Limits fitted to traces of the data (ANSI S3.22): the traces (<see cref="TraceConfig"/>)
    /// and the reference response read from <see cref="ReferenceFilePath"/>.
    /// </summary>
    public class AnsiS322FitLimitsToDataXyResultKind : DataResultConfigKind
    {
        private readonly BoolKind _refreshActive;

        public AnsiS322FitLimitsToDataXyResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            ReferenceFilePath = Add(new StringKind("ReferenceFilePath"));
            TraceConfig = Add(new FloatingLimitsXyTraceConfigCollectionKind());
            ReferenceData = AddTransient(ResultValueKinds.XyData("ReferenceData"));
            _refreshActive = AddTransient(new BoolKind("RefreshActive"));
            ReferenceFilePath.ValueChanged += (s, e) =>
            {
                _refreshActive.Value = !string.IsNullOrEmpty(ReferenceFilePath.Value);
                RefreshReferenceFileData();
            };
        }

        /// <summary>The file the reference response is read from.</summary>
        public StringKind ReferenceFilePath { get; }

        /// <summary>Whether there is a reference file to read again.</summary>
        public IBoolKind_ReadOnly RefreshActive
        {
            get { return _refreshActive; }
        }

        public FloatingLimitsXyTraceConfigCollectionKind TraceConfig { get; }

        /// <summary>The reference response as last read from the file; null when there is none.</summary>
        public CustomKind<OmDataChannelCollection> ReferenceData { get; }

        /// <summary>Reads the reference response from its file again (no data when the file is missing or holds no XY data).</summary>
        public void RefreshReferenceFileData()
        {
            string file = ReferenceFilePath.Value;
            ImportDataResult read = !string.IsNullOrEmpty(file) && File.Exists(file) ? OmManager.ImportXyDataFile?.Invoke(file, _ => { }) : null;
            ReferenceData.Value = read != null && read.ResultType == ImportResultType.XYData
                ? read.GetDataCollection(Graph.XAxis.DisplayUnit.Value, Graph.DataAxis.DisplayUnit.Value)
                : null;
        }
    }
}
