using System;
using System.Drawing;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.Om.DigitalMetaData;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The metadata log of a metadata recorder: the metadata readings of the digital input over the
    /// run, shown as the chosen fields (one per graph channel) against time. API clients read it as
    /// a metadata graph: its trace slots are the fields' slots, its readings those of the last run.
    /// </summary>
    public class MetadataResult : AppendedGraphResultBase, IMetadataGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
    {
        private readonly MetadataResultKind _kind;

        public MetadataResult(ResultParameters resultParameters, MetadataResultKind kind)
            : base(resultParameters, kind)
        {
            _kind = kind;
        }

        public override HelpContextId HelpId => HelpContextId.MetadataLog;

        /// <summary>A metadata log has no limit curves.</summary>
        public override GraphLimit LowerLimitInternal => null;

        public override GraphLimit UpperLimitInternal => null;

        /// <summary>The fields the log shows, one per graph channel (an empty slot holds null).</summary>
        public MetadataFieldsArray MetadataFields => _kind.MetadataFields;

        /// <summary>The metadata readings of the last run (no XY data), or null before one.</summary>
        public override DalleVex.Om.Common.Data LatestReading => _kind.Data.Value;

        /// <summary>The readings of the last run, or null before one.</summary>
        public MetaDataResults Data => LatestReading as MetaDataResults;

        public int FieldTraceCount => MetadataFields.Length;

        public void SetFieldTrace(int traceIndex, MetadataField field)
        {
            InvokeServices.DoInvoke(() => FieldSlot(traceIndex).Field.Value = field);
        }

        public bool IsFieldTraceValid(int traceIndex) => InvokeServices.DoInvoke(() => FieldSlot(traceIndex).Field.Value is MetadataField);

        public void ClearFieldTrace(int traceIndex)
        {
            InvokeServices.DoInvoke(() => FieldSlot(traceIndex).Field.Value = null);
        }

        /// <summary>The field a trace slot shows; a cleared slot is an invalid argument (see IsFieldTraceValid).</summary>
        public MetadataField GetFieldTrace(int traceIndex)
        {
            return InvokeServices.DoInvoke(() => FieldSlot(traceIndex).Field.Value as MetadataField? ?? throw ApiExtensions.MakeException(APError.InvalidArgument));
        }

        /// <summary>The name of the field a trace slot shows, as the field selector lists it.</summary>
        public string GetFieldTraceName(int traceIndex) => ResourceService.GetString(GetFieldTrace(traceIndex));

        public int NumberOfReadings => InvokeServices.DoInvoke(() => Data?.Count ?? 0);

        /// <summary>The time of a reading in seconds from the recording's start.</summary>
        public double GetTimestamp(int readingIndex) => InvokeServices.DoInvoke(() => Reading(readingIndex).Timestamp);

        /// <summary>The value of a field in a reading as text; null where the reading does not hold it.</summary>
        public string GetFieldTraceValue(int readingIndex, MetadataField field) => InvokeServices.DoInvoke(() => Reading(readingIndex).GetDecodedValue(field));

        public string GetFieldTraceValue(int readingIndex, int fieldTraceIndex) => GetFieldTraceValue(readingIndex, GetFieldTrace(fieldTraceIndex));

        /// <summary>Writes the readings to a text file as the grid shows them: the time, then the chosen fields.</summary>
        public void ExportData(string fileName)
        {
            InvokeServices.DoInvoke(() => DataExportHelper.ExportTable(fileName, Name,
                new[] { ResourceService.GetString(AxisDataType.Time) }.Concat(ChosenFields().Select(field => ResourceService.GetString(field))), GetGridData()));
        }

        /// <summary>The number of transitions the graph's X axis (of transition indexes) spans.</summary>
        public int Transitions
        {
            get { return InvokeServices.DoInvoke(() => (int)Math.Round(XAxisModel.Maximum - XAxisModel.Minimum)); }
            set { InvokeServices.DoInvoke(() => XAxisModel.Maximum = XAxisModel.Minimum + value); }
        }

        /// <summary>Whether the graph's X axis fits the transitions recorded (its auto range).</summary>
        public bool AutoScale
        {
            get { return InvokeServices.DoInvoke(() => XAxisModel.RangeType == GraphRangeType.AutoRange); }
            set { InvokeServices.DoInvoke(() => XAxisModel.RangeType = value ? GraphRangeType.AutoRange : GraphRangeType.Fixed); }
        }

        /// <summary>The colour of the trace of a field slot: the style of that graph channel.</summary>
        public void SetFieldColor(int fieldIndex, Color color)
        {
            GetTraceStyles(SourceDataType.Measured, 1).SetColor(fieldIndex, color);
        }

        public Color GetFieldColor(int fieldIndex) => GetTraceStyles(SourceDataType.Measured, 1).GetColor(fieldIndex);

        private MetadataFieldKind FieldSlot(int traceIndex)
        {
            UserModelUtils.CheckRange(traceIndex, 0, MetadataFields.Length - 1);
            return MetadataFields[traceIndex];
        }

        private DigitalMetaDataReading Reading(int readingIndex)
        {
            UserModelUtils.CheckRange(readingIndex, 0, NumberOfReadings - 1);
            return Data[readingIndex];
        }

        /// <summary>The fields of the slots that are set, in slot order.</summary>
        private MetadataField[] ChosenFields()
        {
            return Enumerable.Range(0, MetadataFields.Length).Select(i => MetadataFields[i].Field.Value).OfType<MetadataField>().ToArray();
        }

        /// <summary>
        /// A row per reading from <paramref name="row"/> on: its time in seconds from the recording's start, then the
        /// value of each chosen field as text.
        /// </summary>
        public override object[,] GetGridData(int row = 0, int rowCount = -1, VerticalAxis verticalAxis = VerticalAxis.Left)
        {
            MetaDataResults data = Data;
            if (data == null || data.Count == 0)
                return new object[0, 0];
            MetadataField[] fields = ChosenFields();
            int count = rowCount < 0 ? Math.Max(0, data.Count - row) : Math.Min(rowCount, Math.Max(0, data.Count - row));
            var values = new object[count, fields.Length + 1];
            for (int r = 0; r < count; r++)
            {
                values[r, 0] = GetTimestamp(row + r);
                for (int f = 0; f < fields.Length; f++)
                    values[r, f + 1] = GetFieldTraceValue(row + r, fields[f]);
            }
            return values;
        }
    }
}
