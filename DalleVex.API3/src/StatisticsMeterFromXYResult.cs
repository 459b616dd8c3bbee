/*
 * Exposes a statistics meter computed from an XY result to COM clients, relaying each property and
 * method to a wrapped API.IStatisticsMeterFromXYResult. The function and data-set members are
 * read-write passthroughs. The remaining members read values, export data, style traces and
 * control the graph through the same instance. Every call goes directly to the wrapped object,
 * nothing is cached here, and enum values cross the namespace boundary by numeric cast.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StatisticsMeterFromXYResult
    {
        internal StatisticsMeterFromXYResult(API.IStatisticsMeterFromXYResult instance) => Instance = instance;
        internal API.IStatisticsMeterFromXYResult Instance { get; }
        /// <summary>
        /// Both accessors cast by numeric value, so a value missing from either enum still passes
        /// through unchecked.
        /// </summary>
        public MeterStatisticsFunctionType Function
        {
            get => (MeterStatisticsFunctionType)Instance.Function;
            set => Instance.Function = (DalleVex.API.MeterStatisticsFunctionType)value;
        }

        public MeterDataSetType DataSetType
        {
            get => (MeterDataSetType)Instance.DataSetType;
            set => Instance.DataSetType = (DalleVex.API.MeterDataSetType)value;
        }

        /// <summary>
        /// SourceDataSet is forwarded as a raw Int32 with no bounds check in this wrapper.
        /// </summary>
        public Int32 SourceDataSet
        {
            get => Instance.SourceDataSet;
            set => Instance.SourceDataSet = value;
        }

        /// <summary>
        /// SourceDataSetType is cast by value between the two SourceDataType enums in both
        /// directions.
        /// </summary>
        public SourceDataType SourceDataSetType
        {
            get => (SourceDataType)Instance.SourceDataSetType;
            set => Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value;
        }

        public GraphAxis Axis => new GraphAxis(Instance.Axis);

        public MeterLimits Limits => new MeterLimits(Instance.Limits);

        public int ChannelCount => Instance.ChannelCount;

        public string[] ChannelNames => Instance.ChannelNames;

        public double[] GetValues() => Instance.GetValues();
        /// <summary>
        /// GetValues and GetText each come with and without a unit string; the string is forwarded
        /// unchanged, and this wrapper returns the resulting array without copying.
        /// </summary>
        public double[] GetValues(string Unit) => Instance.GetValues(Unit);

        public string[] GetText() => Instance.GetText();

        public string[] GetText(string Unit) => Instance.GetText(Unit);

        public void ExportData(string fileName, string unit) => Instance.ExportData(fileName, unit);

        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels) =>
            Instance.ExportData(fileName, unit, selectedChannels);

        /// <summary>
        /// The channel mask arrives by reference for COM callers and is forwarded as the array
        /// argument, followed by the append flag.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append) =>
            Instance.ExportData(fileName, unit, selectedChannels, append);

        public string GetTraceName(int traceIndex) => Instance.GetTraceName(traceIndex);

        public void SetTraceName(int traceIndex, string name) => Instance.SetTraceName(traceIndex, name);

        /// <summary>
        /// Colors are converted with ToAP on the way out and with ToColor on the way in, so APColor
        /// is the only color type callers see.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) => Instance.GetTraceColor(traceIndex).ToAP();

        public void SetTraceColor(int traceIndex, APColor color) => Instance.SetTraceColor(traceIndex, color.ToColor());

        public void ResetTraceStyle(int traceIndex) => Instance.ResetTraceStyle(traceIndex);

        public void FitDataToView() => Instance.FitDataToView();

        public bool IsVisible => Instance.IsVisible;

        public GraphTitle Title => new GraphTitle(Instance.Title);

        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);

        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Result types are converted one by one with ToEnum into a new list and then
                // copied to a new array, so each read allocates and callers may change the array
                // freely.
                var types = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                foreach (var type in Instance.DerivedResultTypes)
                {
                    types.Add(type.ToEnum());
                }

                return types.ToArray();
            }
        }

        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;

        public DateTime TimeStamp => Instance.TimeStamp;

        public string Message => Instance.Message;

        public void Show() => Instance.Show();

        public void Save(string filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);

        public void Save(string filename, GraphImageType type, int width, int height) =>
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);

        public void SaveReport(string fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);

        public void CopyToClipboard() => Instance.CopyToClipboard();

        /// <summary>
        /// The enum form converts through ToMeasurementResultType and the name form forwards the
        /// string; both return a new Graph around the wrapped result.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) =>
            new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));

        public Graph AddDerivedResult(string derivedResultTypeName) =>
            new Graph(Instance.AddDerivedResult(derivedResultTypeName));

        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        public Boolean IsValid => Instance.IsValid;

        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();

        /// <summary>
        /// Checked is read-write and goes to the wrapped object, unlike the read-only IsSource,
        /// IsDerived and IsDocked flags below.
        /// </summary>
        public Boolean Checked
        {
            get => Instance.Checked;
            set => Instance.Checked = value;
        }

        public Boolean IsSource => Instance.IsSource;

        public Boolean IsDerived => Instance.IsDerived;

        public Boolean IsDocked => Instance.IsDocked;

        public void Dock() => Instance.Dock();

        public void Undock() => Instance.Undock();

        public Graph Source => new Graph(Instance.Source);
    }
}
