using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Reads limits from a file (or a limit curve of the project) into the upper and/or lower limit
    /// of a chosen XY result when the step runs: each limit optionally offset by a curve and
    /// inverted, the file's data optionally inverted, and the limits optionally following the
    /// first channel's.
    /// </summary>
    public class ImportLimitsDataStepKind : ResultStepKindBase
    {
        public ImportLimitsDataStepKind()
        {
            FileName = Add(new StringKind("FileName"));
            UpperLimit = Add(new BoolKind("UpperLimit", true));
            UpperHandle = Add(new CustomKind<BlobHandle>("UpperHandle"));
            InvertUpper = Add(new BoolKind("InvertUpper"));
            LowerLimit = Add(new BoolKind("LowerLimit"));
            LowerHandle = Add(new CustomKind<BlobHandle>("LowerHandle"));
            InvertLower = Add(new BoolKind("InvertLower"));
            TrackFirst = Add(new BoolKind("TrackFirst", true));
            InvertUpperData = Add(new BoolKind("InvertUpperData"));
            InvertLowerData = Add(new BoolKind("InvertLowerData"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ImportLimitsData; }
        }

        /// <summary>Imports the limits a step describes; the program sets it.</summary>
        public static Action<ImportLimitDataInfo, MeasurementProgressEventHandler> ImportLimitData { get; set; }

        /// <summary>The file (or limit curve of the project) the limits are read from.</summary>
        public StringKind FileName { get; }

        /// <summary>Whether the upper limit is imported.</summary>
        public BoolKind UpperLimit { get; }

        /// <summary>The curve the upper limit is offset by, or null.</summary>
        public CustomKind<BlobHandle> UpperHandle { get; }

        public BoolKind InvertUpper { get; }

        /// <summary>Whether the lower limit is imported.</summary>
        public BoolKind LowerLimit { get; }

        /// <summary>The curve the lower limit is offset by, or null.</summary>
        public CustomKind<BlobHandle> LowerHandle { get; }

        public BoolKind InvertLower { get; }

        /// <summary>Whether the limits of every channel follow the first channel's.</summary>
        public BoolKind TrackFirst { get; }

        public BoolKind InvertUpperData { get; }

        public BoolKind InvertLowerData { get; }

        /// <summary>The results limits can be imported into: the valid XY results of the measurement.</summary>
        public IEnumerable<ResultKindBase> ImportExportResults
        {
            get { return Results.Where(r => r is DataResultConfigKind && r.IsValid.Value); }
        }

        /// <summary>Imports the limits into the chosen result through the program; without a chosen result the step is refused.</summary>
        public void ImportLimits(MeasurementProgressEventHandler progress)
        {
            var info = new ImportLimitDataInfo
            {
                Result = RequireResult(),
                FileName = FileName.Value,
                ToUpperLimit = UpperLimit.Value,
                UpperOffsetCurveHandle = UpperHandle.Value,
                InvertUpperLimit = InvertUpper.Value,
                InvertUpperData = InvertUpperData.Value,
                ToLowerLimit = LowerLimit.Value,
                LowerOffsetCurveHandle = LowerHandle.Value,
                InvertLowerLimit = InvertLower.Value,
                InvertLowerData = InvertLowerData.Value,
                TrackFirst = TrackFirst.Value,
            };
            ImportLimitData?.Invoke(info, progress);
        }

        /// <summary>What a run of the step imports, and where.</summary>
        public class ImportLimitDataInfo
        {
            public ResultKindBase Result { get; set; }

            public string FileName { get; set; }

            public bool ToUpperLimit { get; set; }

            public BlobHandle UpperOffsetCurveHandle { get; set; }

            public bool InvertUpperLimit { get; set; }

            public bool InvertUpperData { get; set; }

            public bool ToLowerLimit { get; set; }

            public BlobHandle LowerOffsetCurveHandle { get; set; }

            public bool InvertLowerLimit { get; set; }

            public bool InvertLowerData { get; set; }

            public bool TrackFirst { get; set; }
        }
    }
}
