/*
 * Exposes a statistics meter computed from a level-and-distortion result to COM clients by
 * forwarding every member to a wrapped API.IStatisticsMeterFromLevelAndDistortionResult. Enum
 * values cross between the two namespaces by numeric cast, and colors and result types pass
 * through conversion helpers. Nested objects such as the axis, limits, title and graphs come back
 * as newly created wrappers on each access. The class keeps no state besides the wrapped instance,
 * so every read reflects the wrapped object at that moment.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StatisticsMeterFromLevelAndDistortionResult
    {
        /// <summary>
        /// The constructor is internal, so only this assembly creates wrappers; a null instance is
        /// stored and fails only at the first member call.
        /// </summary>
        internal StatisticsMeterFromLevelAndDistortionResult(API.IStatisticsMeterFromLevelAndDistortionResult
            instance) => Instance = instance;

        internal API.IStatisticsMeterFromLevelAndDistortionResult Instance { get; }
        public MeterStatisticsFunctionType Function
        {
            // Casts map by underlying numeric value, so this enum and
            // DalleVex.API.MeterStatisticsFunctionType must keep identical member values or
            // readings silently change meaning.
            get => (MeterStatisticsFunctionType)Instance.Function;
            set => Instance.Function = (DalleVex.API.MeterStatisticsFunctionType)value;
        }

        public MeterDataSetType DataSetType
        {
            get => (MeterDataSetType)Instance.DataSetType;
            set => Instance.DataSetType = (DalleVex.API.MeterDataSetType)value;
        }

        public Int32 SourceDataSet
        {
            get => Instance.SourceDataSet;
            set => Instance.SourceDataSet = value;
        }

        public SourceDataType SourceDataSetType
        {
            get => (SourceDataType)Instance.SourceDataSetType;
            set => Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value;
        }

        /// <summary>
        /// Axis and Limits return a new wrapper on each read, so two reads are never the same
        /// reference.
        /// </summary>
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
        /// The [In] ref signature lets COM callers supply the channel mask by reference, and the
        /// wrapper forwards the array itself; the next overload differs only by the append flag.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels) =>
            Instance.ExportData(fileName, unit, selectedChannels);

        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append) =>
            Instance.ExportData(fileName, unit, selectedChannels, append);

        public string GetTraceName(int traceIndex) => Instance.GetTraceName(traceIndex);

        public void SetTraceName(int traceIndex, string name) => Instance.SetTraceName(traceIndex, name);

        /// <summary>
        /// Trace colors are translated in both directions: through ToAP on read, and from APColor
        /// through ToColor on write.
        /// </summary>
        public APColor GetTraceColor(int traceIndex) => Instance.GetTraceColor(traceIndex).ToAP();

        public void SetTraceColor(int traceIndex, APColor color) => Instance.SetTraceColor(traceIndex, color.ToColor());

        public void ResetTraceStyle(int traceIndex) => Instance.ResetTraceStyle(traceIndex);

        public void FitDataToView() => Instance.FitDataToView();

        public bool IsVisible => Instance.IsVisible;

        public GraphTitle Title => new GraphTitle(Instance.Title);

        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);

        /// <summary>
        /// Input is a numeric cast of the wrapped value, with no check that it names a defined
        /// TelviRixInputSelection member.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each wrapped result type is converted with ToEnum into a new list, and a copy is
                // returned as an array, so editing it never changes the wrapped object; an empty
                // source yields an empty array.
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
        /// Derived graphs can be added by enum, which is converted with ToMeasurementResultType, or
        /// by name, which is passed unchanged. Either way, the Graph wraps whatever the wrapped
        /// call returns.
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

        /// <summary>
        /// DataSelection, Channel and HarmonicIndex are read-only casts of the wrapped values, and
        /// the two Select methods below cast the other way.
        /// </summary>
        public LevelAndDistortionDataSelection DataSelection => (LevelAndDistortionDataSelection)Instance.DataSelection;

        public SignalPathSetupOutputChannelIndex Channel => (SignalPathSetupOutputChannelIndex)Instance.Channel;

        public DistortionHarmonicIndex HarmonicIndex => (DistortionHarmonicIndex)Instance.HarmonicIndex;

        public void SelectAllChannelsOneTrace(DistortionHarmonicIndex harmonicIndex) =>
            Instance.SelectAllChannelsOneTrace((DalleVex.API.DistortionHarmonicIndex)harmonicIndex);

        public void SelectAllTracesOneChannel(InputChannelIndex channelIndex) =>
            Instance.SelectAllTracesOneChannel((DalleVex.API.InputChannelIndex)channelIndex);
    }
}
