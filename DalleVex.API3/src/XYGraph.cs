using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface provides access to an XY graph.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class XYGraph
    {
#region Properties
        /// <summary>
        /// Holds the automation object that every member of this wrapper forwards to. It is set
        /// only once, in the constructor, and its private setter keeps callers from swapping it
        /// later.
        /// </summary>
        internal IXYGraph Instance { get; private set; }
#endregion

        /// <summary>
        /// Create an instance of the class that wraps an IXYGraph.
        /// </summary>
        internal XYGraph(IXYGraph instance)
        {
            // The constructor accepts a null instance without a check, so a wrapper built with
            // null fails on the first member access instead of at construction. Only code in this
            // assembly can build a wrapper, because the constructor is internal.
            Instance = instance;
        }

        // IXYGraph

        /// <overloads>
        /// Gets the X and Y values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of GraphPoint, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The enum and int overloads of this method both call the same member on the wrapped
            // object. Keeping both lets script callers pass either a named channel or a raw
            // number, including -1 for all channels.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphPoint, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // A raw int channel is passed through unchanged, so the wrapped object decides what to
            // do with -1 and out-of-range values.
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphPoints, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This overload leaves out the units, so the values come back in whatever units the
            // wrapped graph is currently using.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphPoints, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the int form of the unit-less overload above. Its values likewise come back
            // in the graph's current units.
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <overloads>
        /// Gets the X and Y text values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of GraphStringPoint, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Returns the formatted text rather than the numbers, so unit conversion and number
            // formatting happen in the wrapped graph and not here.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int channel is forwarded without validation, so -1 reaches the wrapped graph as
            // the request for all channels.
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the unit-less text overload, and it formats the text in the graph's current
            // units.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the int form of the unit-less text overload.
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <overloads>
        /// Gets the X values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This overload has no unit argument, so the X values are reported in the current X
            // unit.
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form of the X-value overload above. It calls the same
            // member on the wrapped graph.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // An empty xUnit string is passed through as-is, and the wrapped graph treats it as a
            // request for the current unit.
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // This is the enum-channel form of the unit-bearing X-value overload.
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <overloads>
        /// Gets the X text values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This overload returns X text formatted in the current X unit.
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form of the X-text overload.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // The xUnit string is forwarded untouched, and an empty string keeps the current unit.
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="xUnit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // This is the enum-channel form of the unit-bearing X-text overload.
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <overloads>
        /// Gets the Y values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This overload returns Y values in the current unit of the chosen axis.
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form of the Y-value overload.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="yUnit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The yUnit string is forwarded untouched, and an empty string keeps the current unit.
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="yUnit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // This is the enum-channel form of the unit-bearing Y-value overload.
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <overloads>
        /// Gets the Y text values for a specified dataset.
        /// </overloads>
        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This overload returns Y text formatted in the current unit.
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form of the Y-text overload.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The yUnit string is forwarded untouched, and an empty string keeps the current unit.
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="acquisitionNumber">The acquisition number to retrieve the data from.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // This is the enum-channel form of the unit-bearing Y-text overload.
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns a XYValues object that contains all data of the specified dataset.
        /// </summary>
        /// <param name="dataType">Specifiy whether to get data from an acquisition (DataType.Data) or acquisition settings functions (DataType.Setting).</param>
        /// <param name="dataIndex">The index of the dataset to retrieve.
        /// If the DataType is set to DataType.Data, this is the AcquisitionIndex.
        /// If the DataType is set to DataType.Setting, this is a zero-based index to each of the functions.
        /// e.g. 0 would be the first function, 1 would be the second.</param>
        /// <returns>XYValues</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // The raw result is wrapped in a new XYValues, so each call returns a new wrapper
            // object even when the underlying data is the same. How dataIndex is read depends on
            // dataType: it is an acquisition index for Data and a zero-based function index for
            // Setting.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Returns a XYValues object that contains data of the specified dataset and point count.
        /// </summary>
        /// <param name="dataType">Indicates whether to get data from an acquisition (DataType.Data) or acquisition settings functions (DataType.Setting).</param>
        /// <param name="dataIndex">The index of the dataset to retrieve.
        /// If the DataType is set to DataType.Data, this is the AcquisitionIndex.
        /// If the DataType is set to DataType.Setting, this is a zero-based index to each of the functions.
        /// e.g. 0 would be the first function, 1 would be the second.</param>
        /// <param name="numberOfGraphPoints">Use NumberOfGraphPoints.Defined to specify the number of points to be retrieved with Count parameter.</param>
        /// <param name="pointCount">Number of points in each channel to be retrieved.</param>
        /// <returns>XYValues</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // pointCount applies only when numberOfGraphPoints selects Defined. Both arguments are
            // forwarded as given, so the wrapped graph resolves any mismatch between them.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Returns true if a specific axis has valid data for the specified dataset.
        /// </summary>
        /// <param name="dataType">Indicates whether to get data from an acquisition (DataType.Data) or acquisition settings functions (DataType.Setting).</param>
        /// <param name="dataIndex">The index of the dataset to retrieve.
        /// If the DataType is set to DataType.Data, this is the AcquisitionIndex.
        /// If the DataType is set to DataType.Setting, this is a zero-based index to each of the functions.
        /// e.g. 0 would be the first function, 1 would be the second.</param>
        /// <param name="axis">Specifiy whether if to check if the left, right, or both axes contain valid data.</param>
        /// <returns>Returns TRUE if data is available for the specified dataset.</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Callers can check this before calling GetData, so they avoid asking for an axis that
            // holds no data.
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

#region IXYGraphWithLimits

        /// <summary>
        /// Enables limit tracking per channel for first defined limit pair.<para/>
        /// There are 2 ways to use this feature:<para/>
        /// 1) Before sweep: Set TrackFirstLimitChannel = true for a graph. This will cause all data added during
        /// the sweep to use the first defined limit pair.<para/>
        /// 2) After sweep: Define limits. Set TrackFirstLimitChannel = true; Select input/result with Audio input; Play.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            // The limit members are reached by casting the wrapped object to IXYGraphWithLimits.
            // If the wrapped object does not implement that interface, the cast throws
            // InvalidCastException.
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            // Setting this before a sweep makes the data added during the sweep follow the first
            // limit pair. Setting it after a sweep only takes effect once the data is replayed.
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }
        /// <summary>
        /// Provides access to the first lower limit.
        /// </summary>
        public GraphLimit LowerLimit
        {
            // Every read creates a new GraphLimit wrapper, so two reads return distinct wrapper
            // objects even though they wrap the same limit.
            get { return new GraphLimit((((IXYGraphWithLimits)Instance).LowerLimit)); }
        }
        /// <summary>
        /// Provides access to the first upper limit.
        /// </summary>
        public GraphLimit UpperLimit
        {
            // Like LowerLimit, each read creates a new wrapper.
            get { return new GraphLimit((((IXYGraphWithLimits)Instance).UpperLimit)); }
        }
        /// <summary>
        /// Provides access to the first lower limit (right axis).
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            // This is the right-axis counterpart of LowerLimit, and each read creates a new
            // wrapper.
            get { return new GraphLimit((((IXYGraphWithLimits)Instance).LowerLimitRight)); }
        }
        /// <summary>
        /// Provides access to the first upper limit (right axis).
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            // This is the right-axis counterpart of UpperLimit, and each read creates a new
            // wrapper.
            get { return new GraphLimit((((IXYGraphWithLimits)Instance).UpperLimitRight)); }
        }
        /// <summary>
        /// Gets/sets what will cause a step to fail.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            // The failure condition is read and written straight through the limits interface. The
            // wrapper keeps no copy of it.
            get { return ((FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition); }
            // The value is assigned without a range check, so enum values that are not defined are
            // passed on as they are.
            set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }
        /// <summary>
        /// Removes existing limits from the graph.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }

#endregion // IXYGraphWithLimits

#region IBaseXYGraph

        // The following properties are defined on the IBaseXYGraph interface.

        /// <summary>
        /// Displays a primary, secondary, and delta cursor. Indicate positions as an X value and left Y value are immediately displayed in the Properties panel.
        /// </summary>
        public bool ShowCursors
        {
            // The cursor and axis members cast the wrapped object to IBaseXYGraph, and that cast
            // throws if the interface is missing.
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            // Turning cursors on and off goes straight to the graph, and this wrapper keeps no
            // state of its own for it.
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }
        /// <summary>
        /// Provides access to the deltaCursor.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            // Each read wraps the delta cursor in a new DeltaCursor object.
            get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
        }
        /// <summary>
        /// Provides access to the primaryCursor.
        /// </summary>
        public XYCursor PrimaryCursor
        {
            // Each read wraps the primary cursor in a new XYCursor object.
            get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
        }
        /// <summary>
        /// Provides access to the secondaryCursor.
        /// </summary>
        public XYCursor SecondaryCursor
        {
            // Each read wraps the secondary cursor in a new XYCursor object.
            get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
        }
        /// <summary>
        /// Returns an GraphAxis which allows you to manipulate the left axis.
        /// </summary>
        public GraphAxis LeftAxis
        {
            // Each read wraps the left axis in a new GraphAxis object.
            get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
        }
        /// <summary>
        /// Returns an GraphAxis which allows you to manipulate the right axis.
        /// </summary>
        public GraphAxis RightAxis
        {
            // Each read wraps the right axis in a new GraphAxis object. Check
            // IsRightAxisResultDefined before relying on it.
            get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
        }
        /// <summary>
        /// Indicates whether or not the test result graph contains information appropriate to the right axis.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            // This property is read-only. It reports whether a right-axis result has been defined,
            // for example by DefineRightAxisResult.
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }
        /// <summary>
        /// Indicates the test result to display against the right axis for added result and transform graphs, it defines
        /// a dual X-Y graph for the Y1-right and Y2-left axes, where Y1 is defined by RightAxisResult.
        /// Use global result graphs (region-less test rules) for this property.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            // Each read creates a new DynamicResultGraph around the current right-axis result.
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }
        /// <summary>
        /// Indicates whether or not the Settings or AcquisitionSettings graph contains information appropriate to the right axis.
        /// </summary>
        public bool IsRightAxisResult
        {
            // This property is read-only and reports whether the Settings graph carries right-axis
            // data.
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }
        /// <summary>
        /// Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            // This property is read-only and reports which vertical axes the graph exposes.
            get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
        }
        /// <summary>
        /// Gets an array of GraphPoint, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This overload has no acquisition number, so it reads the graph's current data.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphPoint, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the int form of the current-data overload. It forwards -1 unchanged.
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphPoints, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This overload reads the current data in the current units.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphPoints, which contains the X and Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphPoints.</returns>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // This is the int form of the unit-less current-data overload.
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphStringPoint, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This overload reads the current data as text, converted to the given units.
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the int form of the current-data text overload.
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This overload reads the current data as text in the current units.
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of GraphStringPoints, which contains the X and Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible GraphStringPoints.</returns>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            // This is the int form of the unit-less text overload.
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // This overload returns the X values of the current data in the current unit.
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the X values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string is forwarded untouched, and an empty string keeps the current unit.
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of the current-data X-value overload.
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the X values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit argument.
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            // This overload returns the X text of the current data.
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the X values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            // The unit string is forwarded untouched, and an empty string keeps the current unit.
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of the current-data X-text overload.
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of X text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form of the X-text overload with a unit argument.
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            // This overload returns the Y values of the current data in the current unit.
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit string is forwarded untouched, and an empty string keeps the current unit.
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of the current-data Y-value overload.
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the data with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form of the Y-value overload with a unit argument.
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            // This overload returns the Y text of the current data.
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the Y values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            // The unit string is forwarded untouched, and an empty string keeps the current unit.
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of the current-data Y-text overload.
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets an array of Y text values for a specified dataset.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the Y values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible strings.</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form of the Y-text overload with a unit argument.
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all x values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // Unlike GetXValues, this returns the points outside the current zoom as well. That
            // means the array can be longer than the visible trace.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all x values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the X values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // This returns every X value, including those outside the zoom, converted to the given
            // unit. An empty string keeps the current unit.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all x values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of GetAllXValues.
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all x values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the X values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form of GetAllXValues with a unit argument.
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all y values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // Like GetAllXValues, this includes the points outside the current zoom.
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all y values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the Y values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            // This returns every Y value, including those outside the zoom, converted to the given
            // unit.
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all y values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form of GetAllYValues.
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets all y values including values that cannot be seen in the current zoom area.
        /// </summary>
        /// <param name="ch">The channel to retrieve the data from. -1 to retrieve data from all channels at once.</param>
        /// <param name="unit">The unit to get the Y values with. Specify an empty string to get the current unit.</param>
        /// <param name="axis">The axis to get the values from. Use the VerticalAxis enum to specify this.</param>
        /// <returns>Returns an array of com visible doubles.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form of GetAllYValues with a unit argument.
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file. This uses the default export specification.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="exportSpecification">The export specification file name. This can be null or empty to use the default specification.</param>
        /// <param name="selectedChannels">An array of booleans specifying which channels to export data for. [false,false,true,true] would write only channels 3 and 4 to file.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file using the ExportSpecification object.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="exportSpecification">The export specification file name. This can be null or empty to use the default specification.</param>
        /// <param name="selectedChannels">An array of booleans specifying which channels to export data for. [false,false,true,true] would write only channels 3 and 4 to file.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file using the ExportSpecification object.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="exportSpecification">The export specification file name. This can be null or empty to use the default specification.</param>
        /// <param name="selectedChannels">An array of booleans specifying which channels to export data for. [false,false,true,true] would write only channels 3 and 4 to file.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        /// <param name="append">Indicates that the new data should be appended to an existing file, as opposed to replacing.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Provides a method for hiding and unhiding specific channels. A hidden channel is still present in the data but is simpily filtered out of the display until it is unhidden.
        /// </summary>
        /// <param name="ch">An integer value that indicates the channel.</param>
        /// <param name="visible">Indicates whether or not the channel should be shown, where TRUE is show and FALSE is hide.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        /// <summary>
        /// Provides a method for hiding and unhiding specific channels. A hidden channel is still present in the data but is simpily filtered out of the display until it is unhidden.
        /// </summary>
        /// <param name="ch">An integer value that indicates the channel.</param>
        /// <param name="visible">Indicates whether or not the channel should be shown, where TRUE is show and FALSE is hide.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        /// <summary>
        /// Gets the visible property of a channel.
        /// </summary>
        /// <param name="ch">The channel to get.</param>
        /// <returns>Returns a boolean specifying the visible property.</returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // This reads the per-channel visibility that SetChannelVisible sets. A hidden channel
            // still keeps its data.
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        /// <summary>
        /// Gets the visible property of a channel.
        /// </summary>
        /// <param name="ch">The channel to get.</param>
        /// <returns>Returns a boolean specifying the visible property.</returns>
        public bool GetChannelVisible(int ch)
        {
            // This is the int form of GetChannelVisible, and it forwards the channel number
            // unchanged.
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        /// <summary>
        /// Defines the data points to display on the right axis.
        /// Use global result graphs (sweep plot recipe) in a loop to define a measurement result (for example, THD+N ratio).
        /// Define an AcquisitionRightAxisResult for acquisition result and settings graphs.
        /// </summary>
        /// <param name="resultType">The data type the user wants to display using the desired units on the right axis. Use the MeasurementResultType enum to specify the result.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        /// <summary>
        /// Defines the data points to display on the right axis.
        /// Use global result graphs (sweep plot recipe) in a loop to define a measurement result (for example, THD+N ratio).
        /// Define an AcquisitionRightAxisResult for acquisition result and settings graphs.
        /// </summary>
        /// <param name="resultType">The data type the user wants to display using the desired units on the right axis. Use the MeasurementResultType enum to specify the result.</param>
        /// <param name="input">The Input Channels and/or Input Spectrums to use for the measurement.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        /// <summary>
        /// Deletes the right axis result associated with the graph.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        /// <summary>
        /// Provides a method for specifying data to display in the right axis on a graph where a right axis result type already exists.
        /// To use this method, AddRightAxisResult must first be executed. The value passed in for the derivedResultType must be a valid value
        /// for the existing right axis result type. Calling this method will remove horizontal limit boundaries if they exist on the graph.<para/>
        /// Use global result graphs (sweep plot recipe) for this method.
        /// </summary>
        /// <param name="sourceResultType">The data type the user wants to display using the desired units on the right axis. Use the MeasurementResultType enum to specify the result.</param>
        /// <param name="derivedResultType">The data type to display on the right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        /// <summary>
        /// Provides a method for specifying data to display in the right axis on a graph where a right axis result type already exists.
        /// To use this method, AddRightAxisResult must first be executed. The value passed in for the derivedResultType must be a valid value
        /// for the existing right axis result type. Calling this method will remove horizontal limit boundaries if they exist on the graph.<para/>
        /// Use global result graphs (sweep plot recipe) for this method.
        /// </summary>
        /// <param name="sourceResultType">The data type the user wants to display using the desired units on the right axis. Use the MeasurementResultType enum to specify the result.</param>
        /// <param name="sourceResultInput">The input to get the sourceResultType for. Use MeasurementInputSelection.Undefined for global result graphs.</param>
        /// <param name="derivedResultType">The data type to display on the right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
#endregion

#region IXYGraphSettings

        /// <overloads>
        /// Provides a method for retrieving the x-axis settings.
        /// </overloads>
        /// <summary>
        /// Returns a GraphAxis object that contains the x-axis settings.
        /// </summary>
        public GraphAxis XAxis
        {
            // The settings members cast the wrapped object to IXYGraphSettings. Each read returns
            // a new GraphAxis for the X axis.
            get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
        }
        /// <summary>
        /// Returns a GraphAxis object that contains the y-axis settings.
        /// </summary>
        public GraphAxis YAxis
        {
            // Each read returns a new GraphAxis for the Y axis.
            get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
        }
        /// <summary>
        /// Indicates whether or not the channel name legend is displayed.
        /// </summary>
        public bool LegendVisible
        {
            // This reads the legend visibility straight from the graph.
            get { return ((IXYGraphSettings)Instance).LegendVisible; }
            // Setting this changes only the display, not the data.
            set { ((IXYGraphSettings)Instance).LegendVisible = value; }
        }
        /// <summary>
        /// Indicates whether or not the graph markers are displayed.
        /// </summary>
        public bool ShowMarkers
        {
            // This reads the marker visibility from the graph.
            get { return ((IXYGraphSettings)Instance).ShowMarkers; }
            // Setting this changes only the display.
            set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
        }
        /// <summary>
        /// Indicates whether or not the X labels are displayed.
        /// </summary>
        public bool ShowXLabels
        {
            // This reads the X label visibility from the graph.
            get { return ((IXYGraphSettings)Instance).ShowXLabels; }
            // Setting this changes only the display.
            set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
        }
        /// <summary>
        /// Indicates whether or not the Y labels are displayed.
        /// </summary>
        public bool ShowYLabels
        {
            // This reads the Y label visibility from the graph.
            get { return ((IXYGraphSettings)Instance).ShowYLabels; }
            // Setting this changes only the display.
            set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
        }
        /// <summary>
        /// Indicates which point-by-point indicators to display on the graph – marker symbols, lines, or both.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            // This selects markers, lines or both. The enum value is forwarded without a check.
            get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }
        /// <summary>
        /// The number of acquisitions associated with the graph.
        /// </summary>
        public int AcquisitionCount
        {
            // This property is read-only. Valid acquisition numbers for the data getters should
            // fall below this count.
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }
        /// <overloads>
        /// Provides a method for setting or retrieving the number of data points to be displayed by a graph.
        /// </overloads>
        /// <summary>
        /// Selects the number of data points to be displayed for each of the channels on the specified graph.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // This selects the mode for the number of points. NumberOfDataPointsCount matters only
            // when the mode is Defined.
            get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }
        /// <summary>
        /// Gets/sets the number of data points to be displayed for each of the channels on the specified graph.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                // This reads the explicit point count, which applies in Defined mode.
                return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
            }
            // The setter forwards the count with no range check. Zero and negative counts are left
            // for the graph to handle.
            set
            {
                ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
            }
        }
        /// <summary>
        /// The number of channels contained in the graph.
        /// </summary>
        public int ChannelCount
        {
            // This property is read-only, and it gives the bound for channel indices other than
            // -1.
            get { return ((IXYGraphSettings)Instance).ChannelCount; }
        }
        /// <summary>
        /// An array of all the channel names contained in the graph.
        /// </summary>
        public string[] ChannelNames
        {
            // This returns the channel names as the graph reports them, so their order should
            // follow the channel indices.
            get { return ((IXYGraphSettings)Instance).ChannelNames; }
        }
        /// <summary>
        /// Adjusts the graph to fit all data. This is equivilent to pressing the F key while the graph is being displayed.
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        /// <summary>
        /// Provides a method for returning the current trace settings.
        /// </summary>
        /// <param name="dataType">DataType.Data = Result dataset or DataType.Setting = Acquisition Param dataset</param>
        /// <param name="dataIndex">The AcquisitionIndex if DataType = DataType.Data or 1-based index to the functions for each of the settings if DataType = DataType.Setting</param>
        /// <param name="axis">The axis of the graph to use. (The graph must be a dual axis graph).</param>
        /// <returns>Returns an XYTraceStyleCollection (a collection of XYTraceStyle objects) containing the trace style information.</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Each call wraps the trace styles in a new collection object. Note that the dataIndex
            // doc says 1-based for Setting, while other members say zero-based.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        /// <overloads>
        /// Provides a method to clear the data from the specified graph.
        /// </overloads>
        /// <summary>
        /// Clears data that was introduced to a graph via DataType.Data
        /// </summary>
        /// <param name="index">The AcquisitionIndex</param>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        /// <summary>
        /// Clears all data from the specified graph.
        /// </summary>
        /// <param name="dataType">DataType.Data to clear data introduced with DataType.Data, DataType.Setting to clear data introduced with DataType.Setting.</param>
        /// <param name="index">Set the AcquisitionIndex if DataType = DataType.Data, set to 0 for all other param combos</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        /// <summary>
        /// Gets the dataset at the given index.
        /// </summary>
        /// <param name="index">Index to the dataset.</param>
        /// <returns>DataType.Data = Result dataset or DataType.Setting = Acquisition Param dataset</returns>
        public SourceDataType GetDataType(int index)
        {
            // The index selects a dataset on the graph. It is not an acquisition number.
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }
        /// <summary>
        /// Gets the AcquisitionIndex (if DataType.Data is the dataset type), or gets the zero-based index to the functions (if DataType.Setting is the dataset type).
        /// </summary>
        /// <param name="index">Index to the dataset.</param>
        /// <returns>Returns the AcquisitionIndex if the data set is a DataType.Data or zero-based index to the functions if DataType.Setting is the data set.</returns>
        public int GetDataIndex(int index)
        {
            // Combined with GetDataType, this turns a dataset position into the dataType and
            // dataIndex pair that GetData expects.
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
#endregion

#region IGraph

        /// <summary>
        /// Indicates whether or not the graph is currently displayed.
        /// </summary>
        public bool IsVisible
        {
            // The graph members cast the wrapped object to IGraph. This property is read-only.
            get { return ((IGraph)Instance).IsVisible; }
        }

        /// <summary>
        /// Returns a GraphTitle object allowing you to set the graphs title and subtitle.<para/>
        /// Graphs include line graphs, 3D, spectrum bar, listings, graph, and level meter functionality.<para/>
        /// Metters include input and output level meters. Uses an Ascii Control File to set values.
        /// </summary>
        public GraphTitle Title
        {
            // Each read wraps the title in a new GraphTitle object.
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }

        /// <summary>
        /// Returns a DynamicResultGraph object for this graph. The same single instance will be returned on each access of the property.
        /// </summary>
        /// <returns>DynamicResultGraph</returns>
        public DynamicResultGraph Result
        {
            // This getter builds a new DynamicResultGraph wrapper on every read, even though the
            // doc says the same single instance is returned. Wrapper identity therefore differs
            // between reads.
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }

        /// <summary>
        /// The input selection for the test configuration associated with the graph provider.
        /// </summary>
        public TelviRixInputSelection Input
        {
            // This returns the input selection as the graph reports it, with no wrapper.
            get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
        }

        /// <summary>
        /// Returns the MeasurementResultItems that there are derived graphs for.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // The getter converts each API result type into the COM-visible enum, so scripts get a
            // plain enum array.
            get
            {
                // The list collects the converted values, because the source collection's size is
                // not known ahead of time.
                List<MeasurementResultTypeEnum> resultTypesList = new List<MeasurementResultTypeEnum>();

                // The loop keeps the order of the source collection. If that collection is empty,
                // the result is an empty array, not null.
                foreach (DalleVex.API.MeasurementResultType type in ((IGraph)Instance).DerivedResultTypes)
                {
                    // ToEnum maps each API type to its COM-visible counterpart, one for one.
                    resultTypesList.Add(type.ToEnum());
                }

                // The list is copied to an array, so changes the caller makes do not reach the
                // graph.
                return resultTypesList.ToArray();
            }
        }

        /// <summary>
        /// Returns the MeasurementResultItems that there are derived graphs for.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            // This gives the names as strings, for use with AddDerivedResult(string).
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }
        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        public DateTime TimeStamp
        {
            // This reads the timestamp straight from the graph.
            get { return ((IGraph)Instance).TimeStamp; }
        }
        /// <summary>
        /// Gets the result message.
        /// </summary>
        public string Message
        {
            // This reads the result message from the graph.
            get { return ((IGraph)Instance).Message; }
        }
        /// <overloads>
        /// Makes the graph visible or invisible.
        /// </overloads>
        /// <summary>
        /// Shows a graph if it is not shown.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        /// <summary>
        /// Saves the Graph as a bitmap or other graphic type using the current image size.
        /// </summary>
        /// <param name="filename">The name of the file to write.</param>
        /// <param name="type">The type of graphic file format to use.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        /// <summary>
        /// Saves the Graph as a bitmap or other graphic type using the specified image size.
        /// </summary>
        /// <param name="filename">The name of the file to write.</param>
        /// <param name="type">The type of graphic file format to use.</param>
        /// <param name="width">The desired image width.</param>
        /// <param name="height">The desired image height.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        /// <summary>
        /// Saves a Listing, Level Meter, or Ascii Control File to the desired text file format.
        /// </summary>
        /// <param name="fileName">Name of the file to save to.</param>
        /// <param name="format">Desired file format.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        /// <summary>
        /// Copies the graph to the Window's clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        /// <summary>
        /// Returns a dynamic graph based on the derived (user-defined) result.
        /// </summary>
        /// <param name="derivedResultType">The result measurement defined by the derived (user-defined) measurement result.</param>
        /// <returns>New dynamic graph</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is converted back to the API result type before the call. The new graph
            // comes back wrapped as Graph, not XYGraph.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        /// <summary>
        /// Returns a dynamic graph based on the derived (user-defined) result.
        /// </summary>
        /// <param name="derivedResultTypeName">The result measurement defined by the derived (user-defined) measurement result.</param>
        /// <returns>New dynamic graph</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This is the name-based form, for derived results that have no enum value. It also
            // returns a Graph wrapper.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Reset the zoom and pan for this graph.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
#endregion

#region ISequenceResultGraph

        /// <summary>
        /// Gets / sets the name of the step fail message.
        /// </summary>
        public string Name
        {
            // The sequence-result members cast the wrapped object to ISequenceResultGraph, and the
            // cast throws if that interface is missing.
            get { return ((ISequenceResultGraph)Instance).Name; }
            // The name is forwarded without checks, so null and empty strings reach the graph.
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        /// <summary>
        /// Indicates whether the graph is able to be viewed, i.e., does it have any data?
        /// </summary>
        public bool IsValid
        {
            // This property is read-only and reports whether the graph holds any data to view.
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }
        /// <summary>
        /// The type of measurement result (if a MR graph or derived-MR graph) or 0 if not a MR graph.
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            // The API result type is converted to the COM-visible enum, and 0 means the graph is
            // not a measurement-result graph.
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }
        /// <summary>
        /// Gets / sets the checked state of the tree view item corresponding to this graph.
        /// </summary>
        public bool Checked
        {
            get
            {
                // This reads the checked state of the matching tree item.
                return ((ISequenceResultGraph)Instance).Checked;
            }
            // The new state is forwarded straight to the tree item.
            set
            {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        /// <summary>
        /// Indicates whether the graph is one that results directly from the test, i.e. IsSource is an alternate of IsDerived.
        /// </summary>
        public bool IsSource
        {
            // This is read-only. The doc describes it as the alternative to IsDerived.
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }
        /// <summary>
        /// Indicates whether the graph is a user defined derived-MR graph. Cannot be other than a MR graph type - MR graphs are the only graphs that are derived.
        /// </summary>
        public bool IsDerived
        {
            // This is read-only. It is set only for derived measurement-result graphs.
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }
#endregion

#region IDockableWindowBase

        /// <summary>
        /// Indicates whether the window is currently docked.
        /// </summary>
        public bool IsDocked
        {
            // The docking members cast the wrapped object to IDockableWindowBase, and this
            // property is read-only.
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }
        /// <summary>
        /// Docks the window.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        /// <summary>
        /// Removes the window from being docked.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
#endregion

#region IXYGraphExport

        /// <summary>
        /// Contains an array of strings for all the supported file formats. This is the value used for the FileType property.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            // The export members cast the wrapped object to IXYGraphExport. The strings returned
            // here are the valid values for ExportSpecification.
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }
        /// <summary>
        /// The file format of the destination data file. This property is used when a default export specification data file is used.
        /// </summary>
        public string ExportSpecification
        {
            // This reads the default specification name that ExportData uses.
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            // The value is forwarded without checking it against ExportDataSpecifications.
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }
        /// <summary>
        /// Creates a default export specification.
        /// </summary>
        /// <returns>XyDataExportSpecification</returns>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call wraps a newly created specification.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="xUnit">The unit to get the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to get the Y data with. Specify an empty string to get the current unit.</param>
        /// <param name="dataType">The DataType. Use DataType.Data to get data of a result or DataType.Setting to get data of a function.</param>
        /// <param name="dataIndex">The AcquisitionIndex when using DataType.Data or a zero-based index to each of the functions when using DataType.Setting.</param>
        /// <param name="axis">Indicates whether to get data from the right axis or the left axis (VerticalAxisType.Right, VerticalAxisType.Left, or VerticalAxisType.Both).</param>
        /// <param name="append">Indicates that the new data should be appended to an existing file, as opposed to replacing.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Provides a method to load in export specifications from ap2 files.<para/>
        /// If the export specification is already loaded, use the replaceIfExists to specify what to do in this situation.
        /// If false, then the specification is returned but not updated if it already exists.
        /// If true, then the specification is returned and updated if it already exists.
        /// If the specification does not already exist, the parameter is ignored.
        /// </summary>
        /// <param name="fileName">The path to the ap2 file to be loaded.</param>
        /// <param name="replaceIfExists">Specifies whether to update the specification if it is already loaded with the same id as specified in the ap2 file.</param>
        /// <returns>Returns a XyDataExportSpecification.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // With replaceIfExists set to false, a specification already loaded under the same id
            // is returned unchanged. With true, it is updated. When the id is new, the flag is
            // ignored.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// Saves the results displayed in the XY graph to a text file using the ExportSpecification object.
        /// </summary>
        /// <param name="fileName">The file to save the data to.</param>
        /// <param name="exportSpecification">The export specification file name. This can be null or empty to use the default specification.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
#endregion

#region IXYGraphDataImport

        /// <summary>
        /// Creates an XY import data object for specifying arbitrary data.<para/>
        /// The xUnit and yUnit parameters define the units for which the data is to be defined in.
        /// </summary>
        /// <param name="xUnit">The unit to set the X data with. Specify an empty string to get the current unit.</param>
        /// <param name="yUnit">The unit to set the Y data with. Specify an empty string to get the current unit.</param>
        /// <returns>An XY import data object.</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The import members cast the wrapped object to IXYGraphDataImport. The units given
            // here set the units for the data added to the returned object.
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports an array of data to the dataset.<para/>
        /// NOTE: This method clears any existing data in the graph and clears any added functions (ex: Add Virtual Curve or Add Notch to graph).
        /// </summary>
        /// <param name="importData">Data object containing XY data.</param>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports an XY data file of type <see cref="XYDataFileType.CSV"/> or <see cref="XYDataFileType.AP1"/> to the graph.<para/>
        /// NOTE: This method clears any existing data in the graph and clears any added functions (ex: Add Virtual Curve or Add Notch to graph).
        /// </summary>
        /// <param name="fileName">The complete file path and name of the file to import.</param>
        /// <param name="axis">The axis that data will be imported to.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
#endregion
    }
}
