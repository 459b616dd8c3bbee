/*
 * A graph of metadata fields over time. Callers assign a MetadataField to each trace index, then
 * read values by reading index and by field or trace, with a timestamp for each reading.
 */
using System.Drawing;

namespace DalleVex.API
{
    public interface IMetadataGraph : IGraph, ISequenceResultGraph, IDockableWindowBase
    {
        void SetFieldTrace(int traceIndex, MetadataField field);
        /// <summary>
        /// Lets callers test whether a trace index has a field assigned before they call
        /// GetFieldTrace or GetFieldTraceName.
        /// </summary>
        bool IsFieldTraceValid(int traceIndex);
        void ClearFieldTrace(int traceIndex);
        MetadataField GetFieldTrace(int traceIndex);
        string GetFieldTraceName(int traceIndex);
        int FieldTraceCount { get; }
        int NumberOfReadings { get; }
        double GetTimestamp(int readingIndex);
        string GetFieldTraceValue(int readingIndex, MetadataField field);
        /// <summary>
        /// The second lookup of a reading's value, by the trace index a field was assigned to
        /// rather than by the field itself.
        /// </summary>
        string GetFieldTraceValue(int readingIndex, int fieldTraceIndex);
        void ExportData(string fileName);
        void FitDataToView();
        int Transitions { get; set; }
        bool AutoScale { get; set; }
        /// <summary>
        /// Colors are indexed by field here, not by trace index as in the trace methods above.
        /// </summary>
        void SetFieldColor(int fieldIndex, Color color);
        Color GetFieldColor(int fieldIndex);


    }
}
