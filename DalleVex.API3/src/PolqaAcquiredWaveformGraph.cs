/*
 * Exposes one acquired-waveform graph of the measurement API to COM and .NET clients by forwarding
 * every property and method to the wrapped DalleVex.API.IPolqaAcquiredWaveformGraph held in
 * Instance. Each call converts its version-3 enum arguments to the DalleVex.API counterparts by
 * casting, calls the matching inner member, and then does one of two things with the result. It
 * either returns the inner result as it is (point arrays, number arrays, strings, flags) or wraps
 * it in a new version-3 object such as GraphAxis, GraphLimit, XYCursor or XYValues. The class
 * keeps no state besides that one reference, so settings, data, cursors and limits all live in the
 * inner graph, and every read reflects its current state. Nothing here checks channels, indexes,
 * units or file names, so any value reaches the inner graph unchanged.
 */
using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// POLQA (Perceptual Objective Listening Quality Assessment) acquired waveform graph for the API version 3 object model.
    /// POLQA is an objective speech quality test.
    /// It provides a predicted MOS (Mean Opinion Score) value, which correlates well with subjective listening tests.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class PolqaAcquiredWaveformGraph
    {
        #region Internals

        /// <summary>
        /// The single wrapped graph. It is get-only, so after construction a wrapper always
        /// forwards to the same inner object. It is internal, so code in this assembly can reach it
        /// but COM clients and outside assemblies cannot.
        /// </summary>
        internal API.IPolqaAcquiredWaveformGraph Instance { get; }

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create the wrapper;
        /// instances come from code inside the assembly that already holds an inner graph.
        /// </summary>
        internal PolqaAcquiredWaveformGraph(API.IPolqaAcquiredWaveformGraph instance)
        {
            // The instance is stored without a null check. A null instance is accepted here, and
            // every member then throws NullReferenceException on its first use, because each one
            // dereferences Instance.
            Instance = instance;
        }
        #endregion Internals

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/PolqaAcquiredWaveformGraph/ShowVAD/Remarks/*" />
        public bool ShowVAD { get => Instance.ShowVAD; set => Instance.ShowVAD = value; }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/PolqaAcquiredWaveformGraph/ExportWav/Remarks/*" />
        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists) =>
            Instance.ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);

        #region IXYGraph
        /// <summary>
        /// An enum channel is cast to DalleVex.API.InputChannelIndex rather than to int, so the
        /// inner enum overload is chosen. An enum cast keeps the numeric value, so a value with no
        /// named member passes through without an exception. The axis is converted the same way,
        /// and xUnit and yUnit are forwarded untouched. The wrapper returns the inner GraphPoint
        /// array as it is, without copying or wrapping it.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) =>
            Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An integer channel reaches the inner int overload unchanged, so any numbering or range
        /// rule for channels belongs to the inner graph. The acquisition number likewise goes
        /// through with no check against AcquisitionCount.
        /// </summary>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) =>
            Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// This form passes no unit strings, so the units of the returned points are left to the
        /// inner three-argument overload. Apart from that, the conversion is the same as in the
        /// overload with units.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An int channel and an acquisition number go through unchanged; only the axis is cast.
        /// </summary>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Arguments are converted the same way as in the GetValues overloads above. The inner
        /// GraphStringPoint array is returned directly rather than wrapped.
        /// </summary>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) =>
            Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An integer channel with explicit units; every argument except the axis is forwarded
        /// untouched.
        /// </summary>
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) =>
            Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An enum channel without units; both the channel and the axis are cast by their numeric
        /// value.
        /// </summary>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An int channel without units; only the axis needs converting.
        /// </summary>
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// This method and the getters that follow, for X and Y values and text, share one pattern.
        /// An int channel goes through unchanged, an enum channel and the axis are cast by value,
        /// and the inner double or string array is handed back as it is.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An enum channel is cast to the inner InputChannelIndex, so the inner enum overload runs
        /// rather than the int one.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The unit string is forwarded untouched, with no check here that it names a known unit.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An enum channel with an explicit X unit; the axis is cast last, matching the parameter
        /// order of the inner overload.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Returns the X positions as strings rather than doubles, taken straight from the inner
        /// graph.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The xUnit string is passed through as given, including an empty string or null, which
        /// the wrapper does not test.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) =>
            Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The Y-value counterpart of GetXValues, with the same argument handling and no caching
        /// between calls.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// The yUnit string is forwarded untouched to the inner int-channel overload.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) =>
            Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) =>
            Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// Returns the Y values as text; the array comes straight from the inner graph.
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) =>
            Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);

        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) =>
            Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <summary>
        /// An enum channel with a Y unit; each call asks the inner graph again rather than reusing
        /// an earlier answer.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) =>
            Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Graph/GetData/Doc2/*" />
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // Wraps the inner result in a new XYValues on every call, so two calls give two
            // distinct objects even for the same data. dataType is cast to
            // DalleVex.API.SourceDataType by its numeric value, and dataIndex is passed unchecked.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Graph/GetData/Doc1/*" />
        public XYValues GetData(
            SourceDataType dataType,
            int dataIndex,
            NumberOfGraphPoints numberOfGraphPoints,
            int pointCount)
        {
            // numberOfGraphPoints is cast, and pointCount is forwarded alongside it unchanged. How
            // the two combine to pick the number of returned points is decided by the inner
            // GetData, not here. The result is wrapped in a new XYValues each time.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/Graph/HasDataOnAxis/Doc/*" />
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Both enums are cast by value, and the inner boolean is returned as it is.
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion IXYGraph

        #region IXYGraphWithLimits
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/TrackFirstLimitChannel/Remarks/*" />
        public bool TrackFirstLimitChannel
        {
            // Reads and writes go straight to the inner graph without caching. A value set through
            // one wrapper is therefore seen at once through any other wrapper of the same inner
            // object.
            get { return Instance.TrackFirstLimitChannel; }
            set { Instance.TrackFirstLimitChannel = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraphWithLimits/LowerLimit/Remarks/*" />
        public GraphLimit LowerLimit
        {
            // Each read builds a new GraphLimit around the inner LowerLimit value. Two reads
            // therefore never return the same wrapper object, and comparing them by reference
            // gives false.
            get { return new GraphLimit(Instance.LowerLimit); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraphWithLimits/UpperLimit/Remarks/*" />
        public GraphLimit UpperLimit
        {
            // The same behaviour as LowerLimit: a new GraphLimit wrapper is created on every read.
            get { return new GraphLimit(Instance.UpperLimit); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraphWithLimits/LowerLimitRight/Remarks/*" />
        public GraphLimit LowerLimitRight
        {
            // The right-axis lower limit, also wrapped anew on each read.
            get { return new GraphLimit(Instance.LowerLimitRight); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraphWithLimits/UpperLimitRight/Remarks/*" />
        public GraphLimit UpperLimitRight
        {
            // The right-axis upper limit; the wrapper object is never reused between reads.
            get { return new GraphLimit(Instance.UpperLimitRight); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraphWithLimits/FailureCondition/Remarks/*" />
        public FailureConditionType FailureCondition
        {
            // The getter casts the inner enum back to the version-3 enum by numeric value. A value
            // with no named member still converts without error.
            get { return (FailureConditionType)Instance.FailureCondition; }
            // The setter casts the other way, again by numeric value and without validation.
            set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ClearLimits/Doc2/*" />
        public void ClearLimits()
        {
            Instance.ClearLimits();
        }
        #endregion IXYGraphWithLimits

        #region IBaseXYGraph
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/ShowCursors/Remarks/*" />
        public bool ShowCursors
        {
            get { return Instance.ShowCursors; }
            set { Instance.ShowCursors = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/DeltaCursor/Remarks/*" />
        public DeltaCursor DeltaCursor
        {
            // A new DeltaCursor is created around the inner cursor on every read.
            get { return new DeltaCursor(Instance.DeltaCursor); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/PrimaryCursor/Doc1/*" />
        public XYCursor PrimaryCursor
        {
            // Each read returns a fresh XYCursor wrapper, so hold on to one reference rather than
            // re-reading the property if identity matters.
            get { return new XYCursor(Instance.PrimaryCursor); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/SecondaryCursor/Doc1/*" />
        public XYCursor SecondaryCursor
        {
            // The same per-read wrapping as PrimaryCursor, around the inner secondary cursor.
            get { return new XYCursor(Instance.SecondaryCursor); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/LeftAxis/Doc2/*" />
        public GraphAxis LeftAxis
        {
            // Each read creates a new GraphAxis around the inner left axis.
            get { return new GraphAxis(Instance.LeftAxis); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/RightAxis/Doc2/*" />
        public GraphAxis RightAxis
        {
            // Each read creates a new GraphAxis around the inner right axis.
            get { return new GraphAxis(Instance.RightAxis); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsRightAxisResultDefined/Doc1/*" />
        public bool IsRightAxisResultDefined
        {
            // A read-only flag taken straight from the inner graph.
            get { return Instance.IsRightAxisResultDefined; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/RightAxisResult/Doc2/*" />
        public DynamicResultGraph RightAxisResult
        {
            // Wraps whatever the inner RightAxisResult returns, even when IsRightAxisResultDefined
            // is false, because nothing is checked here. Read that flag first if it matters what
            // an undefined result yields.
            get { return new DynamicResultGraph(Instance.RightAxisResult); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsRightAxisResult/Doc3/*" />
        public bool IsRightAxisResult
        {
            get { return Instance.IsRightAxisResult; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/VerticalAxisType/Doc2/*" />
        public VerticalAxis VerticalAxisType
        {
            // The inner axis enum is cast back to the version-3 VerticalAxis by numeric value.
            // There is no setter, so the axis type cannot be changed through this wrapper.
            get { return (VerticalAxis)Instance.VerticalAxisType; }
        }

        #region IsDataVisibleOnAxis(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsDataVisibleOnAxis/Doc2/*" />
        public API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Unlike the overloads above, these forms take no acquisition number. Which
            // acquisition's data they return is up to the inner overload.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsDataVisibleOnAxis/Doc2/*" />
        public API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // An int channel without an acquisition number; the unit strings and the channel pass
            // through untouched.
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsDataVisibleOnAxis/Doc1/*" />
        public API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // No acquisition and no units; only the channel and the axis are converted.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/IsDataVisibleOnAxis/Doc1/*" />
        public API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // The shortest form: an int channel plus an axis, both going straight to the inner
            // graph.
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        #endregion IsDataVisibleOnAxis(...)

        #region GetValueText(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetValueText/Doc2/*" />
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The text counterpart of the GetValues form without an acquisition number, returning
            // the inner GraphStringPoint array directly.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetValueText/Doc2/*" />
        public API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetValueText/Doc1/*" />
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // An enum channel cast by value, with no units and no acquisition; the inner overload
            // supplies the rest.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetValueText/Doc1/*" />
        public API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion GetValueText(...)

        #region GetXValues(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXValues/Doc1/*" />
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // These X and Y getters without an acquisition number follow the same pass-through
            // pattern as the forms that take one.
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXValues/Doc2/*" />
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string goes through unchanged; the wrapper does not reject an empty string
            // or null.
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXValues/Doc1/*" />
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXValues/Doc2/*" />
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // An enum channel and a unit; the inner array is returned without copying.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXText/Doc1/*" />
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXText/Doc2/*" />
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            // X positions as text, in the given unit.
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXText/Doc1/*" />
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetXText/Doc2/*" />
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion GetXValues(...)

        #region GetYValues(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYValues/Doc1/*" />
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            // Y values without an acquisition number, read straight from the inner graph on every
            // call.
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYValues/Doc1/*" />
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYValues/Doc1/*" />
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYValues/Doc1/*" />
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // An enum channel with a Y unit; no value is cached between calls.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYText/Doc1/*" />
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYText/Doc1/*" />
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            // Y text in the given unit, forwarded with no unit check.
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYText/Doc1/*" />
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetYText/Doc1/*" />
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion GetYValues(...)

        #region GetAllXValues(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllXValues/Doc1/*" />
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // A channel's complete X array from the inner GetAllXValues; the wrapper adds no
            // filtering or copying of its own.
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllXValues/Doc1/*" />
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string is passed untouched to the inner unit-aware overload.
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllXValues/Doc1/*" />
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllXValues/Doc1/*" />
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // An enum channel, cast by value, with an explicit unit.
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion GetAllXValues(...)

        #region GetAllYValues(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllYValues/Doc1/*" />
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // A channel's complete Y array from the inner GetAllYValues.
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllYValues/Doc1/*" />
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllYValues/Doc1/*" />
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetAllYValues/Doc1/*" />
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // An enum channel with an explicit unit; the inner array is returned as it is.
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion GetAllYValues(...)

        #region ExportData(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc3/*" />
        public void ExportData(string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // selectedChannels is declared [In] ref for COM callers but is passed on by value. The
            // caller's array variable is therefore never reassigned by this call. The
            // specification string and dataIndex are forwarded unchanged.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc2/*" />
        public void ExportData(string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The same as the form above, with the axis also cast by value to pick which vertical
            // axis is exported.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc1/*" />
        public void ExportData(string fileName, string exportSpecification, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // append is forwarded unchanged; the effect of true or false on an existing file is up
            // to the inner ExportData.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        #endregion ExportData(...)

        #region GetChannelVisible(...)

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetChannelVisible/Doc2/*" />
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            // The enum channel is cast by value. The visibility change is stored only in the inner
            // graph, so GetChannelVisible reads it back from there.
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetChannelVisible/Doc2/*" />
        public void SetChannelVisible(int ch, bool visible)
        {
            // An integer channel goes through untouched, with no range check here.
            Instance.SetChannelVisible(ch, visible);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetChannelVisible/Doc1/*" />
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // Reads visibility for an enum channel, cast by value.
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/GetChannelVisible/Doc1/*" />
        public bool GetChannelVisible(int ch)
        {
            // The integer form of the visibility read.
            return Instance.GetChannelVisible(ch);
        }
        #endregion GetChannelVisible(...)

        #region RightAxisResult(...)
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/DefineRightAxisResult/Doc3/*" />
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // resultType is converted through the ToMeasurementResultType extension rather than a
            // plain cast, unlike the other enum arguments in this class.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/DefineRightAxisResult/Doc2/*" />
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // The result type goes through the extension, while the input selection is a plain
            // numeric enum cast.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ClearRightAxisResult/Doc2/*" />
        public void ClearRightAxisResult()
        {
            // A pass-through with no arguments; this wrapper holds nothing of its own to reset.
            Instance.ClearRightAxisResult();
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/DefineDerivedRightAxisResult/Doc1/*" />
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both result types are converted through ToMeasurementResultType and passed in the
            // same order, source first and derived second.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/DefineDerivedRightAxisResult/Doc3/*" />
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // The source type and the derived type use the extension conversion, and the input
            // selection between them is cast by value.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        #endregion RightAxisResult(...)

        #endregion IBaseXYGraph

        #region IXYGraphSettings
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/XAxis/Doc2/*" />
        public GraphAxis XAxis
        {
            // Each read builds a new GraphAxis around the inner X axis.
            get { return new GraphAxis(Instance.XAxis); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/YAxis/Doc2/*" />
        public GraphAxis YAxis
        {
            // Each read builds a new GraphAxis around the inner Y axis.
            get { return new GraphAxis(Instance.YAxis); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/LegendVisible/Remarks/*" />
        public bool LegendVisible
        {
            get { return Instance.LegendVisible; }
            // The setter writes straight into the inner graph; there is no local copy to keep in
            // step.
            set { Instance.LegendVisible = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/ShowMarkers/Remarks/*" />
        public bool ShowMarkers
        {
            get { return Instance.ShowMarkers; }
            // A value set here is read back from the inner graph, not from this wrapper.
            set { Instance.ShowMarkers = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/ShowXLabels/Remarks/*" />
        public bool ShowXLabels
        {
            get { return Instance.ShowXLabels; }
            set { Instance.ShowXLabels = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/ShowYLabels/Remarks/*" />
        public bool ShowYLabels
        {
            get { return Instance.ShowYLabels; }
            set { Instance.ShowYLabels = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/ShowIndicators/Remarks/*" />
        public ShowIndicatorsType ShowIndicators
        {
            // Both the getter and the setter cast between the version-3 and inner
            // ShowIndicatorsType by numeric value, without validation.
            get { return (ShowIndicatorsType)Instance.ShowIndicators; }
            set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/AcquisitionCount/Remarks/*" />
        public int AcquisitionCount
        {
            // A read-only count from the inner graph. It is not used here to check the
            // acquisitionNumber arguments of the getters above.
            get { return Instance.AcquisitionCount; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/NumberOfDataPoints/Remarks/*" />
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // The mode enum is cast by value in both directions. Together with
            // NumberOfDataPointsCount, it mirrors the numberOfGraphPoints and pointCount pair of
            // GetData.
            get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; }
            set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYSingleTraceGraph/NumberOfDataPointsCount/Remarks/*" />
        public int NumberOfDataPointsCount
        {
            // A plain int forwarded both ways with no range check, so zero or a negative value
            // reaches the inner graph unchanged.
            get { return Instance.NumberOfDataPointsCount; }
            set { Instance.NumberOfDataPointsCount = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYMultiTraceGraph/ChannelCount/Remarks/*" />
        public int ChannelCount
        {
            // A read-only count taken from the inner graph.
            get { return Instance.ChannelCount; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYMultiTraceGraph/ChannelNames/Remarks/*" />
        public string[] ChannelNames
        {
            // Returns the inner array itself, so the wrapper makes no copy of the names.
            get { return Instance.ChannelNames; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/FitDataToView/Remarks/*" />
        public void FitDataToView()
        {
            // A pass-through; any zoom state it changes lives in the inner graph.
            Instance.FitDataToView();
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/GetTraceStyles/Doc1/*" />
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The inner style collection is wrapped in a new XYTraceStyleCollection on each call.
            // The data type and the axis are cast by value.
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ClearData/Doc4/*" />
        public void ClearData(int index)
        {
            // This overload takes only an index; the inner one-argument ClearData decides which
            // data the index refers to.
            Instance.ClearData(index);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ClearData/Doc1/*" />
        public void ClearData(SourceDataType dataType, int index)
        {
            // The data type is cast by value, and the index is forwarded unchecked.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/GetDataType/Doc1/*" />
        public SourceDataType GetDataType(int index)
        {
            // The inner SourceDataType is cast back to the version-3 enum by numeric value.
            return (SourceDataType)Instance.GetDataType(index);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/XYGraph/GetDataIndex/Doc1/*" />
        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }
        #endregion IXYGraphSettings

        #region IGraph

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/IsVisible/Doc1/*" />
        public bool IsVisible
        {
            // A read-only flag taken straight from the inner graph.
            get { return Instance.IsVisible; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Title/Doc2/*" />
        public GraphTitle Title
        {
            // A new GraphTitle is built around the inner title on every read.
            get { return new GraphTitle(Instance.Title); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Result/Doc5/*" />
        public DynamicResultGraph Result
        {
            // A new DynamicResultGraph wrapper is built on every read.
            get { return new DynamicResultGraph(Instance.Result); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Input/Doc3/*" />
        public TelviRixInputSelection Input
        {
            // The inner input selection is cast to the version-3 enum by numeric value.
            get { return (TelviRixInputSelection)Instance.Input; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/DerivedResultTypes/Doc2/*" />
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each inner result type is converted with ToEnum into a new array on every read,
                // keeping the inner order. An empty inner array gives an empty array, while a null
                // one makes Select throw ArgumentNullException.
                return Instance.DerivedResultTypes
                    .Select(dr => dr.ToEnum())
                    .ToArray();
            }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/DerivedResultTypeNames/Doc2/*" />
        public string[] DerivedResultTypeNames
        {
            // Returned as the inner array itself, without the per-item conversion used by
            // DerivedResultTypes.
            get { return Instance.DerivedResultTypeNames; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/TimeStamp/Doc2/*" />
        public DateTime TimeStamp
        {
            // DateTime is a value type, so the caller receives a copy of the inner timestamp.
            get { return Instance.TimeStamp; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Message/Doc2/*" />
        public string Message
        {
            // A message string taken straight from the inner graph, null included.
            get { return Instance.Message; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Show/Doc2/*" />
        public void Show()
        {
            // A pass-through; the wrapper does nothing else before or after the call.
            Instance.Show();
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Save/Doc5/*" />
        public void Save(string filename, GraphImageType type)
        {
            // The image type is cast by value, and the file name is forwarded without any path or
            // extension check.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/Save/Doc4/*" />
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            // width and height are forwarded unchecked, so zero or negative sizes reach the inner
            // Save as given.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/SaveReport/Doc2/*" />
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            // The report format is cast by value; the file name is forwarded as it is.
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/CopyToClipboard/Doc2/*" />
        public void CopyToClipboard()
        {
            // A pass-through with no arguments.
            Instance.CopyToClipboard();
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/AddDerivedResult/Doc3/*" />
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // Returns a general Graph wrapper rather than another PolqaAcquiredWaveformGraph. The
            // derived type is converted through the ToMeasurementResultType extension.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/AddDerivedResult/Doc2/*" />
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name string is passed untouched; whether it matches a known derived type is
            // decided by the inner graph.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/MultiPanelGraph/SetZoomPanToOriginal/Doc2/*" />
        public void SetZoomPanToOriginal()
        {
            // A pass-through with no arguments.
            Instance.SetZoomPanToOriginal();
        }
        #endregion IGraph

        #region ISequenceResultGraph

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/Name/Remarks/*" />
        public string Name
        {
            get { return Instance.Name; }
            // The name is written straight into the inner graph, with no null or empty check here.
            set { Instance.Name = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/IsValid/Remarks/*" />
        public bool IsValid
        {
            // A read-only flag taken from the inner graph.
            get { return Instance.IsValid; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/Type/Remarks/*" />
        public MeasurementResultTypeEnum ViewType
        {
            // The inner ViewType is converted with the ToEnum extension rather than cast, matching
            // how DerivedResultTypes converts its items.
            get { return Instance.ViewType.ToEnum(); }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/Checked/Remarks/*" />
        public bool Checked
        {
            get { return Instance.Checked; }
            // Stored only in the inner graph; this wrapper keeps no copy.
            set { Instance.Checked = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/IsSource/Remarks/*" />
        public bool IsSource
        {
            // IsSource and IsDerived are two separate inner flags, read independently; nothing
            // here makes them exclusive.
            get { return Instance.IsSource; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/SequenceResultGraph/IsDerived/Remarks/*" />
        public bool IsDerived
        {
            get { return Instance.IsDerived; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/DockableWindowBase/IsDocked/Remarks/*" />
        public bool IsDocked
        {
            // The docking state is read from the inner graph on each access.
            get { return Instance.IsDocked; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/DockableWindowBase/Dock/Doc1/*" />
        public void Dock()
        {
            // Dock and Undock forward without checking IsDocked first.
            Instance.Dock();
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/DockableWindowBase/Undock/Doc1/*" />
        public void Undock()
        {
            Instance.Undock();
        }
        #endregion ISequenceResultGraph

        #region IXYGraphExport
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportDataSpecifications/Doc2/*" />
        public string[] ExportDataSpecifications
        {
            // The inner string array is returned as it is.
            get { return Instance.ExportDataSpecifications; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportSpecification/Doc2/*" />
        public string ExportSpecification
        {
            get { return Instance.ExportSpecification; }
            // The specification string is written into the inner graph without validation.
            set { Instance.ExportSpecification = value; }
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/CreateExportSpecification/Doc2/*" />
        public XyDataExportSpecification CreateExportSpecification()
        {
            // A new XyDataExportSpecification is built around the inner object on each call.
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc4/*" />
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // The simplest export: three strings, fileName, xUnit and yUnit, forwarded unchanged.
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc3/*" />
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            // Adds the data type, cast by value, and dataIndex to the unit-based export.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc2/*" />
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The axis is cast by value, and everything else is forwarded as given.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc1/*" />
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // append is forwarded to the unit-based inner overload.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/LoadExportSpecification/Doc1/*" />
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded unchanged, and the inner result is wrapped in a new
            // XyDataExportSpecification.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ExportData/Doc5/*" />
        public void ExportData(string fileName, string exportSpecification)
        {
            // Here the second string is an export specification, whereas the three-string overload
            // takes an X unit and a Y unit. The two are told apart only by their argument count.
            Instance.ExportData(fileName, exportSpecification);
        }
        #endregion IXYGraphExport

        #region IXYGraphDataImport
        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/CreateImportDataObject/Doc1/*" />
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // Wraps the inner import object in a new XYImportData. Its Instance can later go back
            // in through ImportData.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ImportData/Doc2/*" />
        public void ImportData(XYImportData importData)
        {
            // Unwraps the caller's XYImportData to its inner object. A null importData throws
            // NullReferenceException here, before the inner graph is called.
            Instance.ImportData(importData.Instance);
        }

        /// <include file="TelviRixDoc.xml" path="TelviRixDoc/BaseXYGraph/ImportData/Doc1/*" />
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // The file name is forwarded with no existence check, and the axis is cast by value.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion IXYGraphDataImport
    }
}
