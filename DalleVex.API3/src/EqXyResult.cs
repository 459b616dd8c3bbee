using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper over one EQ XY result. Every member casts the single implementation
	/// object to the engine interface that owns the feature: IXYGraphWithLimits, IBaseXYGraph,
	/// IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport,
	/// IXYGraphDataImport or IDerivedResult. The object must implement all of them, or that member
	/// throws InvalidCastException.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class EqXyResult
	{
		// The implementation object
		internal IEqXyResult Instance { get; private set; }

		// Constructor.  Only the API may create these.
		internal EqXyResult(IEqXyResult instance) { Instance = instance; }

		/// <summary>
		/// Gets a collection of a derived data traces on the graph. You can add up to 8 custom EqData traces to a graph.
		/// </summary>
		/// <returns>EQ derived data traces in the collection.</returns>
		/// <exception cref="TelvirixOperationException">Cannot add more than 8 custom data traces to a graph</exception>
		public EqXyResultDataTraceCollection Traces
		{
			// A new wrapper is built on each read, so two reads give different COM objects over
			// the same engine collection. Do not compare them by reference.
			get { return new EqXyResultDataTraceCollection(Instance.Traces); }
		}

		/// <summary>Gets or sets a Boolean value specifying whether the limits track the first display channel.</summary>
		/// <returns>true if the limits track the first display channel, false if the limits are independent of display channel.</returns>
		public bool TrackFirstLimitChannel
		{
			// Limit members go through IXYGraphWithLimits.
			get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
			set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
		}

		/// <summary>Gets the lower limit settings for this graph.</summary>
		/// <returns>The lower limit settings.</returns>
		public GraphLimit LowerLimit
		{
			// A new GraphLimit wrapper is built on every get. Changes made through it act on the
			// engine's limit object, not on a copy held here.
			get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
		}

		/// <summary>Gets the upper limit settings for this graph.</summary>
		/// <returns>The upper limit settings.</returns>
		public GraphLimit UpperLimit
		{
			get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
		}

		/// <summary>Gets the lower limit settings for the right vertical axis of this graph.</summary>
		/// <returns>The lower limit settings.</returns>
		public GraphLimit LowerLimitRight
		{
			// The right-axis limits are separate engine objects from the left-axis ones returned
			// above.
			get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
		}

		/// <summary>Gets the upper limit settings for right vertical axis of this graph.</summary>
		/// <returns>The upper limit settings.</returns>
		public GraphLimit UpperLimitRight
		{
			get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
		}

		/// <summary>Gets or sets failure condition properties.</summary>
		/// <returns>The failure condition properties.</returns>
		public FailureConditionType FailureCondition
		{
			// Cursor, axis and data members below go through IBaseXYGraph.
			get { return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; }
			set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
		}

		/// <summary>Removes limits from the document.</summary>
		public void ClearLimits()
		{
			((IXYGraphWithLimits)Instance).ClearLimits();
		}

		/// <summary>Gets or sets the value indicating whether the cursor is visible or not.</summary>
		/// <returns>true if the cursor is visible; otherwise, false.</returns>
		public bool ShowCursors
		{
			// Cursor members go through IBaseXYGraph.
			get { return ((IBaseXYGraph)Instance).ShowCursors; }
			set { ((IBaseXYGraph)Instance).ShowCursors = value; }
		}

		/// <summary>Represents the delta cursor that determines the difference in x and y values between the primary and secondary cursor.</summary>
		/// <returns>The delta cursor.</returns>
		public DeltaCursor DeltaCursor
		{
			// A new DeltaCursor wrapper is built on every read.
			get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
		}

		/// <summary>Gets the primary cursor.</summary>
		/// <returns>The primary cursor.</returns>
		public XYCursor PrimaryCursor
		{
			// A new XYCursor wrapper is built on every read, so primary and secondary are never
			// the same wrapper instance.
			get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
		}

		/// <summary>Gets the secondary cursor.</summary>
		/// <returns>The secondary cursor.</returns>
		public XYCursor SecondaryCursor
		{
			get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
		}

		/// <summary>Gets an axis object for the left vertical axis. The returned object is valid only as long as the this object exists.</summary>
		/// <returns>An axis object.</returns>
		public GraphAxis LeftAxis
		{
			// A new GraphAxis is wrapped per read. The summary limits its validity to the lifetime
			// of this result.
			get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
		}

		/// <summary>Gets an axis object for the right vertical axis. The returned object is valid only as long as the this object exists.</summary>
		/// <returns>An axis object.</returns>
		public GraphAxis RightAxis
		{
			get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
		}

		/// <summary>Indicates whether the right vertical axis result has been defined for this graph.</summary>
		/// <returns>true if the right vertical axis result type has been defined; otherwise, false.</returns>
		public bool IsRightAxisResultDefined
		{
			// Check this before reading RightAxisResult. That getter wraps whatever the engine
			// returns without a check of its own.
			get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
		}

		/// <summary>Gets the dynamic result defined for the right vertical axis, provided one is available.</summary>
		/// <returns>The graph that defines the result for vertical axis.</returns>
		/// <seealso cref="IsRightAxisResultDefined"/>
		/// <seealso cref="DefineRightAxisResult(MeasurementResultType)"/>
		/// <seealso cref="DefineDerivedRightAxisResult(MeasurementResultType, MeasurementResultType)"/>
		public DynamicResultGraph RightAxisResult
		{
			// The engine result is wrapped without a null check, so the wrapper's behavior when no
			// right-axis result is defined depends on the engine's return value and on
			// DynamicResultGraph.
			get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
		}

		/// <summary>Indicates whether the data on a graph is assigned to the left or right vertical axis.</summary>
		/// <returns>true if the data from this graph is on the right vertical axis; otherwise, false if on the left vertical axis.</returns>
		public bool IsRightAxisResult
		{
			get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
		}

		/// <summary>Indicates whether the y-axis represents level or amplitude data.</summary>
		/// <returns>The type of units on the y-axis..</returns>
		public VerticalAxis VerticalAxisType { get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; } }

		/// <summary>Returns the locations of the data points on the XY plot. Neither unit is converted to another unit type.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="xUnit">The unit of the x-axis to return.</param>
		/// <param name="yUnit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>The data points.</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			// Each data getter has overloads taking an InputChannelIndex and a plain int, so COM
			// clients that cannot pass the enum can use a number. Both forward to the matching
			// engine overload without converting.
			return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations of the data points on the XY plot. Neither unit is converted to another unit type.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="xUnit">The unit of the x-axis to return.</param>
		/// <param name="yUnit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>The data points.</returns>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			// Without unit strings, values come back in the graph's own units.
			return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations and value texts of the data points on the XY plot. Neither unit is converted to another unit type.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="xUnit">The unit of the x-axis to return.</param>
		/// <param name="yUnit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>The data points and texts.</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations and value text of the data points on the XY plot. Neither unit is converted to another unit type.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="xUnit">The unit of the x-axis to return.</param>
		/// <param name="yUnit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>The data points and texts.</returns>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations and value text of the data points on the XY plot, in X and Y YGraphBase units.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points and texts.</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			// The text getters mirror GetValues, returning formatted strings next to the
			// locations.
			return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the locations and value text of the data points on the XY plot, in X and Y YGraphBase units.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points and texts.</returns>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			// The X getters come in int and InputChannelIndex forms, each with and without a unit
			// string. Keep all four in step when changing one.
			return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">Unit of the returned x-axis value.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">The unit of the x-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">Unit of the returned x-axis value.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the X axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">The unit of the x-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			// The Y getters follow the same four-overload pattern as the X getters.
			return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location of the data points on the XY plot.</summary>
		/// <remarks>Specify a supported unit. Use the Units class for available values.</remarks>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">Unit of the returned y-axis value.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location of the data points on the XY plot in X YGraphBase unit.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">Unit of the returned y-axis value.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns the Y axis location text of the data points on the XY plot.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <param name="unit">The unit of the y-axis to return.</param>
		/// <param name="axis">The vertical axis for which to get data.</param>
		/// <returns>An enumerable collection of X YGraph data points.</returns>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all X axis values on the graph for the specified channel, in ascending order by value. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="axis">The axis for which to retrieve X axis values.</param>
		/// <returns>An enumerable collection of double containing the X axis values.</returns>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			// Unlike GetXValues, this returns every X value on the graph for the channel, sorted
			// ascending.
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all X axis values on the graph for the specified channel, in ascending order by value, expressed
		/// in the unit identified in the unit parameter. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="unit">The unit in which to return the X axis values.</param>
		/// <param name="axis">The axis for which to retrieve X axis values.</param>
		/// <returns>An enumerable collection of double containing the X axis values.</returns>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all X axis values on the graph for the specified channel, in ascending order by value. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="axis">The axis for which to retrieve X axis values.</param>
		/// <returns>An enumerable collection of double containing the X axis values.</returns>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all X axis values on the graph for the specified channel, in ascending order by value, expressed
		/// in the unit identified in the unit parameter. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="unit">The unit in which to return the X axis values.</param>
		/// <param name="axis">The axis for which to retrieve X axis values.</param>
		/// <returns>An enumerable collection of double containing the X axis values.</returns>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all Y axis values on the graph for the specified channel, in ascending order by value. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="axis">The axis for which to retrieve Y axis values.</param>
		/// <returns>An enumerable collection of double containing the Y axis values.</returns>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			// All Y values for the channel, sorted ascending as with GetAllXValues.
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all Y axis values on the graph for the specified channel, in ascending order by value, expressed
		/// in the unit identified in the unit parameter. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="unit">The unit in which to return the Y axis values.</param>
		/// <param name="axis">The axis for which to retrieve Y axis values.</param>
		/// <returns>An enumerable collection of double containing the Y axis values.</returns>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all Y axis values on the graph for the specified channel, in ascending order by value. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="axis">The axis for which to retrieve Y axis values.</param>
		/// <returns>An enumerable collection of double containing the Y axis values.</returns>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Returns all Y axis values on the graph for the specified channel, in ascending order by value, expressed
		/// in the unit identified in the unit parameter. Displays changes in these values result in invalidation of this graph.</summary>
		/// <param name="ch">The input channel, relative zero.</param>
		/// <param name="unit">The unit in which to return the Y axis values.</param>
		/// <param name="axis">The axis for which to retrieve Y axis values.</param>
		/// <returns>An enumerable collection of double containing the Y axis values.</returns>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Exports XY data to the specified file name using the specified template file.</summary>
		/// <param name="fileName">The file to which to export, including path information.</param>
		/// <param name="exportSpecification">Specification file for the export.</param>
		/// <param name="selectedChannels">Provides a Boolean array of values where each
		/// element signifies whether to include the channel represented by this element. If not
		/// present or null, all channels will be exported.</param>
		/// <param name="dataType">Specifies the data type index to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to dataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData can be 0 or 1, for output 1 or 2 respectively.</param>
		/// <exception cref="TelviRixExternalException">The export has failed.</exception>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>Exports XY data for the specified axis to the specified file name using the specified template file.</summary>
		/// <param name="fileName">The file to which to export, including path information.</param>
		/// <param name="exportSpecification">The format file to use for the export.</param>
		/// <param name="selectedChannels">Provides a Boolean array of values where each
		/// element signifies whether to include the channel represented by this element. If not
		/// present or null, all channels will be exported.</param>
		/// <param name="dataType">Specifies the data type to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to dataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData can be 0 or 1, for output 1 or 2 respectively.</param>
		/// <param name="axis">The vertical axis to export.</param>
		/// <exception cref="TelviRixExternalException">The export has failed.</exception>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Exports XY data for the specified axis to the specified file name using the specified template file.</summary>
		/// <param name="fileName">The file to which to export, including path information.</param>
		/// <param name="exportSpecification">The format file to use for the export.</param>
		/// <param name="selectedChannels">Provides a Boolean array of values where each
		/// element signifies whether to include the channel represented by this element. If not
		/// present or null, all channels will be exported.</param>
		/// <param name="dataType">Specifies the data type to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to dataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData can be 0 or 1 for output 1 or 2 respectively.</param>
		/// <param name="axis">The vertical axis to export.</param>
		/// <param name="append">If true, the data is appended to the file.</param>
		/// <exception cref="TelviRixExternalException">The export has failed.</exception>
		public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>
		/// Sets if a channel is visible or not visible on the graph plot. A channel is identified by its channel index. 
		/// </summary>
		/// <param name="ch">
		/// The channel to set; zero-based index of the channel index for each channel.
		/// </param>
		/// <param name="visible">
		/// The channel visibility. Specify true or false to visible or not visible the channel trace, respectively.
		/// </param>
		/// <exception cref="TelviRixOperationException">If the channel index is not a valid derived result channel index.</exception>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
		}

		/// <summary>
		/// Sets if a channel is visible or not visible on the graph plot. A channel is identified by its channel index. 
		/// </summary>
		/// <param name="ch">
		/// The channel to set; zero-based index of the channel index for each channel.
		/// </param>
		/// <param name="visible">
		/// The channel visibility. Specify true or false to visible or not visible the channel trace, respectively.
		/// </param>
		/// <exception cref="TelviRixOperationException">If the channel index is not a valid derived result channel index.</exception>
		public void SetChannelVisible(int ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		/// <summary>Gets if the channel is visible on the graph.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <returns>True if the channel is visible. False if the channel is not visible.</returns>
		/// <exception cref="TelviRixOperationException">If the channel index is not a valid derived result channel index.</exception>
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			// An out-of-range channel is rejected by the engine with TelviRixOperationException.
			return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
		}

		/// <summary>Gets if the channel is visible on the graph.</summary>
		/// <param name="ch">The channel, relative zero.</param>
		/// <returns>True if the channel is visible. False if the channel is not visible.</returns>
		/// <exception cref="TelviRixOperationException">If the channel index is not a valid derived result channel index.</exception>
		public bool GetChannelVisible(int ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		/// <summary>Defines the result displayed on the right vertical axis as the indicated result type.</summary>
		/// <param name="resultType">The result type of the Source result to find.</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
		}

		/// <summary>Defines the result displayed on the right vertical tab of this Graph as the result of the indicated type from the indicated output.</summary>
		/// <param name="resultType">The result type of the source result to find.</param>
		/// <param name="input">The input or output to which the source result will be scoped.</param>
		public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
		}

		/// <summary>Clears the previously defined result displayed on the right vertical axis. After calling this method, the result will
		/// revert to that determined by the definition of this view.</summary>
		public void ClearRightAxisResult()
		{
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}

		/// <summary>Defines the result displayed on the right vertical axis as the derived result type from the source result type.</summary>
		/// <param name="sourceResultType">The result type of the desired source result.</param>
		/// <param name="derivedResultType">The type of the derived result to add to the source result.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
		}

		/// <summary>Defines the result displayed on the right vertical axis as the derived result type from the source result type.</summary>
		/// <param name="sourceResultType">The result type of the desired source result.</param>
		/// <param name="sourceResultInput">The channels to which the source result will be scoped.</param>
		/// <param name="derivedResultType">The type of the derived result to add to the source result.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
		}

		/// <summary>Gets the x-axis settings.</summary>
		/// <returns>The x-axis.</returns>
		public GraphAxis XAxis
		{
			// Axis and display settings below go through IXYGraphSettings.
			get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
		}

		/// <summary>Gets the y-axis settings.</summary>
		/// <returns>The y-axis.</returns>
		public GraphAxis YAxis
		{
			get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
		}

		/// <summary>Gets or sets flag indicating whether the graph should display a legend or not.</summary>
		/// <returns>true if the legend is visible; otherwise, false.</returns>
		public bool LegendVisible
		{
			get { return ((IXYGraphSettings)Instance).LegendVisible; }
			set { ((IXYGraphSettings)Instance).LegendVisible = value; }
		}

		/// <summary>Gets or sets the value indicating whether the markers are displayed.</summary>
		/// <returns>true if the markers are displayed; otherwise, false.</returns>
		public bool ShowMarkers
		{
			get { return ((IXYGraphSettings)Instance).ShowMarkers; }
			set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
		}

		/// <summary>Gets or sets the value indicating whether the x-axis labels are displayed.</summary>
		/// <returns>true if the x-axis labels are displayed; otherwise, false.</returns>
		public bool ShowXLabels
		{
			get { return ((IXYGraphSettings)Instance).ShowXLabels; }
			set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
		}

		/// <summary>Gets or sets the value indicating whether the y-axis labels are displayed.</summary>
		/// <returns>true if the y-axis labels are displayed; otherwise, false.</returns>
		public bool ShowYLabels
		{
			get { return ((IXYGraphSettings)Instance).ShowYLabels; }
			set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
		}

		/// <summary>Gets or sets the value, as <see cref="ShowIndicatorsType" />, indicating whether indicators are displayed on the graph (none, max, min, or max and min).</summary>
		/// <returns>The value indicating whether indicators are displayed on the graph (none, max, min, or max and min).</returns>
		public ShowIndicatorsType ShowIndicators
		{
			get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
			set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
		}

		/// <summary>Gets the number of acquisitions currently in the xy graph.</summary>
		/// <returns>The number of acquisitions.</returns>
		/// <seealso cref="NumberOfDataPoints"/>
		/// <seealso cref="NumberOfDataPointsCount" />
		public int AcquisitionCount { get { return ((IXYGraphSettings)Instance).AcquisitionCount; } }

		/// <summary>Gets or sets the value indicating whether the graph plot the min/max data or a fixed number of data points.</summary>
		/// <returns>
		/// <see cref="NumberOfGraphPoints.MinMax" /> to indicate the graph should plot the min/max data (the graph will reduce data density and adapt to the display),
		/// or <see cref="NumberOfGraphPoints.Fixed" /> indicating the graph should not adapt to the display and plot the fixed number of data points.
		/// </returns>
		/// <seealso cref="AcquisitionCount"/>
		/// <seealso cref="NumberOfDataPointsCount" />
		public NumberOfGraphPoints NumberOfDataPoints
		{
			// NumberOfDataPointsCount only takes effect while this is Fixed.
			get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
			set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
		}

		/// <summary>Gets or sets the value indicating the number of data to use if fixed length data is used. Only active if <see cref="NumberOfDataPoints"/> is Fixed.</summary>
		/// <returns>The number of data points.</returns>
		/// <seealso cref="AcquisitionCount" />
		/// <seealso cref="NumberOfDataPoints" />
		public int NumberOfDataPointsCount
		{
			get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
			// The value is forwarded without a range check. The engine decides what counts are
			// accepted.
			set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
		}

		/// <summary>The number of input channels represented by a graph.</summary>
		public int ChannelCount { get { return ((IXYGraphSettings)Instance).ChannelCount; } }

		/// <summary>
		/// The input channel names represented by a graph.
		/// </summary>
		public string[] ChannelNames { get { return ((IXYGraphSettings)Instance).ChannelNames; } }

		/// <summary>Sets the x-axis and y-axis values to display the fit the limit data if available, the current data otherwise.</summary>
		public void FitDataToView()
		{
			((IXYGraphSettings)Instance).FitDataToView();
		}

		/// <summary>Gets the display styles for the channels based on the data.</summary>
		/// <returns>The styles of the data channels.</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// The style collection is wrapped fresh for each call, keyed by data type, data index
			// and axis.
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		/// <summary>Clears the data manually imported into this graph.</summary>
		/// <param name="index">The index of data to clear.</param>
		public void ClearData(int index)
		{
			((IXYGraphSettings)Instance).ClearData(index);
		}

		/// <summary>Clears the data manually imported into this graph.</summary>
		/// <param name="dataType">The type of data to clear.</param>
		/// <param name="index">The index of data to clear.</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		/// <summary>Gets the data type of the i-th data set in this graph.</summary>
		/// <param name="index">The index of data to test.</param>
		/// <returns>The data type of the i-th data set.</returns>
		public SourceDataType GetDataType(int index)
		{
			// Pair with GetDataIndex to identify a data set. For example, GeneratorData with index
			// 0 or 1 means output 1 or 2.
			return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
		}

		/// <summary>Gets the data index, in addition to the value of dataType obtained from getDataType](getDataType.html), for the data at the given index.</summary>
		/// <remarks>The purpose of this index depends on the DataType type. For example, DataType.GeneratorData can be 0 or 1, for output 1 or 2 respectively.</remarks>
		/// <param name="index">The index of data to test.</param>
		/// <returns>The index of the i-th data set.</returns>
		public int GetDataIndex(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}

		/// <summary>True if the graph is acquired and not overwritten by subsequent acquisitions, false if overwritten.</summary>
		public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }

		/// <summary>Gets the graph title object.</summary>
		/// <returns>The graph title object.</returns>
		public GraphTitle Title
		{
			// Graph-level members go through IGraph.
			get { return new GraphTitle(((IGraph)Instance).Title); }
		}

		/// <summary>Gets the result object for the graph.</summary>
		/// <returns>The result object.</returns>
		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph(((IGraph)Instance).Result); }
		}

		/// <summary>The analog input channel selection in the context of which this graph's result has been acquired.</summary>
		public TelviRixInputSelection Input { get { return (TelviRixInputSelection)((IGraph)Instance).Input; } }

		/// <summary>Gets an array of derived result types supported on this graph.</summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get 
			{
				// The engine's MeasurementResultType values are converted one by one into the
				// COM-facing enum, so clients never see the engine type.
				List<MeasurementResultTypeEnum> list = new List<MeasurementResultTypeEnum>();
				// Each call enumerates the engine's current list, so the result reflects the state
				// at the time of the read. An empty engine list gives an empty array.
				foreach (MeasurementResultType type in ((IGraph)Instance).DerivedResultTypes)
				{
					list.Add(type.ToEnum());
				}
				// A fresh array is returned each time, so a caller changing it does not affect the
				// graph.
				return list.ToArray();
			}
		}

		/// <summary>Gets an array of derived result type names supported on this graph.</summary>
		public string[] DerivedResultTypeNames
		{
			get { return ((IGraph)Instance).DerivedResultTypeNames; }
		}

		/// <summary>The time at which this graph was acquired.</summary>
		public DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }

		/// <summary>Gets the message indicating why this graph is not visible, which will be an empty string if it is visible.</summary>
		/// <returns>The message string.</returns>
		public string Message { get { return ((IGraph)Instance).Message; } }

		/// <summary>Causes the parent document view to activate and this graph to be selected.</summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}

		/// <summary>Exports the graph to the specified file using the specified image type.</summary>
		/// <param name="filename">The name and path of the file to create.</param>
		/// <param name="type">The type of image to export.</param>
		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		/// <summary>Saves an image of this graph associated as the indicated image type to the indicated file.</summary>
		/// <param name="filename">The name of the file to create, including path.</param>
		/// <param name="type">The type of image to export.</param>
		/// <param name="width">The desired width of the resulting image.</param>
		/// <param name="height">The desired height of the resulting image.</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		/// <summary>Saves the graph and its settings to a file.</summary>
		/// <param name="fileName">The name of the file, including path, to create.</param>
		/// <param name="format">The type of file, upon which this method determines how to save the file.</param>		
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		/// <summary>
		/// Saves a copy of the graph into the Windows clipboard as a bitmap.
		/// </summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		/// <summary>Adds a derived result to this result view.</summary>
		/// <remarks>See MeasurementResultType for a list of values and their associated graph and input combinations.</remarks>
		/// <param name="derivedResultType">The type of derived result.</param>
		/// <returns>Derived result view graph.</returns>
		/// <exception cref="TelviRixOperationException">If derivedResultType does not map to a valid derived result type.</exception>
		/// <seealso cref="DerivedResultTypes"/>
		/// <seealso cref="DerivedResultTypeNames"/>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The COM enum is converted to the engine type before the call. The new derived view
			// is returned wrapped as a general Graph, not as an EqXyResult.
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>Adds a derived result to this result view.</summary>
		/// <remarks>See MeasurementResultType for a list of values and their associated graph and input combinations.</remarks>
		/// <param name="derivedResultTypeName">The type of derived result.</param>
		/// <returns>Derived result view graph.</returns>
		/// <exception cref="TelviRixOperationException">If derivedResultType does not map to a valid derived result type.</exception>
		/// <seealso cref="DerivedResultTypes"/>
		/// <seealso cref="DerivedResultTypeNames"/>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			// The name form skips enum conversion. Unknown names are rejected by the engine.
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>Sets the x-axis and y-axis values to display the entire data ignoring the axis limit values.</summary>
		/// <seealso cref="FitDataToView"/>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		/// <summary>Reads and writes the name of the sequence result data block.</summary>
		/// <remarks>Although the names of block results and graphs are initialized to
		/// match their associated sequence, changing the Sequence block name will not
		/// change or affect the names of these results and graphs.  Conversely, changing
		/// the names of these results and graphs will not change or affect the name of
		/// the Sequence which generated them.</remarks>
		/// <returns>The name of this sequence result data block.</returns>
		public string Name
		{
			// Sequence-result members go through ISequenceResultGraph. Renaming here does not
			// rename the sequence, and renaming the sequence does not rename this result.
			get { return ((ISequenceResultGraph)Instance).Name; }
			set { ((ISequenceResultGraph)Instance).Name = value; }
		}

		/// <summary>True if these results are valid.</summary>
		/// <seealso cref="Checked"/>
		/// <seealso cref="Name"/>
		public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }

		/// <summary>The kind of result view this is.</summary>
		public MeasurementResultTypeEnum ViewType { get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); } }

		/// <summary>Reads and writes whether these results are produced when the sequence is executed.</summary>
		/// <returns>True if these results are produce when the sequence is executed, false otherwise.</returns>
		/// <seealso cref="IsValid"/>
		public bool Checked
		{
			// Clearing this stops these results being produced on the next sequence run.
			get { return ((ISequenceResultGraph)Instance).Checked; }
			set { ((ISequenceResultGraph)Instance).Checked = value; }
		}

		/// <summary>True for source result views (where derived results are based upon), false otherwise.</summary>
		public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }

		/// <summary>True for derived result views (based upon a source result view), false otherwise.</summary>
		public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }

		/// <summary>
		/// True if the View is docked, false if it is not docked to the application window.
		/// </summary>
		public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } } 

		/// <summary>
		/// Docks the View in the application window.
		/// </summary>
		public void Dock() { ((IDockableWindowBase)Instance).Dock(); }

		/// <summary>
		/// Undocks the View from the application window.
		/// </summary>
		public void Undock() { ((IDockableWindowBase)Instance).Undock(); }

		/// <summary>Gets a list of file names of the export templates that are supported by this graph.</summary>
		/// <returns>An array of XY graph export specification file paths that are compatible with this graph.</returns>
		public string[] ExportDataSpecifications
		{
			// Export members go through IXYGraphExport.
			get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
		}

		/// <summary>Gets or sets the path of an export template file for exporting data in XY resultsView, if necessary.</summary>
		/// <returns>The file path of the export template.</returns>
		public string ExportSpecification
		{
			get { return ((IXYGraphExport)Instance).ExportSpecification; }
			set { ((IXYGraphExport)Instance).ExportSpecification = value; }
		}

		/// <summary>Creates a new XY data export specification.</summary>
		/// <returns>An object representing an export specification.</returns>
		public XyDataExportSpecification CreateExportSpecification()
		{
			// The new specification is wrapped, not cached. Each call creates another one.
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}

		/// <summary>Exports data according to the export settings into a specified file name. 
		/// Specify to export the xUnit and yUnit.</summary>
		/// <param name="fileName">The file name and path into which to export XY graph data.</param>
		/// <param name="xUnit">The unit of the x-axis to use for the export..</param>
		/// <param name="yUnit">The unit of the y-axis to use for the export..</param>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}

		/// <summary>Exports data according to the export settings into a specified file name. 
		/// Specify to export the xUnit and yUnit.</summary>
		/// <param name="fileName">The file name and path into which to export XY graph data.</param>
		/// <param name="xUnit">The unit of the x-axis to use for the export..</param>
		/// <param name="yUnit">The unit of the y-axis to use for the export..</param>
		/// <param name="dataType">The type of data to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to DataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData can be 0 or 1 for output 1 or 2, respectively.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
		}

		/// <summary>Exports data according to the export settings into a specified file name. 
		/// Specify to export the xUnit and yUnit.</summary>
		/// <param name="fileName">The file name and path into which to export XY graph data.</param>
		/// <param name="xUnit">The unit of the x-axis to use for the export..</param>
		/// <param name="yUnit">The unit of the y-axis to use for the export..</param>
		/// <param name="dataType">The type of data to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to DataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData can be 0 or 1 for output 1 or 2, respectively.</param>
		/// <param name="axis">The vertical axis to export.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>Exports data according to the export settings into a specified file name. 
		/// Specify to export the xUnit and yUnit.</summary>
		/// <param name="fileName">The file name and path into which to export XY graph data.</param>
		/// <param name="xUnit">The unit of the x-axis to use for the export.</param>
		/// <param name="yUnit">The unit of the y-axis to use for the export.</param>
		/// <param name="dataType">The type of data to export.</param>
		/// <param name="dataIndex">Specifies an index in addition to DataType when there are multiple options available.
		/// The purpose depends on the type. For example, DataType type DataType.GeneratorData -> output 1 and 2.</param>
		/// <param name="axis">The vertical axis to export.</param>
		/// <param name="append">If true, the data is appended to the file.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
		}

		/// <summary>Creates a new XY graph export specification. If an export specification with the same name already exists and replaceIfExists is true,
		/// the existing export specification is replaced. If an export specification with the same name already exists and replaceIfExists is false,
		/// nothing is written to disk and instead an XyDataExportSpecification for the existing file is returned.</summary>
		/// <param name="fileName">The file name and path for the export specification.</param>
		/// <param name="replaceIfExists">True to replace the export specification if a file with the specified name exists; otherwise false.</param>
		/// <returns>An object representing an export specification.</returns>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			// With replaceIfExists false and the file already present, the existing specification
			// is returned and nothing is written.
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		/// <summary>Exports data according to the export settings into a specified file name.</summary>
		/// <param name="fileName">The file name and path into which to export XY graph data.</param>
		/// <param name="exportSpecification">Specification file for the export.</param>
		public void ExportData(string fileName, string exportSpecification)
		{
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		/// <summary>Creates a new XY graph import data object that should be populated with XY data and then imported onto this graph.
		/// The implementation class of the returned object is implementation specific and behavior of its set methods may be affected by this graph's state such as axis ranges.</summary>
		/// <param name="xUnit">The unit of the x-axis of the data.</param>
		/// <param name="yUnit">The unit of the y-axis of the data.</param>
		/// <returns>The new import data object.</returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			// Import members go through IXYGraphDataImport. The setters on the returned object may
			// depend on this graph's state, such as axis ranges.
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}

		/// <summary>Imports data onto the graph.</summary>
		/// <param name="importData">The data to be imported.</param>
		public void ImportData(XYImportData importData)
		{
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}

		/// <summary>Imports data onto the graph from a text data file.</summary>
		/// <param name="fileName">The name and path of the source data file. File format must conform to a supported spec.</param>
		/// <param name="axis">The vertical axis to export.</param>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// The source result graph for this derived result graph is an image of.
		/// </summary>
		public Graph Source { get { return new Graph(((IDerivedResult)Instance).Source); } }
	}
}
