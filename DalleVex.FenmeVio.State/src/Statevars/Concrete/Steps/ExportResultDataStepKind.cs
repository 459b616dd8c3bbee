using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Exports a chosen result's data (a data set, some channels, at the points of an export spec or
    /// a number of points) to a workbook when the step runs: replacing the file or appending sheets
    /// to it (the y data only, named after a variable), with a summary sheet and a sheet per
    /// channel when asked.
    /// </summary>
    public class ExportResultDataStepKind : ResultStepKindBase
    {
        public ExportResultDataStepKind()
            : this(null)
        {
        }

        /// <summary>A new step of the measurement of type <paramref name="context"/> (null: of the sequence), exporting to its default file.</summary>
        public ExportResultDataStepKind(string context)
        {
            FileName = Add(new StringKind("FileName", DefaultPath(context), null, "Excel workbooks (*.xlsx)|*.xlsx|All files (*.*)|*.*"));
            DataType = Add(new EnumKind<SourceDataType>("DataType", SourceDataType.Measured));
            DataIndex = Add(new IntKind("DataIndex", 0, 0));
            AppendFile = Add(new BoolKind("AppendFile"));
            ExportSpecHandle = Add(new CustomKind<BlobHandle>("ExportSpecHandle"));
            DataSpecNumberOfPoints = Add(new EnumKind<NumberOfGraphPoints>("DataSpecNumberOfPoints", NumberOfGraphPoints.GraphPointsAllPoints));
            DataSpecPointCount = Add(new IntKind("DataSpecPointCount", 100, 2));
            Channels = Add(new CustomKind<bool[]>("Channels"));
            AppendYDataOnly = Add(new BoolKind("AppendYDataOnly"));
            IncludeSummary = Add(new BoolKind("IncludeSummarySheet"));
            SheetPerChannel = Add(new BoolKind("SheetPerChannel"));
            HeaderVariableActive = Add(new BoolKind("HeaderVariableActive"));
            HeaderVariable = Add(new StringKind("HeaderVariable"));
            HasSheets = AddTransient(new BoolKind("HasSheets"));
            HasChannels = AddTransient(new BoolKind("HasChannels"));
            AppendFileActive = AddTransient(new BoolKind("AppendFileActive"));
            AppendYOnlyAllowed = AddTransient(new BoolKind("AppendYOnlyAllowed"));
            SheetPerChannelActive = AddTransient(new BoolKind("SheetPerChannelActive"));
            ResultGuid.ValueChanged += (s, e) => UpdateActive();
            AppendFile.ValueChanged += (s, e) => UpdateActive();
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ExportResultData; }
        }

        /// <summary>Exports a result as a run of the step asks (file name, result, what to export, progress); the program sets it.</summary>
        public static Action<string, ResultKindBase, ExportResultValues, MeasurementProgressEventHandler> ExportResult { get; set; }

        /// <summary>The workbook the data is written to.</summary>
        public StringKind FileName { get; }

        /// <summary>The kind of data set exported (measured, imported, ...).</summary>
        public EnumKind<SourceDataType> DataType { get; }

        /// <summary>Which data set of that kind is exported.</summary>
        public IntKind DataIndex { get; }

        /// <summary>Whether the sheets are added to the workbook (else the file is replaced).</summary>
        public BoolKind AppendFile { get; }

        /// <summary>The export spec of the project the data is exported by; null: a number of points (<see cref="DataSpecNumberOfPoints"/>).</summary>
        public CustomKind<BlobHandle> ExportSpecHandle { get; }

        public EnumKind<NumberOfGraphPoints> DataSpecNumberOfPoints { get; }

        /// <summary>The number of points when <see cref="DataSpecNumberOfPoints"/> asks for a number.</summary>
        public IntKind DataSpecPointCount { get; }

        /// <summary>The channels exported (by index); null: all.</summary>
        public CustomKind<bool[]> Channels { get; }

        public BoolKind AppendYDataOnly { get; }

        public BoolKind IncludeSummary { get; }

        public BoolKind SheetPerChannel { get; }

        /// <summary>Whether the sheets are headed by the value of the variable <see cref="HeaderVariable"/>.</summary>
        public BoolKind HeaderVariableActive { get; }

        public StringKind HeaderVariable { get; }

        /// <summary>Whether the chosen result is exported as sheets of XY data.</summary>
        public BoolKind HasSheets { get; }

        /// <summary>Whether channels of the chosen result can be chosen.</summary>
        public BoolKind HasChannels { get; }

        /// <summary>Whether the sheets can be appended to the workbook (XY data).</summary>
        public BoolKind AppendFileActive { get; }

        /// <summary>Whether only the y data can be appended (the sheets are appended).</summary>
        public BoolKind AppendYOnlyAllowed { get; }

        /// <summary>Whether the data can go to a sheet per channel (XY data of channels).</summary>
        public BoolKind SheetPerChannelActive { get; }

        /// <summary>The file a new step of a measurement of type <paramref name="context"/> (null: of the sequence) exports to.</summary>
        public static string DefaultPath(string context)
        {
            return System.IO.Path.Combine("$(MyDocuments)", (string.IsNullOrEmpty(context) ? "Sequence" : context) + " Data.xlsx");
        }

        /// <summary>The x unit of the chosen result's graph (the unit export specs must match); seconds when no XY result is chosen.</summary>
        public Unit GetSelectedResultXUnitForExport()
        {
            return (FindResult() as DataResultConfigKind)?.Graph.XAxis.DisplayUnit.Value ?? Unit.Seconds;
        }

        /// <summary>The data specs the step can export by: a number of points (256), then the project's export specs for the chosen result's x unit.</summary>
        public string[] GetAvailableExportSpecs()
        {
            return new[] { ResourceService.GetStringWithModifier(NumberOfGraphPoints.N256, "_LongName") }
                .Concat(GetSelectedResultXUnitForExport().GetExportDataSpecifications())
                .ToArray();
        }

        /// <summary>Exports by the project's export spec named <paramref name="specName"/>, which must give its points in the family of <paramref name="xUnit"/>.</summary>
        public void SetExportSpec(string specName, Unit xUnit)
        {
            BlobHandle handle = BlobStore.Instance?.GetBlob(specName, BlobType.ExportSpec, false);
            if (handle == null)
                throw new APException("The project holds no export spec named " + specName + ".", APError.InvalidArgument);
            if (!ExportXyDataSpec.FromBlobHandle(handle).XUnit.IsInSameFamily(xUnit))
                throw ApiExtensions.MakeException(APError.ExportSpecificationMismatch);
            ExportSpecHandle.Value = handle;
        }

        /// <summary>Exports at a number of points (in place of an export spec).</summary>
        public void SetDataSpecNumberOfPoints(NumberOfGraphPoints numberOfPoints, int pointCount)
        {
            ChangeBatch.Commit(new ScalarChange(ExportSpecHandle, null), new ScalarChange(DataSpecNumberOfPoints, numberOfPoints), new ScalarChange(DataSpecPointCount, pointCount));
        }

        /// <summary>Exports the chosen result through the program as the step says; without a chosen result, or with no channel chosen, the step is refused.</summary>
        public void Export(MeasurementProgressEventHandler progress)
        {
            ResultKindBase result = RequireResult();
            if (Channels.Value != null && !Channels.Value.Contains(true))
                throw ApiExtensions.MakeException(APError.CannotExportEmptyChannelSelection);
            var values = new ExportResultValues
            {
                Dataset = new DataSet(DataType.Value.ToDataType(), DataIndex.Value),
                GraphPoints = ExportSpecHandle.Value == null ? DataSpecNumberOfPoints.Value : (NumberOfGraphPoints?)null,
                PointCount = DataSpecPointCount.Value,
                Channels = Channels.Value,
                Append = AppendFile.Value && AppendFileActive.Value,
                AppendYDataOnly = AppendYDataOnly.Value && AppendYOnlyAllowed.Value,
                IncludeSummary = IncludeSummary.Value,
                SheetPerChannel = SheetPerChannel.Value && SheetPerChannelActive.Value,
                HeaderVariable = HeaderVariableActive.Value ? HeaderVariable.Value : null,
            };
            ExportResult?.Invoke(FileName.Value, result, values, progress);
        }

        private void UpdateActive()
        {
            ResultKindBase result = FindResult();
            bool sheets = result is DataResultConfigKind;
            bool channels = result != null && result.CanSelectChannels;
            ChangeBatch.Commit(new List<StatebaseChange>
            {
                new ScalarChange(HasSheets, sheets),
                new ScalarChange(HasChannels, channels),
                new ScalarChange(AppendFileActive, sheets),
                new ScalarChange(AppendYOnlyAllowed, sheets && AppendFile.Value),
                new ScalarChange(SheetPerChannelActive, sheets && channels),
            });
        }
    }

    /// <summary>What a run of an export step exports: the data set, the points, the channels, and how the workbook is written.</summary>
    public class ExportResultValues
    {
        public DataSet Dataset { get; set; }

        /// <summary>The number of points to export at; null: the export spec of the step.</summary>
        public NumberOfGraphPoints? GraphPoints { get; set; }

        public int PointCount { get; set; }

        /// <summary>The channels exported; null: all.</summary>
        public bool[] Channels { get; set; }

        /// <summary>Whether the sheets are added to the workbook.</summary>
        public bool Append { get; set; }

        public bool AppendYDataOnly { get; set; }

        public bool IncludeSummary { get; set; }

        public bool SheetPerChannel { get; set; }

        /// <summary>The variable whose value heads the sheets, or null.</summary>
        public string HeaderVariable { get; set; }
    }
}
