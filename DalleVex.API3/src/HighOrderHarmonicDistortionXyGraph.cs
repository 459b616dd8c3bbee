using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a results window in which high-order harmonic distortion versus frequency is plotted.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class HighOrderHarmonicDistortionXyGraph
    {
        /// <summary>
        /// Set only by the constructor, so a wrapper stays bound to one underlying graph for its
        /// whole life. Every member below forwards to this object and adds no state of its own.
        /// </summary>
        internal IHighOrderHarmonicDistortionXyGraph Instance { get; private set; }

        /// <summary>
        /// Internal, so COM clients and outside callers cannot build this wrapper; they only get it
        /// from other objects in this assembly. The argument is not checked for null. A null
        /// instance fails only on the first member access, with a NullReferenceException.
        /// </summary>
        internal HighOrderHarmonicDistortionXyGraph(IHighOrderHarmonicDistortionXyGraph instance)
        {
            // Every member forwards here with no local cache, so each read reflects the current
            // state of the underlying graph.
            Instance = instance;
        }

        #region IHighOrderHarmonicDistortionXyGraph

        /// <summary>
        /// Gets and sets the min harmonic number.
        /// </summary>
        public int MinHarmonicNumber
        {
            // Pure pass-through. Any range check or min-versus-max ordering rule is up to the
            // underlying object; none is applied here.
            get { return Instance.MinHarmonicNumber; }
            // Setting the minimum above the current maximum is not blocked at this layer. Whether
            // that throws, clamps or swaps depends entirely on the underlying setter.
            set { Instance.MinHarmonicNumber = value; }
        }

        /// <summary>
        /// Gets and sets the max harmonic number.
        /// </summary>
        public int MaxHarmonicNumber
        {
            // Reads straight from the underlying object. Nothing is cached, so a value read just
            // after a write shows whatever the underlying object kept.
            get { return Instance.MaxHarmonicNumber; }
            // No validation here either. Keep both harmonic bounds as plain forwards so the rules
            // live in one place.
            set { Instance.MaxHarmonicNumber = value; }
        }

        #endregion

        #region INormalizedDistortionRatioXYGraph

        /// <summary>
        /// Gets or sets whether the distortion ratio is normalized to the maximum of the entire sweep.
        /// </summary>
        public bool Normalized
        {
            // Forwarded as is. The normalization itself happens in the underlying graph, not in
            // this wrapper.
            get { return Instance.Normalized; }
            set { Instance.Normalized = value; }
        }

        /// <summary>
        /// Gets or sets the type of noise / distortion ratio calculation to perform.
        /// </summary>
        public DistortionRatioCalculation Calculation
        {
            // The enum value passes through unchanged. The wrapper and the underlying interface
            // share the same DistortionRatioCalculation type.
            get { return (DistortionRatioCalculation)Instance.Calculation; }
            set { Instance.Calculation = (DalleVex.API.DistortionRatioCalculation)value; }
        }

        #endregion

        #region IXYGraph

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The InputChannelIndex overload and the int overload below reach different underlying
            // overloads. This wrapper does no conversion between the two channel forms.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The channel number is passed on as given, with no one-based adjustment here. The
            // underlying overload interprets it, and an out-of-range value is reported from there.
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Without units, the underlying graph picks the units, so the numbers can change when
            // the graph's display units change.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Same as the typed-channel form, but with an int channel. Both forms must stay in
            // step with the underlying interface's overload set.
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Returns formatted text rather than numbers. The formatting and the unit strings are
            // resolved entirely by the underlying graph.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The unit strings, including null or empty, are passed through untouched. How the
            // underlying graph handles them is not decided here.
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Text form in the graph's own units. The result can differ between runs if the
            // display units are changed in between.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel and measurement pass</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Int-channel text overload. Kept separate so that COM and late-bound callers can pick
            // it by signature.
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // The array comes straight from the underlying call. Whether it is a fresh copy or
            // shared storage is up to that call, and this wrapper does not copy it again.
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Typed-channel counterpart of the int overload above. Both must remain to keep the
            // COM dual interface complete.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // The unit string is forwarded verbatim. Unit parsing and rejection of unknown units
            // happen in the underlying object.
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // Same as the previous overload with a typed channel. No conversion takes place
            // between the channel representations.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel and measurement pass</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Text counterpart of GetXValues. The element count is set by the underlying result,
            // and nothing here pads or trims it.
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel and measurement pass</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Forwarded with the typed channel, in the graph's current X units.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel and measurement pass</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // X text in a requested unit. An unrecognized unit is handled by the underlying call.
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel and measurement pass</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // Typed-channel, explicit-unit text overload. It is pure forwarding, like the rest.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Y values in graph units for one pass. The pass index goes down unchanged, so its
            // range is enforced below this layer.
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Typed-channel Y values. This is a thin forward with no local bounds checks.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The Y unit is forwarded verbatim. Unit conversion, if any, happens in the underlying
            // graph.
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // Typed-channel Y values in a requested unit.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel and measurement pass</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Y text in graph units. Formatting precision is whatever the underlying result
            // provides.
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel and measurement pass</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Typed-channel Y text, forwarded as is.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel and measurement pass</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // Y text in a requested unit. Unit strings are not validated here.
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="acquisitionNumber">A zero-based value corresponding to which measurement pass from which to return values.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel and measurement pass</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // Typed-channel Y text in a requested unit.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Retrieves X and Y data for all graph results.
        /// </summary>
        /// <param name="dataType"> Origination type of data results to get. </param>
        /// <param name="dataIndex">Index of the original data.</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // The underlying result is wrapped in a fresh XYValues on every call. Two calls never
            // return the same wrapper object, even for identical arguments.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Retrieves X and Y data for all graph results.
        /// </summary>
        /// <param name="dataType">Origination type of data results to get.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="numberOfGraphPoints">An TelviRixNumberGraphPoints enum that specifies number of points to return.</param>
        /// <param name="pointCount">An int that specifies the number of data points to calculate, if pointCount is TelviRixNumberGraphPoints_User.</param>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // The pointCount argument only matters when the underlying object uses it for the
            // user-defined point mode. It is forwarded regardless of numberOfGraphPoints.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Determines whether any data on this graph (including cursor data) is mapped to the specific vertical axis of interest.
        /// </summary>
        /// <param name="dataType">Origination type of the data in question.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Specified whether to check for mapping to the left or right axis.</param>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Forwarded lookup, so the answer reflects the graph state at call time. Data added or
            // cleared later changes it.
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        #endregion

        #region IXYGraphWithLimits

        /// <summary>
        /// Gets and sets whether limits are automatically tracked to the lowest channel selected on the Channel tab under analyzer control.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            // Plain forward of the tracking flag. Any effect on the limits themselves is applied
            // by the underlying graph.
            get { return Instance.TrackFirstLimitChannel; }
            set { Instance.TrackFirstLimitChannel = value; }
        }

        /// <summary>
        /// Gets the lower limit defined for this graph.
        /// </summary>
        public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }

        /// <summary>
        /// Gets the upper limit defined for this graph.
        /// </summary>
        public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }

        /// <summary>
        /// Gets the lower limit defined for the right vertical axis of this graph.
        /// </summary>
        public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }

        /// <summary>
        /// Gets the upper limit defined for the right vertical axis of this graph.
        /// </summary>
        public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }

        /// <summary>
        /// Gets or sets the failure condition to be used for test passing/failing.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            // Read straight from the underlying graph. Pass or fail evaluation is not done in this
            // wrapper.
            get { return (FailureConditionType)Instance.FailureCondition; }
            // Changing the condition only forwards the value; results are not re-evaluated here.
            set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }

        /// <summary>
        /// Clears limits on this graph.
        /// </summary>
        /// <remarks>Both Upper and Lower limits are cleared.</remarks>
        public void ClearLimits()
        {
            // One call covers both limits, as the remarks say. The clearing is done entirely by
            // the underlying object.
            Instance.ClearLimits();
        }

        #endregion

        #region IBaseXYGraph

        /// <summary>
        /// Gets or sets whether cursor data is shown on the graph.
        /// </summary>
        public bool ShowCursors
        {
            // Visibility flag forwarded as is. The cursor objects below stay reachable whether or
            // not they are shown.
            get { return Instance.ShowCursors; }
            // Plain forward of the cursor-visibility setting.
            set { Instance.ShowCursors = value; }
        }

        /// <summary>
        /// Gets the Delta Y value and X value cursor calculations associated with this graph.
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }

        /// <summary>
        /// Gets the primary X in Y cursor associated with this graph.
        /// </summary>
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }

        /// <summary>
        /// Gets the secondary X in Y cursor associated with this graph.
        /// </summary>
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }

        /// <summary>
        /// Gets the left vertical axis of this graph.
        /// </summary>
        public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }

        /// <summary>
        /// Gets the right vertical axis of this graph. If <see cref="IsRightAxisResultDefined"/> is <code>false</code>, the right vertical axis is not visible by default.
        /// </summary>
        public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }

        /// <summary>
        /// Gets whether the right axis for this results window has a defined result. If <see cref="IsRightAxisResultDefined"/> is <code>false</code>, the right vertical axis is not visible by default.
        /// </summary>
        public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }

        /// <summary>
        /// Gets the dynamic result object for the right axis of this graph.
        /// </summary>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }

        /// <summary>
        /// Gets whether this graph is a right axis result.
        /// </summary>
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }

        /// <summary>
        /// Gets the vertical axis type of this graph.
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // No pass index here, unlike the overloads above. Which pass the underlying graph
            // returns is decided there.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Int-channel form of the no-pass overload. The channel is forwarded unchanged.
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // The simplest form: the channel and axis only, in graph units.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // Int-channel counterpart of the overload above.
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Text form without a pass index, with explicit units.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="xUnit">Unit to use for the X array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="yUnit">Unit to use for the Y array values. This parameter defaults to the units displayed on the graph.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Int-channel text form with explicit units.
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel text in graph units.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the (X,Y) data for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the (X,Y) data for the specified channel</returns>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            // Int-channel text in graph units.
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // X values without a pass index. The underlying graph chooses the pass.
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // The parameter is named unit here rather than xUnit, but it reaches the same kind of
            // underlying overload. Callers using named arguments must use "unit".
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel X values in graph units.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X values for the specified channel and measurement pass</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel X values in a requested unit. The parameter is named unit, as in the
            // int form.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            // X text in graph units, with no pass index.
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            // X text in a requested unit. The unit string is passed through unchecked.
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel X text in graph units.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the X text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the X text for the specified channel</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel X text in a requested unit.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            // Y values in graph units, with no pass index.
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            // Y values in a requested unit. Named unit, not yUnit.
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel Y values in graph units.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y values for the specified channel and measurement pass.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y values for the specified channel and measurement pass</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel Y values in a requested unit.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            // Y text in graph units.
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            // Y text in a requested unit.
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel Y text in graph units.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing the Y text for the specified channel.
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing the Y text for the specified channel</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel Y text in a requested unit.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all X values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all X values currently on the graph for the specified channel.</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // Forwards to the all-values query. How it differs from GetXValues (for example,
            // across passes) is defined by the underlying graph.
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all X values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all X values currently on the graph for the specified channel.</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // All X values in a requested unit.
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all X values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all X values currently on the graph for the specified channel.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel form of the all-X-values query.
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all X values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all X values currently on the graph for the specified channel.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel all-X-values query in a requested unit.
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all Y values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all Y values currently on the graph for the specified channel.</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // All Y values in graph units.
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all Y values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values (one-based)</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all Y values currently on the graph for the specified channel.</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            // All Y values in a requested unit.
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all Y values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all Y values currently on the graph for the specified channel.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // Typed-channel all-Y-values query.
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array containing all Y values currently on the graph. 
        /// </summary>
        /// <param name="ch">Input channel for which to return the values</param>
        /// <param name="axis">Axis to get values from</param>
        /// <returns>An array containing all Y values currently on the graph for the specified channel.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // Typed-channel all-Y-values query in a requested unit.
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports a data Specification.  If no DataSpecification is selected, the first one will be used. 
        /// </summary>
        /// <param name="fileName">Name of file to create, including extension specific to the analyzer.
        /// Using a specific filename extension (i.e. ".txt" or ".csv") will select which data specification file to export from the analyzer.  
        /// If filename is empty string, then the file data will be copied to the Windows clipboard.</param>
        /// <param name="exportSpecification"> Name of the export data specification to use.</param>
        /// <param name="selectedChannels">
        /// Specify whether a channel is to be exported or not. Length of the bool array indicates the number of channels.
        /// Setting this value to a null bool array allows all channels to be exported.
        /// </param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // The parameter is taken by ref with [In] for the COM signature, but only the array
            // reference is passed on. The callee cannot replace the caller's array variable
            // through this call. A null array is forwarded unchanged; the documented meaning of
            // null is all channels.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports a data Specification.  If no DataSpecification is selected, the first one will be used. 
        /// </summary>
        /// <param name="fileName">Name of file to create, including extension specific to the analyzer.
        /// Using a specific filename extension (i.e. ".txt" or ".csv") will select which data specification file to export from the analyzer.  
        /// If filename is empty string, then the file data will be copied to the Windows clipboard.</param>
        /// <param name="exportSpecification"> Name of the export data specification to use.</param>
        /// <param name="selectedChannels">
        /// Specify whether a channel is to be exported or not. Length of the bool array indicates the number of channels.
        /// Setting this value to a null bool array allows all channels to be exported.
        /// </param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Axis to get values from</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Same forwarding as the previous overload, plus the axis. The selectedChannels array
            // length is not checked against ChannelCount here.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports a data Specification.  If no DataSpecification is selected, the first one will be used. 
        /// </summary>
        /// <param name="fileName">Name of file to create, including extension specific to the analyzer.
        /// Using a specific filename extension (i.e. ".txt" or ".csv") will select which data specification file to export from the analyzer.  
        /// If filename is empty string, then the file data will be copied to the Windows clipboard.</param>
        /// <param name="exportSpecification"> Name of the export data specification to use.</param>
        /// <param name="selectedChannels">
        /// Specify whether a channel is to be exported or not. Length of the bool array indicates the number of channels.
        /// Setting this value to a null bool array allows all channels to be exported.
        /// </param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <param name="append">Whether to append the data to the specified file.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, Boolean append)
        {
            // The append flag is forwarded as is. Whether the file is created when missing is
            // decided by the underlying export.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Makes a specific channel data visible.
        /// </summary>
        /// <param name="ch">Input channel to set visibility (one-based)</param>
        /// <param name="visible">Whether the channel data should be visible.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            // A typed-channel visibility change, forwarded without validation.
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Makes a specific channel data visible.
        /// </summary>
        /// <param name="ch">Input channel to set visibility (one-based)</param>
        /// <param name="visible">Whether the channel data should be visible.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            // An int channel, forwarded as is. No one-based offset is applied at this layer.
            Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Gets whether a specific channel data is visible.
        /// </summary>
        /// <param name="ch">Input channel to get visibility of (one-based)</param>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // Reads visibility live from the underlying graph.
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Gets whether a specific channel data is visible.
        /// </summary>
        /// <param name="ch">Input channel to get visibility of (one-based)</param>
        public bool GetChannelVisible(int ch)
        {
            // Int-channel visibility read.
            return Instance.GetChannelVisible(ch);
        }

        /// <summary>
        /// Adds a result to the right axis of this graph.
        /// </summary>
        /// <param name="resultType">The type of result to add.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The public enum is converted to the underlying result type before the call. Any
            // value without a mapping fails inside ToMeasurementResultType, before the graph is
            // touched.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Adds a result to the right axis of this graph.
        /// </summary>
        /// <param name="resultType">The type of result to add.</param>
        /// <param name="input">The input on which the result is derived.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // Converted the same way as above. The input selection is passed through unchanged.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Clears any result mapped to the right axis of this graph.
        /// </summary>
        public void ClearRightAxisResult()
        {
            // After this call, IsRightAxisResultDefined reflects the cleared state when read from
            // the underlying graph.
            Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Maps a result tpye to the right axis of this graph.
        /// </summary>
        /// <param name="sourceResultType">The type of source result to which to map the derived result.</param>
        /// <param name="derivedResultType">The type of dervied result to add to this result graph.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both enums are converted, source first and then derived, in C# left-to-right
            // argument order. A bad source value therefore throws before the derived value is
            // converted.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Maps a dervied result type to the right axis of this graph.
        /// </summary>
        /// <param name="sourceResultType">The type of source result to map to.</param>
        /// <param name="sourceResultInput">The input selection of the source result.</param>
        /// <param name="derivedResultType">The dervied result type to add to the graph.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // Converts source, then derived, with the input selection between them. The argument
            // order must match the underlying signature exactly.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        #endregion

        #region IXYGraphSettings
        /// <summary>
        /// Gets the X-Axis settings for the XY plot.
        /// </summary>
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }

        /// <summary>
        /// Gets the Y-Axis settings for the XY plot.
        /// </summary>
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }

        /// <summary>
        /// Gets or sets visibility of the legend on the results graph.
        /// </summary>
        public bool LegendVisible
        {
            // Plain forward of legend visibility.
            get { return Instance.LegendVisible; }
            set { Instance.LegendVisible = value; }
        }

        /// <summary>
        /// Gets or sets whether the markers (symbols) are visible on the results graph.
        /// </summary>
        public bool ShowMarkers
        {
            // Plain forward of marker visibility.
            get { return Instance.ShowMarkers; }
            set { Instance.ShowMarkers = value; }
        }

        /// <summary>
        /// Gets or sets whether the X tick labels are shown on the results graph.
        /// </summary>
        public bool ShowXLabels
        {
            // Plain forward of the X tick-label flag.
            get { return Instance.ShowXLabels; }
            set { Instance.ShowXLabels = value; }
        }

        /// <summary>
        /// Gets or sets whether the Y tick labels are shown on the results graph.
        /// </summary>
        public bool ShowYLabels
        {
            // Plain forward of the Y tick-label flag.
            get { return Instance.ShowYLabels; }
            set { Instance.ShowYLabels = value; }
        }

        /// <summary>
        /// Gets or sets settings for the minimum and maximum indicators for each channel.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            // The indicator mode is forwarded without translation.
            get { return (ShowIndicatorsType)Instance.ShowIndicators; }
            set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }

        /// <summary>
        /// Gets number of acquisitions (satisifies sweep paramerter) this result contains.
        /// </summary>
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }

        /// <summary>
        /// Gets or sets the Number of Data Points the graph displays.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // The point-count mode. It works together with NumberOfDataPointsCount below.
            get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; }
            set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }

        /// <summary>
        /// Gets or sets a user-specified value for the number of data points the graph displays. This property is considered only when NumberOfDataPoints is set to TelviRixNumberGraphPoints_User.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            // Stored and returned whatever the current mode is. Per the summary, it takes effect
            // only in the user-defined mode.
            get { return Instance.NumberOfDataPointsCount; }
            set { Instance.NumberOfDataPointsCount = value; }
        }

        /// <summary>
        /// Gets number of input channels displayed on graph. 
        /// </summary>
        public int ChannelCount { get { return Instance.ChannelCount; } }

        /// <summary>
        /// Gets the traces names of input channels displayed on graph.
        /// </summary>
        public string[] ChannelNames { get { return Instance.ChannelNames; } }

        /// <summary>
        /// Automatically scales the axes so all the points are visible on the graph.
        /// </summary>
        public void FitDataToView()
        {
            // Rescaling is done by the underlying graph. Use SetZoomPanToOriginal to undo zoom and
            // pan instead.
            Instance.FitDataToView();
        }

        /// <summary>
        /// Gets collection of XYTraceStyle (line properties) objects for a specfic data.
        /// </summary>
        /// <param name="dataType">Origination type of Data.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Type of vertical axis the this data resides upon.</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Each call returns a new collection wrapper around the underlying trace styles.
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary> Clears data associated with a specific index.
        /// </summary>
        /// <param name="index">Zero-based index of the data to clear associated with a result on this graph</param>
        public void ClearData(int index)
        {
            // The index is zero-based and forwarded unchecked.
            Instance.ClearData(index);
        }

        /// <summary>
        /// Clears data associated with a specific data type.
        /// </summary>
        /// <param name="dataType">The type of data to clear associated with a result on this graph.</param> 
        /// <param name="index">Zero-based index of the data to clear associated with a result on this graph</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            // Typed overload that narrows the clear to one data type. The index is still
            // zero-based.
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// Gets the type of data source which this result points to.
        /// </summary>
        /// <param name="index">Zero-based index of the data from which to get type.</param>
        public SourceDataType GetDataType(int index)
        {
            // Zero-based lookup, pairs with GetDataIndex for the same index.
            return (SourceDataType)Instance.GetDataType(index);
        }

        /// <summary>
        /// Gets the index of the original data for which this result points.
        /// </summary>
        /// <param name="index">Zero-based index of data, usually use the AvailableSources collection in the result framework.</param>
        public int GetDataIndex(int index)
        {
            // Together with GetDataType, this gives the (type, index) pair that GetData and
            // ExportData take.
            return Instance.GetDataIndex(index);
        }
        #endregion

        #region IGraph
        /// <summary>
        /// Gets whether associated window is currently visible. The window can be brought to the focus using the Show method.
        /// </summary>
        public bool IsVisible { get { return Instance.IsVisible; } }

        /// <summary>
        /// Gets the graph title associated with this graph.
        /// </summary>
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }

        /// <summary>
        /// Gets the result associated with this graph.
        /// </summary>
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }

        /// <summary>
        /// Gets the input channel(s) associated with this graph.
        /// </summary>
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }

        /// <summary>
        /// Gets list of valid derived result types for result associted with this graph.
        /// </summary>
        /// <returns>List of valid derived result names for this graph.</returns>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        { 
            // Builds a new array on every read. Changing the returned array does not affect the
            // graph, and repeated reads cost a conversion each time.
            get 
            {
                // Sized dynamically because the underlying collection's length is not known in
                // advance.
                List<MeasurementResultTypeEnum> resultTypes = new List<MeasurementResultTypeEnum>();
                // The conversion keeps the underlying order. An empty source yields an empty
                // array, never null.
                foreach (var type in Instance.DerivedResultTypes)
                {
                    // Each underlying type is mapped to the public enum. A type with no mapping
                    // makes ToEnum fail, and the whole property read fails with it.
                    resultTypes.Add(type.ToEnum());
                }
                // A fresh array, so callers cannot alter the list held by the list object.
                return resultTypes.ToArray();
            }
        }

        /// <summary>
        /// Gets list of valid derived result names for result associted with this graph.
        /// </summary>
        /// <returns>List of valid derived result names for this graph.</returns>
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }

        /// <summary>
        /// Gets the date and time associated with the most recent acquisition pass.
        /// </summary>
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }

        /// <summary>
        /// Gets status of this result update.
        /// </summary>
        public string Message { get { return Instance.Message; } }

        /// <summary>
        /// Invokes the "Show" API method on the associated window.
        /// </summary>
        public void Show()
        {
            // Brings the window forward through the underlying object. Afterwards IsVisible
            // reflects the result.
            Instance.Show();
        }

        /// <summary>
        /// Invokes the GraphAPI Save method saving the results graph image to the named file
        /// </summary>
        /// <param name="filename">Name of file (including path and extension) under which the graph is to be saved.  If no path is set, then the data file would be stored in the workspace's data file directory.</param> 
        /// <param name="type">Format of the file for which to save.</param> 
        public void Save(string filename, GraphImageType type)
        {
            // The file path and format are forwarded. The default directory for a bare file name
            // is chosen by the underlying object.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Invokes the GraphAPI Save method saving the results graph image to the named file
        /// </summary>
        /// <param name="filename">Name of file (including path and extension) under which the graph is to be saved.  If no path is set, then the data file would be stored in the workspace's data file directory.</param>
        /// <param name="type">Format of the file for which to save.</param>
        /// <param name="width">Width of the exported image. The algorithm will maintain the aspect ratio.</param>
        /// <param name="height">Height of the exported image.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            // Width and height are forwarded unchecked. Per the summary, the aspect ratio is kept
            // by the underlying algorithm.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Invokes the GraphAPI SaveReport method saving the results graph to the named file
        /// </summary>
        /// <param name="fileName">Name of file (including path and extension) under which the graph is to be saved.  If no path is set, then the data file would be stored in the workspace's report file directory.</param> 
        /// <param name="format">Format of the file for which to save.</param> 
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            // The report export is forwarded without path handling here.
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies the graph to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            // Clipboard access happens in the underlying object, which may depend on the calling
            // thread's apartment state.
            Instance.CopyToClipboard();
        }

        /// <summary>
        /// Adds an dervied result to this graph as specified by type.
        /// </summary>
        /// <param name="derivedResultType">Dervied Result Type to add.</param> 
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is converted first. The result is wrapped as the general Graph type, not
            // this class.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds an dervied result to this graph as specified by name.
        /// </summary>
        /// <param name="derivedResultTypeName">String containing the name of the dervied result type to add.</param> 
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // Name-based form. An unknown name is reported by the underlying call. The valid names
            // come from DerivedResultTypeNames.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary> 
        /// Restores the graphs zoom (reset to original view) and pan (delta X or delta Y) settings. 
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            // Resets zoom and pan only. The axis settings otherwise stay as they are.
            Instance.SetZoomPanToOriginal();
        }

        #endregion

        #region ISequenceResultGraph

        /// <summary>
        /// Gets and sets the name associated with this result.
        /// </summary>
        public string Name
        {
            // Read live from the underlying result.
            get { return Instance.Name; }
            // The name is forwarded unchecked. Null or duplicate names are handled by the
            // underlying object.
            set { Instance.Name = value; }
        }


        /// <summary>
        /// Gets whether this results being displayed is valid for the current test setting and hardward configuration.
        /// </summary>
        public bool IsValid { get { return Instance.IsValid; } }

        /// <summary>
        /// Gets the type of result currently being displayed.
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }

        /// <summary>
        /// Gets and sets whether result will be checked (enabled) when running sweep measurements. 
        /// </summary>
        public bool Checked
        {
            // Read straight from the underlying object.
            get { return Instance.Checked; }
            // Affects whether the result is included in sweep runs, as handled by the underlying
            // object.
            set { Instance.Checked = value; }
        }

        /// <summary>
        /// Gets whether this graph is the orignial data result on which derived results are based.
        /// </summary>
        public bool IsSource { get { return Instance.IsSource; } }

        /// <summary>
        /// Gets whether this graph is derived from an original data result.
        /// </summary>
        public bool IsDerived { get { return Instance.IsDerived; } }

        /// <summary>
        /// Gets whether window associated with this graph is docked.
        /// </summary>
        public bool IsDocked { get { return Instance.IsDocked; } }

        /// <summary>
        /// Docks the window associated with this graph if possible.
        /// </summary>
        public void Dock()
        {
            // Per the summary, this docks only if possible. Any failure behaviour belongs to the
            // underlying call.
            Instance.Dock();
        }

        /// <summary>
        /// Undocks the window associated with this graph if possible.
        /// </summary>
        public void Undock()
        {
            // Per the summary, this undocks only if possible, through the underlying call.
            Instance.Undock();
        }

        #endregion

        #region IXYGraphExport

        /// <summary>
        /// Gets an array containing the valid data export specifications for XY data of this type.
        /// Additional export specifications can be added at the API level by invoking WriteExportSpecification on the ExportSpecification object.
        /// </summary>
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }

        /// <summary>
        /// Gets or sets the export specification in use when exporting data via the <see cref="ExportData"/> method and when the export data button is used.
        /// </summary>
        public string ExportSpecification
        {
            // The current specification name, forwarded.
            get { return Instance.ExportSpecification; }
            // The name is not checked against ExportDataSpecifications here.
            set { Instance.ExportSpecification = value; }
        }

        /// <summary>
        /// Creates a new <see cref="XyDataExportSpecification"/> that can be saved in any number of formats with any settings specified by the API level instructions.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call wraps a newly created underlying specification.
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }

        /// <summary>
        /// Exports the XY data from all visible channels on this graph to the specified filename. 
        /// The method infers the file type from the filename's extension and chooses the export specification if the specification property is not defined.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. An empty string
        /// may be used to perform a clipboard copy operation that is analagous to the Data>>Copy to Clipboard menu item.</param>
        /// <param name="xUnit">The X-Axis unit type to export. For example: "Hz", "ms", or "s" (for seconds). Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="yUnit">The Y-Axis unit type to export. For example: "mV", Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // Uses the current specification. An empty file name means a clipboard copy, per the
            // parameter docs.
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports the XY data of specific source data type from a specified graph to the specified filename.
        /// The method infers the file type from the filename's extension and chooses the [current export specification.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. An empty string
        /// may be used to perform a clipboard copy operation that is analagous to the Data>>Copy to Clipboard menu item.</param>
        /// <param name="xUnit">The X-Axis unit type to export. For example: "Hz", "ms", or "s" (for seconds). Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="yUnit">The Y-Axis unit type to export. For example: "mV", Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            // This overload adds the data source selection.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the XY data of specific source data type from a specified graph to the specified filename.
        /// The method infers the file type from the filename's extension and chooses the [current export specification.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. An empty string
        /// may be used to perform a clipboard copy operation that is analagous to the Data>>Copy to Clipboard menu item.</param>
        /// <param name="xUnit">The X-Axis unit type to export. For example: "Hz", "ms", or "s" (for seconds). Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="yUnit">The Y-Axis unit type to export. For example: "mV", Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Axis to get values from</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This overload also adds the axis.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the XY data of specific source data type from a specified graph to the specified filename.
        /// The method infers the file type from the filename's extension and chooses the [current export specification.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. An empty string
        /// may be used to perform a clipboard copy operation that is analagous to the Data>>Copy to Clipboard menu item.</param>
        /// <param name="xUnit">The X-Axis unit type to export. For example: "Hz", "ms", or "s" (for seconds). Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="yUnit">The Y-Axis unit type to export. For example: "mV", Natural Units are a valid type and indicate the data should be exported in the graph's units.</param>
        /// <param name="dataType">Origination type of data to export.</param>
        /// <param name="dataIndex">Index of the original data.</param>
        /// <param name="axis">Axis to get values from</param>
        /// <param name="append">Whether to append the data to the specified file.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, Boolean append)
        {
            // The append flag is forwarded as is.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Loads a previously created/saved XY data export specification object from the specified path. 
        /// This method will alreays attempt to load the export specification relative to the user's export specification files directory 
        /// overriding the option if it is different.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. If no extension
        /// is provided, the supported ".xml" extension is assumed.</param>
        /// <param name="replaceIfExists">Specifies whether or not to replace any existing, in-memory export specification with the export specification  
        /// with the specified file name if it already exists. Specify true to replace and false to not replace the existing export specification
        /// with the specified filename if it already exists. (This does not affect the contents on disk; only the in-memory instance of the export specification.)</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // The replaceIfExists flag affects only the in-memory copy, per the parameter docs.
            // The result is wrapped anew.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports the XY data from all visible channels on this graph to the specified filename and overrides any default export specification used when exporting the data. 
        /// If the default export specification (via <see cref="ExportSpecification"/>) should be used, there is an <see cref="ExportData(string,string,string)"/> 
        /// method that does not require specifying the specification name.
        /// </summary>
        /// <param name="fileName">The name (including full path) of the specification file to create. Using a ".txt" will export all channels in the
        /// exact same format as the TelviRix tabbing tool. Using the ".csv" extension will export the data in CSV format for opening in other
        /// software tools. Without specifying the path, the file will be stored in the workspace's data file directory. An empty string
        /// may be used to perform a clipboard copy operation that is analagous to the Data>>Copy to Clipboard menu item.</param>
        /// <param name="exportSpecification">The export specification to use to export the data.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            // Overrides the default specification for this call only. The ExportSpecification
            // property is not changed by this wrapper.
            Instance.ExportData(fileName, exportSpecification);
        }

        #endregion

        #region IXYGraphDataImport

        /// <summary>
        /// Creates an XY import data object
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // Each call creates and wraps a new underlying import object, using the given units.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports an dervied result to XY graph
        /// </summary>
        /// <param name="importData">XY Import Data Object</param> 
        public void ImportData(XYImportData importData)
        {
            // Dereferences importData before forwarding, so a null argument throws
            // NullReferenceException here, before the underlying graph is touched.
            Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports a new set of data from a data file on disk for the specified vertical axis. All other aspects of the provided result remain unchanged
        /// </summary>
        /// <param name="fileName">File name containing the data to import.  The program infers the file format
        /// based on the file's extension or attempts to match the file to one of the known system file formats
        /// based on its contents if the file does not have an extension.  Consult the application's user's manual 
        /// for a list of file formats supported.  When providing a relative file name (i.e. not an absolute path),
        /// the client path will be used if one has been previously provided.  Otherwise, the workspace's data file
        /// path at both import time and export time.</param>
        /// <param name="axis">Vertical axis that is the target of the imported data.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // The file path and axis are forwarded. Format detection and path resolution happen in
            // the underlying object.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        #endregion
    }
}
