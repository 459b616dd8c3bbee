/*
 * Wraps an IMeterGraph so COM clients can read meter values, export them, style traces and manage
 * the graph window. Meter-specific members call the inner object directly. Graph, sequence-result
 * and docking members cast it to IGraph, ISequenceResultGraph or IDockableWindowBase, so it must
 * implement all three. Child objects such as Axis, Limits, Title and Result are new wrappers on
 * every read, and colors and result types are converted by extension methods in each direction.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterGraph
    {
        internal IMeterGraph Instance { get; }
        internal MeterGraph(IMeterGraph instance)
        {
            Instance = instance;
        }

        public GraphAxis Axis { get { return new GraphAxis(Instance.Axis); } }

        /// <summary>
        /// Returns a fresh MeterLimits wrapper, whose Upper and Lower members are in turn new
        /// MeterLimit wrappers on each read.
        /// </summary>
        public MeterLimits Limits { get { return new MeterLimits(Instance.Limits); } }

        public int ChannelCount { get { return Instance.ChannelCount; } }

        public string[] ChannelNames { get { return Instance.ChannelNames; } }

        /// <summary>
        /// The parameterless overload leaves the unit choice to the inner object. The overload
        /// below passes a unit name through as given.
        /// </summary>
        public double[] GetValues() { return Instance.GetValues(); }

        public double[] GetValues(string Unit) { return Instance.GetValues(Unit); }

        public string[] GetText() { return Instance.GetText(); }

        public string[] GetText(string Unit) { return Instance.GetText(Unit); }

        public void ExportData(string fileName, string unit) { Instance.ExportData(fileName, unit); }

        /// <summary>
        /// [In] ref marshals the array from a COM caller into this method only, so changes are not
        /// copied back. The wrapper hands the same array to the inner ExportData as a plain
        /// argument.
        /// </summary>
        public void ExportData(string fileName, string unit, [In]ref bool[] selectedChannels) { Instance.ExportData(fileName, unit, selectedChannels); }

        public void ExportData(string fileName, string unit, [In]ref bool[] selectedChannels, bool append) { Instance.ExportData(fileName, unit, selectedChannels, append); }

        public string GetTraceName(int traceIndex) { return Instance.GetTraceName(traceIndex); }

        public void SetTraceName(int traceIndex, string name) { Instance.SetTraceName(traceIndex, name); }

        /// <summary>
        /// Colors cross as APColor, converted with ToAP here and with ToColor in SetTraceColor.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) { return Instance.GetTraceColor(traceIndex).ToAP(); }

        public void SetTraceColor(int traceIndex, APColor color) { Instance.SetTraceColor(traceIndex, color.ToColor()); }

        public void ResetTraceStyle(int traceIndex) { Instance.ResetTraceStyle(traceIndex); }

        public void FitDataToView() { Instance.FitDataToView(); }

        public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }

        public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }

        public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }

        /// <summary>
        /// The inner input value is cast to TelviRixInputSelection by number, so the two enums must
        /// share underlying values.
        /// </summary>
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)((IGraph)Instance).Input; } }

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Builds a new array on each read, converting each inner result type with ToEnum
                // and keeping the inner order. An empty inner sequence yields an empty array.
                List<MeasurementResultTypeEnum> arr = new List<MeasurementResultTypeEnum>();
                foreach(var it in ((IGraph)Instance).DerivedResultTypes)
                    arr.Add(it.ToEnum());
                return arr.ToArray();
            }
        }

        public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }

        public DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }

        public string Message { get { return ((IGraph)Instance).Message; } }

        public void Show() { ((IGraph)Instance).Show(); }

        public void Save(string filename, GraphImageType type) { ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type); }

        public void Save(string filename, GraphImageType type, int width, int height) { ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height); }

        public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }

        public void CopyToClipboard() { ((IGraph)Instance).CopyToClipboard(); }

        /// <summary>
        /// The new result is wrapped as a general Graph, not a MeterGraph. The enum is turned into
        /// the inner result type with ToMeasurementResultType.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType())); }

        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }

        public void SetZoomPanToOriginal() { ((IGraph)Instance).SetZoomPanToOriginal(); }

        public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }

        public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }

        public MeasurementResultTypeEnum ViewType { get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); } }

        public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }

        public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }

        public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }

        /// <summary>
        /// Docking members need IDockableWindowBase, a third interface the inner object has to
        /// implement besides IGraph and ISequenceResultGraph.
        /// </summary>
        public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }

        public void Dock() { ((IDockableWindowBase)Instance).Dock(); }

        public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
    }

}
