/*
 * Exposes a deviation meter graph with octave smoothing to COM clients by wrapping an object from
 * the DalleVex.API layer and forwarding every property and method to it. The wrapper keeps no
 * state beyond that one reference, so each read goes to the underlying object and reflects its
 * current values. Enum values cross between the two layers by numeric cast and colors by the ToAP
 * and ToColor conversions. Child objects such as settings, axes, limits, titles and results come
 * back inside a fresh API3 wrapper built on every access.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DeviationMeterWithSmoothingGraph
    {
        /// <summary>
        /// Set only by the constructor and read by every member below, so a null here does not fail
        /// at construction but throws a NullReferenceException on the first member used.
        /// </summary>
        internal IDeviationMeterWithSmoothingGraph Instance { get; private set; }
        /// <summary>
        /// Internal, so callers outside the library cannot build one; they only receive wrappers
        /// that the library creates around an existing API object.
        /// </summary>
        internal DeviationMeterWithSmoothingGraph(IDeviationMeterWithSmoothingGraph instance) { Instance = instance; }
        /// <summary>
        /// Both directions rely on the two OctaveSmoothingType enums sharing underlying numbers; a
        /// C# enum cast does not check the value, so an unmatched number passes through unchanged.
        /// </summary>
        public OctaveSmoothingType OctaveSmoothing { get { return (OctaveSmoothingType)Instance.OctaveSmoothing; } set { Instance.OctaveSmoothing = (DalleVex.API.OctaveSmoothingType)value; } }
        /// <summary>
        /// Builds a new DoubleSetting wrapper around the API's current setting on every read
        /// instead of caching one.
        /// </summary>
        public DoubleSetting MinFrequency { get { return new DoubleSetting(Instance.MinFrequency); } }
        public DoubleSetting MaxFrequency { get { return new DoubleSetting(Instance.MaxFrequency); } }
        public GraphAxis Axis { get { return new GraphAxis(Instance.Axis); } }
        public MeterLimits Limits { get { return new MeterLimits(Instance.Limits); } }
        public int ChannelCount { get { return Instance.ChannelCount; } }
        public string[] ChannelNames { get { return Instance.ChannelNames; } }
        public double[] GetValues() { return Instance.GetValues(); }
        /// <summary>
        /// The unit string is passed straight through; this wrapper does no checking of it, so any
        /// handling of an unknown unit happens in the API object.
        /// </summary>
        public double[] GetValues(string Unit) { return Instance.GetValues(Unit); }
        public string[] GetText() { return Instance.GetText(); }
        public string[] GetText(string Unit) { return Instance.GetText(Unit); }
        public void ExportData(string fileName, string unit) { Instance.ExportData(fileName, unit); }
        /// <summary>
        /// The wrapper never reassigns selectedChannels, so ref here only serves COM marshaling,
        /// and [In] limits that marshaling to the inbound direction.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels) { Instance.ExportData(fileName, unit, selectedChannels); }
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append) { Instance.ExportData(fileName, unit, selectedChannels, append); }
        public string GetTraceName(int traceIndex) { return Instance.GetTraceName(traceIndex); }
        public void SetTraceName(int traceIndex, string name) { Instance.SetTraceName(traceIndex, name); }
        /// <summary>
        /// Colors are converted in both directions: the API color goes through ToAP on read and the
        /// APColor goes through ToColor on write.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) { return Instance.GetTraceColor(traceIndex).ToAP(); }
        public void SetTraceColor(int traceIndex, APColor color) { Instance.SetTraceColor(traceIndex, color.ToColor()); }
        public void ResetTraceStyle(int traceIndex) { Instance.ResetTraceStyle(traceIndex); }
        public void FitDataToView() { Instance.FitDataToView(); }
        public bool IsVisible { get { return Instance.IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
        /// <summary>
        /// Converts each API result type with ToEnum, keeping the order the API yields them; an
        /// empty sequence gives an empty array rather than null.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes { get { var ret = new List<MeasurementResultTypeEnum>(); foreach (var result in Instance.DerivedResultTypes) { ret.Add(result.ToEnum()); }; return ret.ToArray(); } }
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }
        public string Message { get { return Instance.Message; } }
        public void Show() { Instance.Show(); }
        /// <summary>
        /// The image type is cast by number to the API enum; the width and height in the next
        /// overload are forwarded without checks.
        /// </summary>
        public void Save(string filename, GraphImageType type) { Instance.Save(filename, (DalleVex.API.GraphImageType)type); }
        public void Save(string filename, GraphImageType type, int width, int height) { Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
        public void CopyToClipboard() { Instance.CopyToClipboard(); }
        /// <summary>
        /// Converts the enum back with ToMeasurementResultType before the call and wraps the
        /// returned API graph in a new Graph.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) { return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType())); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(Instance.AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { Instance.SetZoomPanToOriginal(); }
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
        public bool IsValid { get { return Instance.IsValid; } }
        /// <summary>
        /// The API view type is translated with ToEnum on every read, not stored.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
        public bool IsSource { get { return Instance.IsSource; } }
        public bool IsDerived { get { return Instance.IsDerived; } }
        public bool IsDocked { get { return Instance.IsDocked; } }
        public void Dock() { Instance.Dock(); }
        public void Undock() { Instance.Undock(); }
    }
}
