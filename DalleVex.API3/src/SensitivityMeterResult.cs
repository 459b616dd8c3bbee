/*
 * Presents a sensitivity meter result graph to COM through an AutoDual class interface by
 * forwarding to a held ISensitivityMeterResult. Plain values pass straight through. Nested objects
 * such as the axis, limits, title, result, traces and source are wrapped in new wrapper instances
 * on each read. Enums and colors are converted between the two API layers by casts or by the
 * ToEnum, ToMeasurementResultType, ToAP and ToColor helpers.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SensitivityMeterResult
    {
        internal ISensitivityMeterResult Instance { get; }

        internal SensitivityMeterResult(ISensitivityMeterResult instance) =>
            Instance = instance;

        public string TargetResultName 
        { 
            get => Instance.TargetResultName; 
            set => Instance.TargetResultName = value; 
        }

        public string[] TargetResultNames => Instance.TargetResultNames;

        public SensitivityMeterDataTraceCollection Traces =>
            new SensitivityMeterDataTraceCollection(Instance.Traces);

        #region IMeterGraph

        public GraphAxis Axis => new GraphAxis(Instance.Axis);
        public MeterLimits Limits => new MeterLimits(Instance.Limits);
        public int ChannelCount => Instance.ChannelCount;
        public string[] ChannelNames => Instance.ChannelNames;
        public double[] GetValues() => Instance.GetValues();
        public double[] GetValues(string Unit) => Instance.GetValues(Unit);
        public string[] GetText() => Instance.GetText();
        public string[] GetText(string Unit) => Instance.GetText(Unit);
        public void ExportData(string fileName, string unit) => Instance.ExportData(fileName, unit);

        /// <summary>
        /// The array arrives by reference but is forwarded as an ordinary argument, so this wrapper
        /// never replaces the caller's array variable; its entries select which channels are
        /// exported.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels) =>
            Instance.ExportData(fileName, unit, selectedChannels);

        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append) =>
            Instance.ExportData(fileName, unit, selectedChannels, append);

        public string GetTraceName(int traceIndex) => Instance.GetTraceName(traceIndex);
        public void SetTraceName(int traceIndex, String name) => Instance.SetTraceName(traceIndex, name);
        /// <summary>
        /// Colors cross the layers through ToAP on read and ToColor on write, so a value that is
        /// set and then read back goes through both conversions.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) => Instance.GetTraceColor(traceIndex).ToAP();
        public void SetTraceColor(int traceIndex, APColor color) => Instance.SetTraceColor(traceIndex, color.ToColor());
        public void ResetTraceStyle(int traceIndex) => Instance.ResetTraceStyle(traceIndex);
        public void FitDataToView() => Instance.FitDataToView();

        #endregion

        #region IGraph

        public bool IsVisible => Instance.IsVisible;
        public GraphTitle Title => new GraphTitle(Instance.Title);
        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);
        /// <summary>
        /// Input is cast directly rather than wrapped, unlike Title and Result above.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // The array is rebuilt on each get by converting every underlying result type
                // through ToEnum in source order. An empty source gives an empty array, and the
                // returned array is a separate copy, so changes to it do not write back.
                var result = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                foreach (var t in Instance.DerivedResultTypes)
                    result.Add(t.ToEnum());
                return result.ToArray();
            }
        }

        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
        public DateTime TimeStamp => Instance.TimeStamp;
        public string Message => Instance.Message;

        public void Show() => Instance.Show();
        /// <summary>
        /// The image type crosses the layers by enum cast, so GraphImageType values must match
        /// numerically in both layers; SaveReport below casts its format the same way.
        /// </summary>
        public void Save(String filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(String filename, GraphImageType type, int width, int height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        public void SaveReport(String fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => Instance.CopyToClipboard();
        /// <summary>
        /// The two overloads pick the derived type either by enum, converted through
        /// ToMeasurementResultType, or by name. Both wrap the returned graph in a new Graph.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

        #endregion

        #region ISequenceResultGraph

        public String Name { get => Instance.Name; set => Instance.Name = value; }
        public bool IsValid => Instance.IsValid;
        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();
        public Boolean Checked { get => Instance.Checked; set => Instance.Checked = value; }
        public bool IsSource => Instance.IsSource;
        public bool IsDerived => Instance.IsDerived;

        #endregion

        #region IDockableWindowBase

        public bool IsDocked => Instance.IsDocked;
        public void Dock() => Instance.Dock();
        public void Undock() => Instance.Undock();

        #endregion

        #region IDerivedResult

        /// <summary>
        /// Source is wrapped as a general Graph, not as a SensitivityMeterResult.
        /// </summary>
        public Graph Source => new Graph(Instance.Source);

        #endregion
    }
}
