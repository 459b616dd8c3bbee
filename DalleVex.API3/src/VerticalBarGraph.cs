/*
 * Wraps a vertical bar graph for COM clients. The graph's own members forward to
 * API.IVerticalBarGraph. The IGraph, ISequenceResultGraph and IDockableWindowBase regions cast the
 * same wrapped object to those interfaces, and such a cast throws InvalidCastException if it is
 * not implemented. Channel data is read through overloads that take the channel as an enum or an
 * integer, with or without unit names, and the API point arrays are returned without wrapping.
 * Colors and result types pass through the ToAP/ToColor and ToEnum/ToMeasurementResultType
 * conversions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class VerticalBarGraph
    {
        internal API.IVerticalBarGraph Instance { get; }

        internal VerticalBarGraph(API.IVerticalBarGraph instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// A new GraphAxis wrapper is built on every read.
        /// </summary>
        public GraphAxis Axis { get { return new GraphAxis(this.Instance.Axis); } }

        /// <summary>
        /// The channel is converted by numeric cast in both directions, so InputChannelIndex
        /// members must match the API enum's underlying values.
        /// </summary>
        public InputChannelIndex DisplayChannel { get { return (InputChannelIndex)this.Instance.DisplayChannel; } set { this.Instance.DisplayChannel = (DalleVex.API.InputChannelIndex)value; } }

        public Int32 ChannelCount { get { return this.Instance.ChannelCount; } }

        public Int32 NumBarsPerChannel { get { return this.Instance.NumBarsPerChannel; } }

        /// <summary>
        /// The array is returned as the wrapped instance gives it. This wrapper makes no copy.
        /// </summary>
        public String[] ChannelNames { get { return this.Instance.ChannelNames; } }

        /// <summary>
        /// The enum overload casts the channel by value, while the Int32 overload below passes the
        /// index directly. Both hand xUnit and yUnit to the wrapped instance, which handles the
        /// units.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, String xUnit, String yUnit)
        {
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
        }

        public API.GraphPoint[] GetValues(Int32 ch, String xUnit, String yUnit)
        {
            return this.Instance.GetValues(ch, xUnit, yUnit);
        }

        /// <summary>
        /// Without unit arguments, the wrapped instance's unitless GetValues form is used.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch)
        {
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// The integer-channel form without units is named GetVales and forwards to the member of
        /// the same name on the wrapped instance.
        /// </summary>
        public API.GraphPoint[] GetVales(Int32 ch)
        {
            return this.Instance.GetVales(ch);
        }

        /// <summary>
        /// The GetText overloads mirror the GetValues set but return API.GraphStringPoint arrays.
        /// </summary>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, String xUnit, String yUnit)
        {
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
        }

        public API.GraphStringPoint[] GetText(Int32 ch, String xUnit, String yUnit)
        {
            return this.Instance.GetText(ch, xUnit, yUnit);
        }

        public API.GraphStringPoint[] GetText(InputChannelIndex ch)
        {
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch);
        }

        public API.GraphStringPoint[] GetText(Int32 ch)
        {
            return this.Instance.GetText(ch);
        }

        /// <summary>
        /// Unlike GetValues, trace style members take both indices as plain integers. The returned
        /// color is converted to APColor with ToAP.
        /// </summary>
        public APColor GetTraceColor(Int32 channelIndex, Int32 traceIndex)
        {
            return this.Instance.GetTraceColor(channelIndex, traceIndex).ToAP();
        }

        public void SetTraceColor(Int32 channelIndex, Int32 traceIndex, APColor color)
        {
            // The APColor is converted with ToColor before it reaches the wrapped instance.
            this.Instance.SetTraceColor(channelIndex, traceIndex, color.ToColor());
        }

        public void ResetTraceStyle(Int32 channelIndex, Int32 traceIndex)
        {
            this.Instance.ResetTraceStyle(channelIndex, traceIndex);
        }

        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }



        #region IGraph implementation

        public Boolean IsVisible => ((DalleVex.API.IGraph)this.Instance).IsVisible;

        public GraphTitle Title => new GraphTitle(((DalleVex.API.IGraph)this.Instance).Title);

        public DynamicResultGraph Result => new DynamicResultGraph(((DalleVex.API.IGraph)this.Instance).Result);

        /// <summary>
        /// The API input selection is cast by value to TelviRixInputSelection.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)((DalleVex.API.IGraph)this.Instance).Input;

        /// <summary>
        /// Each read builds a fresh array by converting every derived type with ToEnum, in source
        /// order. If the instance lists two derived types, the loop adds two converted values and
        /// ToArray returns a two-element array. An empty source gives an empty array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> resultList = new List<MeasurementResultTypeEnum>();

                foreach (var derivedType in ((DalleVex.API.IGraph)this.Instance).DerivedResultTypes)
                {
                    resultList.Add(derivedType.ToEnum());
                }

                return resultList.ToArray();
            }
        }

        /// <summary>
        /// These names are the string counterparts usable with AddDerivedResult(String).
        /// </summary>
        public String[] DerivedResultTypeNames => ((DalleVex.API.IGraph)this.Instance).DerivedResultTypeNames;

        public DateTime TimeStamp => ((DalleVex.API.IGraph)this.Instance).TimeStamp;

        public String Message => ((DalleVex.API.IGraph)this.Instance).Message;

        public void Show()
        {
            ((DalleVex.API.IGraph)this.Instance).Show();
        }

        /// <summary>
        /// The GraphImageType is cast by value. The second overload adds width and height, which
        /// are passed through unchecked.
        /// </summary>
        public void Save(String filename, GraphImageType type)
        {
            ((DalleVex.API.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(String filename, GraphImageType type, Int32 width, Int32 height)
        {
            ((DalleVex.API.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((DalleVex.API.IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            ((DalleVex.API.IGraph)this.Instance).CopyToClipboard();
        }

        /// <summary>
        /// The enum is converted with ToMeasurementResultType. The new result is wrapped as a
        /// general Graph, not as a VerticalBarGraph.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            return new Graph(((DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// The name is passed as is, so matching it to a result type is up to the wrapped instance.
        /// </summary>
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            return new Graph(((DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((DalleVex.API.IGraph)this.Instance).SetZoomPanToOriginal();
        }
        #endregion // IGraph implementation

        #region ISequenceResultGraph implementation

        /// <summary>
        /// Name here comes from ISequenceResultGraph, not IGraph, so reads and writes go through
        /// that cast.
        /// </summary>
        public String Name
        {
            get { return ((DalleVex.API.ISequenceResultGraph)this.Instance).Name; }
            set { ((DalleVex.API.ISequenceResultGraph)this.Instance).Name = value; }
        }

        public Boolean IsValid => ((DalleVex.API.ISequenceResultGraph)this.Instance).IsValid;

        /// <summary>
        /// ViewType is converted with the same ToEnum used for DerivedResultTypes. It has no
        /// setter.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return ((DalleVex.API.ISequenceResultGraph)this.Instance).ViewType.ToEnum(); } }

        public Boolean Checked
        {
            get { return ((DalleVex.API.ISequenceResultGraph)this.Instance).Checked; }
            set { ((DalleVex.API.ISequenceResultGraph)this.Instance).Checked = value; }
        }

        public Boolean IsSource => ((DalleVex.API.ISequenceResultGraph)this.Instance).IsSource;

        public Boolean IsDerived => ((DalleVex.API.ISequenceResultGraph)this.Instance).IsDerived;
        #endregion // ISequenceResultGraph implementation

        #region IDockableWindowBase implementation

        /// <summary>
        /// IsDocked, Dock and Undock only forward to IDockableWindowBase. This wrapper keeps no
        /// docking state.
        /// </summary>
        public Boolean IsDocked => ((DalleVex.API.IDockableWindowBase)this.Instance).IsDocked;

        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)this.Instance).Dock();
        }

        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)this.Instance).Undock();
        }
        #endregion // IDockableWindowBase implementation
    }
}
