/*
 * Exposes an offset meter result to COM clients as a thin wrapper around one internal
 * IOffsetMeterResult instance. Each member forwards to that instance after casting it to the
 * interface that declares the member: meter graph, graph, sequence result graph, dockable window
 * or derived result. Values are translated on the way, with child objects wrapped anew on each
 * access, enums converted by cast or ToEnum helpers, and colors by ToAP and ToColor.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates a class interface with both dispatch and vtable bindings, so COM callers
    /// reach these public members directly.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class OffsetMeterResult
    {
        /// <summary>
        /// Set only by the constructor and never replaced, so every forwarded call reaches the same
        /// underlying result.
        /// </summary>
        internal IOffsetMeterResult Instance { get; }

        /// <summary>
        /// Internal, so only this assembly can create the wrapper; the instance is stored without a
        /// null check.
        /// </summary>
        internal OffsetMeterResult(IOffsetMeterResult instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Builds a new DoubleSetting wrapper on each read, so two reads give distinct objects over
        /// the same setting.
        /// </summary>
        public DoubleSetting Offset => new DoubleSetting(Instance.Offset);
        public DalleVex.API.OffsetResultType OffsetType => Instance.OffsetType;

        #region IMeterGraph Members

        /// <summary>
        /// The explicit cast throws InvalidCastException if the wrapped instance does not implement
        /// IMeterGraph; the same holds for every interface cast below.
        /// </summary>
        public GraphAxis Axis => new GraphAxis(((IMeterGraph)Instance).Axis);

        public MeterLimits Limits => new MeterLimits(((IMeterGraph)Instance).Limits);

        public int ChannelCount => ((IMeterGraph)Instance).ChannelCount;

        public string[] ChannelNames => ((IMeterGraph)Instance).ChannelNames;

        public double[] GetValues()
        {
            return ((IMeterGraph)Instance).GetValues();
        }

        public double[] GetValues(string Unit)
        {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }

        public string[] GetText()
        {
            return ((IMeterGraph)Instance).GetText();
        }

        public string[] GetText(string Unit)
        {
            return ((IMeterGraph)Instance).GetText(Unit);
        }

        public void ExportData(string fileName, string unit)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }

        /// <summary>
        /// The array is received by reference, marked In for COM marshalling, and handed on as a
        /// plain argument; this wrapper never reassigns it.
        /// </summary>
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }

        public void ExportData(string fileName, string unit,  [In] ref bool[] selectedChannels, bool append)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }

        public string GetTraceName(int traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }

        public void SetTraceName(int traceIndex, string name)
        {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }

        public APColor GetTraceColor(int traceIndex)
        {
            // Converts the color from the meter graph into the COM-facing APColor; SetTraceColor
            // goes the other way with ToColor.
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex).ToAP();
        }

        public void SetTraceColor(int traceIndex, APColor color)
        {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color.ToColor());
        }

        public void ResetTraceStyle(int traceIndex)
        {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }

        public void FitDataToView()
        {
            ((IMeterGraph)Instance).FitDataToView();
        }

        #endregion

        #region IGraph Members

        public bool IsVisible => ((IGraph)Instance).IsVisible;

        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);

        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);

        /// <summary>
        /// A direct cast rather than a new wrapper: a non-null input of another type throws
        /// InvalidCastException, while null passes through.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)((IGraph)Instance).Input;

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Converts each underlying result type with ToEnum into a fresh array on every
                // read, so changing the returned array does not touch the graph.
                var types = new List<MeasurementResultTypeEnum>();
                foreach (var item in ((IGraph)Instance).DerivedResultTypes)
                    types.Add(item.ToEnum());
                return types.ToArray();
            }
        }

        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;

        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;

        public string Message => ((IGraph)Instance).Message;

        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        /// <summary>
        /// The enum cast maps by underlying integer value, so the API3 and DalleVex.API
        /// GraphImageType members must keep matching numbers; ReportExportFormat in SaveReport
        /// relies on the same rule.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }

        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The new derived result comes back wrapped as a general Graph, not as an
            // OffsetMeterResult.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        #endregion

        #region ISequenceResultGraph Members

        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }

        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;

        public MeasurementResultTypeEnum ViewType => ((ISequenceResultGraph)Instance).ViewType.ToEnum();

        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }

        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;

        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;

        /// <summary>
        /// These docking members come from IDockableWindowBase, not ISequenceResultGraph, although
        /// they sit in this region.
        /// </summary>
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        #endregion

        /// <summary>
        /// Works only when the wrapped instance also implements IDerivedResult; otherwise the cast
        /// throws.
        /// </summary>
        public Graph Source => new Graph(((IDerivedResult)Instance).Source);
    }
}
