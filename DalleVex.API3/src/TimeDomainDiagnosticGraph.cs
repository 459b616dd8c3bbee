using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Result = DalleVex.API.ITimeDomainDiagnosticGraph;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a graph view in TelviRix showing the signal in the time domain.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TimeDomainDiagnosticGraph
    {
        /// <summary>
        /// The wrapped time-domain graph. Every member below forwards to it, and wrapper-typed
        /// properties create a new wrapper object on each read.
        /// </summary>
        internal Result Instance { get; }

        /// <summary>
        /// Internal so that only the API hands out instances. A null instance is not rejected here
        /// and fails on first use.
        /// </summary>
        internal TimeDomainDiagnosticGraph(Result instance)
        {
            // Stored once and never replaced, so a wrapper stays bound to the same underlying
            // graph for its lifetime.
            this.Instance = instance;
        }

        /// <summary>
        /// Returns or sets whether interpolation is on or off.
        /// </summary>
        public bool InterpolationOn
        {
            // Block-bodied accessors behave the same as the expression-bodied ones elsewhere; both
            // simply forward.
            get { return this.Instance.InterpolationOn; }
            set { this.Instance.InterpolationOn = value; }
        }

        /// <summary>
        /// Returns or sets the visibility of the cursors in the graph.
        /// </summary>
        public bool ShowCursors
        {
            // Controls cursor visibility only. The cursor objects from DeltaCursor, PrimaryCursor
            // and SecondaryCursor remain reachable while hidden.
            get => this.Instance.ShowCursors;
            set => this.Instance.ShowCursors = value;
        }

        /// <summary>
        /// Returns the delta cursor of this graph.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(this.Instance.DeltaCursor);

        /// <summary>
        /// Returns the primary x-y-cursor of this graph.
        /// </summary>
        public XYCursor PrimaryCursor => new XYCursor(this.Instance.PrimaryCursor);

        /// <summary>
        /// Returns the secondary x-y-cursor of this graph.
        /// </summary>
        public XYCursor SecondaryCursor => new XYCursor(this.Instance.SecondaryCursor);

        /// <summary>
        /// Returns the left axis settings, this is the primary vertical axis.
        /// </summary>
        public GraphAxis LeftAxis => new GraphAxis(this.Instance.LeftAxis);

        /// <summary>
        /// Returns the right axis settings, this is the secondary vertical axis.
        /// </summary>
        public GraphAxis RightAxis => new GraphAxis(this.Instance.RightAxis);

        /// <summary>
        /// Returns true if the data for the right axis is defined as measurement result with or without derivation.
        /// </summary>
        public bool IsRightAxisResultDefined => this.Instance.IsRightAxisResultDefined;

        /// <summary>
        /// Returns the result object for the right axis if this has been defined.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(this.Instance.RightAxisResult);

        /// <summary>
        /// Returns true if this axis is currently showing the right axis result data
        /// instead of the measured data.
        /// </summary>
        public bool IsRightAxisResult => this.Instance.IsRightAxisResult;

        /// <summary>
        /// Returns the vertical axis type which is currently represented by means of the left axis.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)this.Instance.VerticalAxisType;

        /// <summary>
        /// Retrieves the values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="xUnit">The unit in which the X-values are retrieved.</param>
        /// <param name="yUnit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved values.</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The enum overload. The int overloads below take a 0-based channel number instead,
            // and both forms forward to matching underlying overloads. The unit strings are
            // forwarded as is, so an unknown unit name is rejected by the underlying graph, not
            // here.
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="xUnit">The unit in which the X-values are retrieved.</param>
        /// <param name="yUnit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved values.</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int channel variant. Like every channel index in this class, it is forwarded
            // without a range check against ChannelCount.
            return this.Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of the given channel for the given axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved values.</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The no-unit overloads use the graph's native units rather than the current unit
            // settings. For example, values read this way and values read with an explicit unit
            // string can differ in scale for the same channel.
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of the given channel for the given axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved values.</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // The int channel variant of the native-unit read.
            return this.Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="xUnit">The unit in which the X-values are retrieved.</param>
        /// <param name="yUnit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved text.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Returns formatted text points rather than numbers. The overload structure mirrors
            // GetValues exactly.
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="xUnit">The unit in which the X-values are retrieved.</param>
        /// <param name="yUnit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved text.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int channel variant of GetText with explicit units.
            return this.Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the text of the given channel for the given axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved text.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // The native-unit text read for an enum channel.
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the text of the given channel for the given axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved text.</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            // The native-unit text read for an int channel.
            return this.Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-values of the given channel for the given axis.
        /// The values are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // The X-only projection of the points. Pair it with GetYValues for the same channel
            // and axis to rebuild (x, y) pairs index by index.
            return this.Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="unit">The X-axis unit to be used to show the values.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string applies to the X axis only.
            return this.Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-values of the given channel for the given axis.
        /// The values are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel variant of GetXValues in native units.
            return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves  the X-values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The X-axis unit to be used to show the values.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel variant of GetXValues with an explicit unit.
            return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-text of the given channel for the given axis.
        /// The texts are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X texts.</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            // The text form of GetXValues.
            return this.Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel  (0-based).</param>
        /// <param name="unit">The X-axis unit to be used to show the texts.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X texts.</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            // The text form with an explicit X unit.
            return this.Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the X-text of the given channel for the given axis.
        /// The texts are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X texts.</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel text form in native units.
            return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves  the X-text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The X-axis unit to be used to show the texts.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X texts.</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel text form with an explicit unit.
            return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-values of the given channel for the given axis.
        /// The values are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            // The Y counterpart of GetXValues; the same index pairing with the X arrays applies.
            return this.Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="unit">The Y-axis unit to be used to show the values.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string applies to the Y axis only.
            return this.Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-values of the given channel for the given axis.
        /// The values are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel variant of GetYValues in native units.
            return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves  the Y-values of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The Y-axis unit to be used to show the values.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel variant of GetYValues with an explicit unit.
            return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-text of the given channel for the given axis.
        /// The texts are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y texts.</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            // The text form of GetYValues.
            return this.Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel  (0-based).</param>
        /// <param name="unit">The Y-axis unit to be used to show the texts.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y texts.</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            // The text form with an explicit Y unit.
            return this.Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the Y-text of the given channel for the given axis.
        /// The texts are shown whatever current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y texts.</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel text form in native units.
            return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves  the Y-text of the given channel for the given axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The Y-axis unit to be used to show the texts.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y texts.</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel text form with an explicit unit.
            return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all X-traces of the given channel and the vertical axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // Covers all traces of the channel, not only the one that GetXValues returns. The
            // result is a single flat array, so trace boundaries are not marked in it.
            return this.Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all X-traces of the given channel and the vertical axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="unit">The unit in which the X-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // The explicit-unit form of GetAllXValues.
            return this.Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all X-traces of the given channel and the vertical axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel form of GetAllXValues.
            return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all X-traces of the given channel and the vertical axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The unit in which the X-values are retrieved.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved X values.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel, explicit-unit form of GetAllXValues.
            return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all Y-traces of the given channel and the vertical axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // The Y counterpart of GetAllXValues, also a single flat array across all traces.
            return this.Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all Y-traces of the given input channel and the vertical axis.
        /// </summary>
        /// <param name="ch">The input channel (0-based).</param>
        /// <param name="unit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            // The explicit-unit form of GetAllYValues.
            return this.Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all Y-traces of the given channel and the vertical axis.
        /// The values are shown whatever the current unit property may be.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="axis">The vertical axis.</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The enum channel form of GetAllYValues.
            return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves the values of all Y-traces of the given input channel and the vertical axis.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The unit in which the Y-values are retrieved.</param>
        /// <param name="axis">The vertical axis</param>
        /// <returns>The retrieved Y values.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // The enum channel, explicit-unit form of GetAllYValues.
            return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the graph data to a file as text, using various delimiters, and optionally including row and column
        /// headers. The current unit properties (not the user's global settings for units) for The X and Y axis of this
        /// graph are used for determining the units to convert the values to.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="exportSpecification">Export Specification.</param>
        /// <param name="selectedChannels">
        /// An array of booleans whose lengths indicates the number of input channels and whose values indicate whether
        /// that channel's result should be exported (true) or omitted (false).
        /// </param>
        /// <param name="dataType">For results which support the notion of multiple measurements that were superimposed in a graph, this
        /// indicates whether index identifies an Acquisition, an Average, or a Primary Data.</param>
        /// <param name="dataIndex">The index of the measurement to export. E. g. if multiple acquisitions are displayed in a
        /// frequency response result, dataType=SourceDataType.Acquisition and dataIndex=0 exports the data of the
        /// first acquisition.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // selectedChannels is declared ref with [In] so COM clients can pass their array. The
            // forwarding call passes it by value, so nothing written here flows back to the
            // caller. The array length is expected to equal the channel count. For example, with
            // two channels, { true, false } exports only the first channel.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the given data and axis of the graph data to a file as text, using various delimiters, and optionally
        /// including row and column headers. The current unit properties (not the user's global settings for units) for
        /// The X and Y axis of this graph are used for determining the units to convert the values to.
        /// </summary>
        /// <param name="fileName">The name of the file to be exported to. If only a file name is given, the project output path will be added in front of the file name.</param>
        /// <param name="exportSpecification">The export specification as given as filename.</param>
        /// <param name="selectedChannels">An array of booleans whose lengths indicates the number of input channels and whose values indicate whether that channel's result should be exported (true) or omitted (false).</param>
        /// <param name="dataType">For results which support the notion of multiple measurements that were superimposed in a graph, this
        /// indicates whether index identifies an Acquisition, an Average, or a Primary Data.</param>
        /// <param name="dataIndex">The index of the measurement to export. E. g. if multiple acquisitions are displayed in a
        /// frequency response result, dataType=SourceDataType.Acquisition and dataIndex=0 exports the data of the
        /// first acquisition.</param>
        /// <param name="axis">The vertical axis of the graph.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The same export as above, restricted to one vertical axis.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the given data and axis of the graph data to a file as text, using various delimiters, and optionally
        /// including row and column headers. The current unit properties (not the user's global settings for units) for
        /// The X and Y axis of this graph are used for determining the units to convert the values to.
        /// </summary>
        /// <param name="fileName">The name of the file to be exported to. If only a file name is given, the project output path will be added in front of the file name.</param>
        /// <param name="exportSpecification">The export specification as given as filename.</param>
        /// <param name="selectedChannels">An array of booleans whose lengths indicates the number of input channels and whose values indicate whether that channel's result should be exported (true) or omitted (false).</param>
        /// <param name="dataType">For results which support the notion of multiple measurements that were superimposed in a graph, this
        /// indicates whether index identifies an Acquisition, an Average, or a Primary Data.</param>
        /// <param name="dataIndex">The index of the measurement to export. E. g. if multiple acquisitions are displayed in a
        /// frequency response result, dataType=SourceDataType.Acquisition and dataIndex=0 exports the data of the
        /// first acquisition.</param>
        /// <param name="axis">The vertical axis of the graph.</param>
        /// <param name="append">If set to true, the new data will be added at the end of the file and existing data of the file is not deleted.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // When append is true, the export adds to an existing file instead of replacing it.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Sets the visibility of the results for the given input channel.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="visible">The new visibility.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            // The visibility change affects display only; it is separate from the channel
            // selection array used by ExportData.
            this.Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Sets the visibility of the results for the given input channel.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="visible">The new visibility.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            // The int channel variant, forwarded without a range check.
            this.Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Returns the visibility of the results for the given input channel.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>True, if the results for this input is visible. False otherwise.</returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // Reads the same state that SetChannelVisible writes.
            return this.Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the visibility of the results for the given input channel.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>True, if the results for this input is visible. False otherwise.</returns>
        public bool GetChannelVisible(int ch)
        {
            // The int channel variant of GetChannelVisible.
            return this.Instance.GetChannelVisible(ch);
        }

        /// <summary>
        /// Defines the result data to be shown in the right axis. Measurement and/or analysis must be executed afterwards.
        /// Note the overload to specify the result input.
        /// </summary>
        /// <param name="resultType">The result type in the right axis.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // This only records the definition. Per the summary, no data appears on the right axis
            // until a measurement or analysis runs again.
            this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Defines the result data to be shown in the right axis. Measurement and/or analysis must be executed afterwards.
        /// </summary>
        /// <param name="resultType">The result type in the right axis.</param>
        /// <param name="input">The input to be used for this right axis result trace.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // The same definition, with an explicit input selection forwarded unchanged.
            this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Clears the right axis result definition.
        /// </summary>
        public void ClearRightAxisResult()
        {
            // Clearing the definition is what sets IsRightAxisResultDefined back to false.
            this.Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Defines a derived result of a regular graph result to be shown in the right axis.
        /// Measurement and/or analysis must be executed afterwards.
        /// </summary>
        /// <param name="sourceResultType">The result type of the source result.</param>
        /// <param name="derivedResultType">The result type of the derived result to be shown in the right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both types are converted from the public enum before forwarding. Swapping the two
            // arguments compiles cleanly because both have the same type, so check the argument
            // order.
            this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Defines a derived result of a regular graph result to be shown in the right axis.
        /// Measurement and/or analysis must be executed afterwards.
        /// </summary>
        /// <param name="sourceResultType">The result type of the source result.</param>
        /// <param name="sourceResultInput">The input from which the result shall be used.</param>
        /// <param name="derivedResultType">The result type of the derived result to be shown in the
        /// right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // The input selection sits between the two result types in this overload, unlike the
            // two-argument form.
            this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Returns the settings of the horizontal axis of this XY graph.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(this.Instance.XAxis);

        /// <summary>
        /// Returns the settings of the vertical axis of this XY graph.
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(this.Instance.YAxis);

        /// <summary>
        /// Sets or returns whether the legend of this XY graph is visible.
        /// </summary>
        public bool LegendVisible
        {
            // Forwarded directly, with no caching.
            get => this.Instance.LegendVisible;
            set => this.Instance.LegendVisible = value;
        }

        /// <summary>
        /// Sets or returns whether data point markers are shown in this XY graph.
        /// </summary>
        public bool ShowMarkers
        {
            get => this.Instance.ShowMarkers;
            set => this.Instance.ShowMarkers = value;
        }

        /// <summary>
        /// Sets or returns whether the x-axis labels are visible.
        /// </summary>
        public bool ShowXLabels
        {
            get => this.Instance.ShowXLabels;
            set => this.Instance.ShowXLabels = value;
        }

        /// <summary>
        /// Sets or returns whether the all y-axes labels are visible.
        /// </summary>
        public bool ShowYLabels
        {
            get => this.Instance.ShowYLabels;
            set => this.Instance.ShowYLabels = value;
        }

        /// <summary>
        /// Sets or returns whether the mouse cursor position indicators are shown.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            // Forwarded directly; ShowIndicatorsType values pass through unchanged.
            get => (ShowIndicatorsType)this.Instance.ShowIndicators;
            set => this.Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
        }

        /// <summary>
        /// Returns the acquisition count.
        /// </summary>
        public int AcquisitionCount => this.Instance.AcquisitionCount;

        /// <summary>
        /// Sets or returns the number of graph points. If this value is not Custom,
        /// the exact value will be returned by NumberOfDataPointsCount in the unlikely
        /// event you want to verify.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // The enum setting and the NumberOfDataPointsCount integer below describe the same
            // quantity. Setting one can change what the other returns.
            get => (NumberOfGraphPoints)this.Instance.NumberOfDataPoints;
            set => this.Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
        }

        /// <summary>
        /// Returns or sets the number of data points used in this graph.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            // The exact point count. Compare it with NumberOfDataPoints after setting either
            // value.
            get => this.Instance.NumberOfDataPointsCount;
            set => this.Instance.NumberOfDataPointsCount = value;
        }

        /// <summary>
        /// Returns the number of input channels this result object relates to.
        /// </summary>
        public int ChannelCount => this.Instance.ChannelCount;

        /// <summary>
        /// Returns the names of the input channels.
        /// </summary>
        public string[] ChannelNames => this.Instance.ChannelNames;

        /// <summary>
        /// Pan and zooms this view to display all values with the current zoom settings.
        /// </summary>
        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }

        /// <summary>
        /// Returns the trace styles of the results of the given source data.
        /// </summary>
        /// <param name="dataType">The source data origin (Primary data, average or acquisition).</param>
        /// <param name="dataIndex">The index of the data type (0-based).</param>
        /// <param name="axis">The vertical axis type.</param>
        /// <returns>The collection of trace styles with one entry for each input channel.</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Returns a new collection wrapper on each call. The dataIndex is 0-based within the
            // chosen source data type.
            return new XYTraceStyleCollection(this.Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// Clears the graph data of the given index. This is only supported if the graph is showing
        /// acquisition data.
        /// </summary>
        /// <param name="index">The acquisition index (0-based).</param>
        public void ClearData(int index)
        {
            // The single-argument form assumes acquisition data, per its summary. Use the
            // two-argument overload for averages.
            this.Instance.ClearData(index);
        }

        /// <summary>
        /// Clears the graph data of the given index. This is only supported
        /// for acquisition and average data result types.
        /// </summary>
        /// <param name="dataType">The source data origin (Primary data, average or acquisition).</param>
        /// <param name="index">The acquisition or average index (0-based).</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            // The data type decides which index space the index refers to.
            this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// Retrieves the source data type of the given index.
        /// </summary>
        /// <param name="index">The acquisition index (0-based).</param>
        /// <returns>The data type of the given acquisition index.</returns>
        public SourceDataType GetDataType(int index)
        {
            // GetDataType and GetDataIndex together map one flat 0-based index to its (type,
            // index-within-type) pair. For example, flat index 3 might return Average and 1.
            return (SourceDataType)this.Instance.GetDataType(index);
        }

        /// <summary>
        /// Retrieves the source data index of the given index.
        /// </summary>
        /// <param name="index">The acquisition index (0-based).</param>
        /// <returns>The source data index of the given acquisition index.</returns>
        public int GetDataIndex(int index)
        {
            // The second half of the mapping described at GetDataType.
            return this.Instance.GetDataIndex(index);
        }

        /// <summary>
        /// Returns true if the graph is currently visible.
        /// </summary>
        public bool IsVisible => this.Instance.IsVisible;

        /// <summary>
        /// Gets access to the title of the graph.
        /// </summary>
        public GraphTitle Title => new GraphTitle(this.Instance.Title);

        /// <summary>
        /// Returns the result shown in this graph.
        /// </summary>
        public DynamicResultGraph Result => new DynamicResultGraph(this.Instance.Result);

        /// <summary>
        /// Returns the input selection of this graph.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)this.Instance.Input;

        /// <summary>
        /// Returns the result types of the results which are derived
        /// from the result shown in this graph.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // Builds a new array on every read, exactly as in ThieleSmallResult. An empty source
            // gives an empty array.
            get
            {
                List<MeasurementResultTypeEnum> list = new List<MeasurementResultTypeEnum>();
                foreach (DalleVex.API.MeasurementResultType type in this.Instance.DerivedResultTypes)
                {
                    // Each item is mapped with ToEnum for COM clients.
                    list.Add(type.ToEnum());
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Returns the result type names of the results which are derived
        /// from the result shown in this graph.
        /// </summary>
        public string[] DerivedResultTypeNames => this.Instance.DerivedResultTypeNames;

        /// <summary>
        /// Returns the time stamp of the result acquisition.
        /// </summary>
        public DateTime TimeStamp => this.Instance.TimeStamp;

        /// <summary>
        /// Returns the result message of the measurement.
        /// </summary>
        public string Message => this.Instance.Message;

        /// <summary>
        /// Opens this graph window.
        /// </summary>
        public void Show()
        {
            this.Instance.Show();
        }

        /// <summary>
        /// Saves this graph to a file in the native graph size.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="type">File type.</param>
        public void Save(string filename, GraphImageType type)
        {
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Saves the graph to a file in the specified size.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="type">File type.</param>
        /// <param name="width">Width in pixels.</param>
        /// <param name="height">Height in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            // Width and height are in pixels and are forwarded without validation.
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Saves this graph in the native graph size using the given report export format.
        /// </summary>
        /// <param name="fileName">Filename.</param>
        /// <param name="format">Export format.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            this.Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies this graph as a native graph size to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            this.Instance.CopyToClipboard();
        }

        /// <summary>
        /// Adds a derived result to the list of derived results.
        /// </summary>
        /// <param name="derivedResultType">The result type of the derived result.</param>
        /// <returns>The graph object of the new derived result.</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // Each call returns a new Graph wrapping the newly added derived result.
            return new Graph(this.Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds a derived result to the list of derived results.
        /// </summary>
        /// <param name="derivedResultTypeName">The result type name of the derived result.</param>
        /// <returns>The graph object of the new derived result.</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name must be one the underlying graph recognizes; see DerivedResultTypeNames.
            return new Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// If the graph supports zoom and pan this method can be used to
        /// set back these settings to default values, showing all data in
        /// the graph.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            this.Instance.SetZoomPanToOriginal();
        }

        /// <summary>
        /// Returns or sets the name of the result tab in the sequence tree view.
        /// </summary>
        public string Name
        {
            get => this.Instance.Name;
            set => this.Instance.Name = value;
        }

        /// <summary>
        /// Returns true, if the this sequence graph exists in the project tree.
        /// </summary>
        public bool IsValid => this.Instance.IsValid;

        /// <summary>
        /// Returns the type of the view given in this sequence graph.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => this.Instance.ViewType.ToEnum();

        /// <summary>
        /// Returns or sets the 'checked' state of the result tab in the sequence tree view.
        /// </summary>
        public bool Checked
        {
            get => this.Instance.Checked;
            set => this.Instance.Checked = value;
        }

        /// <summary>
        /// Returns true, if the result is automatically updated and shows
        /// the latest data acquired in the sequence of measurements.
        /// This is typically true for the first result tab and derived results
        /// of it.
        /// </summary>
        public bool IsSource => this.Instance.IsSource;

        /// <summary>
        /// Returns true, if the result is a derived result of another result tab
        /// in the sequence tree view.
        /// </summary>
        public bool IsDerived => this.Instance.IsDerived;

        /// <summary>
        /// Returns true if this window is docked or false if it is floating.
        /// </summary>
        public bool IsDocked => this.Instance.IsDocked;

        /// <summary>
        /// Docks the window if it is floating.
        /// </summary>
        public void Dock()
        {
            this.Instance.Dock();
        }

        /// <summary>
        /// Undocks this window if it is docked. The window becomes floating.
        /// </summary>
        public void Undock()
        {
            this.Instance.Undock();
        }

        /// <summary>
        /// Returns the list of known export specifications.
        /// </summary>
        public string[] ExportDataSpecifications => this.Instance.ExportDataSpecifications;

        /// <summary>
        /// Gets or sets the name of the export specification for data export.
        /// </summary>
        public string ExportSpecification
        {
            // The name should be one of those in ExportDataSpecifications. It is forwarded without
            // checking.
            get => this.Instance.ExportSpecification;
            set => this.Instance.ExportSpecification = value;
        }

        /// <summary>
        /// Creates and returns a new export specification using this time domain diagnostic graph's current state.
        /// </summary>
        /// <returns>The newly created export specification.</returns>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call creates a new specification from the graph's current state, so later graph
            // changes do not update it.
            return new XyDataExportSpecification(this.Instance.CreateExportSpecification());
        }

        /// <summary>
        /// Saves this time domain diagnostic graph's data plot to a file as text, using tabs and new lines as delimiters, and including row headers only.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="xUnit">The unit in which the X-values are exported.</param>
        /// <param name="yUnit">The unit in which the Y-values are exported.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // The simplest export: tab-delimited text with row headers only, using the given
            // units.
            this.Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Saves this graph's plot of the desired DataType and specified index to a file as text, using tabs and new lines as delimiters, and including row headers only.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="xUnit">The unit in which the X-values are exported.</param>
        /// <param name="yUnit">The unit in which the Y-values are exported.</param>
        /// <param name="dataType">Selects if acquisition, average or primary data are used.</param>
        /// <param name="dataIndex">The index of the source data.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            // Selects one source data set by type and 0-based index.
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Saves this graph's plot of the desired source data type and given index to a file as text, using tabs and new lines as delimiters, and including row headers only.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="xUnit">The unit in which the X-values are exported.</param>
        /// <param name="yUnit">The unit in which the Y-values are exported.</param>
        /// <param name="dataType">Selects if acquisition, average or primary data are used.</param>
        /// <param name="dataIndex">The index of the source data.</param>
        /// <param name="axis">The vertical axis of the graph.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The same export, restricted to one vertical axis.
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Saves this graph's plot of the desired DataType and specified index to a file as text, using tabs and new lines as delimiters, and including row headers only.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="xUnit">The unit in which the X-values are exported.</param>
        /// <param name="yUnit">The unit in which the Y-values are exported.</param>
        /// <param name="dataType">Selects if acquisition, average or primary data are used.</param>
        /// <param name="dataIndex">The index of the source data.</param>
        /// <param name="axis">The vertical axis of the graph.</param>
        /// <param name="append">If set to true, the new data will be added at the end of the file and existing data of the file is not deleted.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // When append is true, data is added to the end of an existing file.
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Loads an existing export specification file, optionally replacing an existing specification.
        /// </summary>
        /// <param name="fileName">The name of the export specification file. If only a file name is given, the export specification file search path will be used.</param>
        /// <param name="replaceIfExists">If the export specification already exists, it will be replaced if this flag is set to true; otherwise the existing specification is returned and fileName is ignored.</param>
        /// <returns>The <see cref="XyDataExportSpecification"/> object.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // When replaceIfExists is false and the specification already exists, fileName is
            // ignored and the existing specification is returned.
            return new XyDataExportSpecification(this.Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports this time domain diagnostic graph object's data as complex text using the specified export specification.
        /// </summary>
        /// <param name="fileName">The name of the file to be exported to. If only a file name is given, the project output path will be added in front of the file name.</param>
        /// <param name="exportSpecification">The export specification as given as filename.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            // The export specification is given by name or file. It is forwarded unchanged.
            this.Instance.ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Creates an import data object for use in a graph import.
        /// </summary>
        /// <param name="xUnit">The unit in which the X-values want to be exported.</param>
        /// <param name="yUnit">The unit in which the Y-values want to be exported.</param>
        /// <returns>New object to hold the graph data in XYImportData form.</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The units set here fix how values added to the import object are interpreted when
            // ImportData later consumes it.
            return new XYImportData(this.Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports XY graph data.
        /// </summary>
        /// <param name="importData">The object which will import the data into the graph.</param>
        public void ImportData(XYImportData importData)
        {
            // Dereferences importData.Instance directly, so a null argument throws
            // NullReferenceException here, before the call reaches the graph.
            this.Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports data from a text file.
        /// </summary>
        /// <param name="fileName">The name of the file to import the data from.</param>
        /// <param name="axis">The axis into which to import the data from the file.</param>
        public void ImportData(String fileName, VerticalAxis axis)
        {
            // Imports from a text file into the chosen vertical axis. The file name is forwarded
            // unchanged.
            this.Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
