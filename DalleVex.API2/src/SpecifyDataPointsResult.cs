namespace DalleVex.API
{
using System;
using System.Drawing;

/// <summary>
/// Provides access to the Specify Data Points tool that is used in the 
/// Swept THD sequences.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
public sealed class SpecifyDataPointsResult
{
	internal readonly ISpecifyDataPointsResult Instance;

	internal SpecifyDataPointsResult(ISpecifyDataPointsResult instance)
	{
		this.Instance = instance;
	}

	/// <summary>
	/// Designates the number of data points to include in the sweep. The provides
	/// similar functionality to the Number of Points text box control provided in
	/// the Specify Data Points control panel of the sequence.
	/// </summary>
	public int NumberOfPoints
	{
		get
		{
			return Instance.NumberOfPoints;
		}

		set
		{
			Instance.NumberOfPoints = value;
		}
	}

	/// <summary>
	/// Designates the spacing style to use when defining data points for the sweep.
	/// </summary>
	public SweepStepType StepType
	{
		get
		{
			return Instance.StepType;
		}

		set
		{
			Instance.StepType = value;
		}
	}

	/// <summary>
	/// Define what type of IsoRS spacing should be used when selected AddType lisence.
	/// </summary>
	public IsoRSpacingType IsoSpacing
	{
		get
		{
			return Instance.IsoSpacing;
		}

		set
		{
			Instance.IsoSpacing = value;
		}
	}

	/// <summary>
	/// Gets or Sets the Step Size of the generated data points. The value is only used if the
	/// step type is set to SweepStepType.StepSize.
	/// 
	/// If the value is between 0.1 and 100 then it is a ratio
	/// Any other Value in the allowable spectrum is treated as an absolute
	/// 
	/// The setting is bound by the properties that return true from CanModify and CanAutoRange
	/// </summary>
	public DoubleSetting StepSize
	{
		get
		{
			return new DoubleSetting(Instance.StepSize);
		}
	}

	/// <summary>
	/// Accesses the list of data points that will perform the sweep. Can be designated
	/// directly, or by using the ConfigureDataPoints() method.
	/// </summary>
	public double[] DataPoints
	{
		get
		{
			return Instance.DataPoints;
		}

		set
		{
			Instance.DataPoints = value;
		}
	}

	/// <summary>
	/// Exports a comma-separated text file containing the data points.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	public void Export(string fileName)
	{
		Instance.Export(fileName);
	}

	/// <summary>
	/// Imports a comma-separated text file containing the data points.
	/// </summary>
	/// <param name="fileName">The path and name of the file to import from.</param>
	public void Import(string fileName)
	{
		Instance.Import(fileName);
	}

	/// <summary>
	/// Configures the sweep points for a sweep using a minimum value, a maximum
	/// value, and a number of sweep points.
	/// </summary>
	/// <param name="min">The minimum level for the Swept Thd sequence.</param>
	/// <param name="max">The maximum level for the Swept Thd sequence.</param>
	/// <param name="numPoints">The number of points for the Swept Thd sequence.</param>
	/// <param name="isLog">Specify whether the sweep is Logarithmic or Linear.</param>
	public void ConfigureDataPoints(double min, double max, int numPoints, bool isLog)
	{
		Instance.ConfigureDataPoints(min, max, numPoints, isLog);
	}

	/// <summary>
	/// Configures the sweep points for a sweep using a minimum value, a maximum
	/// value, and a ISO standard that indicates the point's spacing.
	/// </summary>
	/// <param name="min">The minimum level for the sweep.</param>
	/// <param name="max">The maximum level for the sweep.</param>
	/// <param name="isoSpacing">The standard used to determine the spacing of datapoints
	/// needed for this sweep.</param>
	public void ConfigureIsoDataPoints(double min, double max, IsoRSpacingType isoSpacing)
	{
		Instance.ConfigureIsoDataPoints(min, max, isoSpacing);
	}

	/// <summary>
	/// Gets the X and Y values by accessing first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to return values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to return values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="xUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="yUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="yUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="yUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="acquisitionNumber">The acquisition number to get the data from.</param>
	/// <param name="yUnit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
	}

	/// <summary>
	/// Returns an XYValues object which contains the X and Y data of the specified data type and index.
	/// </summary>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	public XYValues GetData(SourceDataType dataType, int dataIndex)
	{
		return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
	}

	/// <summary>
	/// Returns an XYValues object which contains the X and Y data of the specified data type and index.
	/// </summary>
	/// <param name="dataType">The source data type.</param>
	/// <param name="dataIndex">The source data index.</param>
	/// <param name="numberOfGraphPoints">Points to include: All or Specific number of graph points.</param>
	/// <param name="pointCount">The number of graph points, if numberOfGraphPoints = Specific (Minimum = 3, Maximum = 65536, Default = 512 points).</param>
	public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
	{
		return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
	}

	/// <summary>
	/// Returns a boolean indicating if source data is defined on a vertical axis.
	/// </summary>
	/// <param name="dataType">The source data type.</param>
	/// <param name="dataIndex">The source data index.</param>
	/// <param name="axis">The vertical axis.</param>
	public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
	}

	public bool TrackFirstLimitChannel
	{
		get
		{
			return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
		}

		set
		{
			((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
		}
	}

	/// <summary>
	/// Returns the left axis lower limit on the associated Xy Graph.
	/// Refereces to the LowerLimit in the LeftAxis, and is provided for backwards
	/// compatibility.
	/// </summary>
	public GraphLimit LowerLimit
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
		}
	}

	/// <summary>
	/// Returns the left axis upper limit on the associated Xy Graph.
	/// Refereces to the UpperLimit in the LeftAxis, and is provided for backwards
	/// compatibility.
	/// </summary>
	public GraphLimit UpperLimit
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
		}
	}

	/// <summary>
	/// Returns the right axis lower limit on the associated Xy Graph.
	/// Refereces to the LowerLimit in the RightAxis, and is provided for backwards
	/// compatibility.
	/// </summary>
	public GraphLimit LowerLimitRight
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
		}
	}

	/// <summary>
	/// Returns the right axis upper limit on the associated Xy Graph.
	/// Refereces to the UpperLimit in the RightAxis, and is provided for backwards
	/// compatibility.
	/// </summary>
	public GraphLimit UpperLimitRight
	{
		get
		{
			return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
		}
	}

	/// <summary>
	/// Gets or sets how Fail conditions are determined. When set to
	/// FailureConditionType.AnyPoint, the limit is treated as a mask,
	/// and if any point violates it, the sequence will report a failed
	/// result. When set to FailureCondition.Average, the limit is
	/// aggregated into a single value comparison, and if that average
	/// value violates theis limit, the sequence will report a failed
	/// result.
	/// 
	/// The default value for this setting is FailureCondition.AnyPoint
	/// </summary>
	public FailureConditionType FailureCondition
	{
		get
		{
			return ((IXYGraphWithLimits)Instance).FailureCondition;
		}

		set
		{
			((IXYGraphWithLimits)Instance).FailureCondition = value;
		}
	}

	/// <summary>
	/// Clears all the limits for this XY Graph.
	/// </summary>
	public void ClearLimits()
	{
		((IXYGraphWithLimits)Instance).ClearLimits();
	}

	/// <summary>
	/// Returns or set whether cursors are shown or not.
	/// </summary>
	public bool ShowCursors
	{
		get
		{
			return ((IBaseXYGraph)Instance).ShowCursors;
		}

		set
		{
			((IBaseXYGraph)Instance).ShowCursors = value;
		}
	}

	/// <summary>
	/// Accesses the Delta cursor object associated with this Xy Graph.
	/// </summary>
	public DeltaCursor DeltaCursor
	{
		get
		{
			return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
		}
	}

	/// <summary>
	/// Accesses the primary cursor object associated with this Xy Graph.
	/// </summary>
	public XYCursor PrimaryCursor
	{
		get
		{
			return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
		}
	}

	/// <summary>
	/// Accesses the secondary cursor object associated with this Xy Graph.
	/// </summary>
	public XYCursor SecondaryCursor
	{
		get
		{
			return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
		}
	}

	public GraphAxis LeftAxis
	{
		get
		{
			return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
		}
	}

	public GraphAxis RightAxis
	{
		get
		{
			return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
		}
	}

	/// <summary>
	/// Returns whether or not the drill to results feature is defined.
	/// </summary>
	public bool IsRightAxisResultDefined
	{
		get
		{
			return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
		}
	}

	/// <summary>
	/// Gets the object associated with the drill-in to results feature of the
	/// Xy Graph.
	/// </summary>
	public DynamicResultGraph RightAxisResult
	{
		get
		{
			return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
		}
	}

	/// <summary>
	/// Returns true if the currently displayed trace is the right axis result.
	/// </summary>
	public bool IsRightAxisResult
	{
		get
		{
			return ((IBaseXYGraph)Instance).IsRightAxisResult;
		}
	}

	public VerticalAxis VerticalAxisType
	{
		get
		{
			return ((IBaseXYGraph)Instance).VerticalAxisType;
		}
	}

	/// <summary>
	/// Gets the X and Y values by accessing first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to return values from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to return values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, axis);
	}

	/// <summary>
	/// Gets the X and Y values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphPoint[] GetValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetValues(ch, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis and units.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="xUnit">The unit of the X data returned.</param>
	/// <param name="yUnit">The unit of the Y data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, axis);
	}

	/// <summary>
	/// Gets the X and Y text strings by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetText(ch, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, axis);
	}

	/// <summary>
	/// Gets the X values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, axis);
	}

	/// <summary>
	/// Gets the Y values by accessing the first acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
	}

	/// <summary>
	/// Gets all the X values by accessing all acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllXValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
	}

	/// <summary>
	/// Gets all the X values by accessing all acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets all the X values by accessing all acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
	}

	/// <summary>
	/// Gets all the X values by accessing all acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets all the Y values by accessing all acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllYValues(int ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
	}

	/// <summary>
	/// Gets all the Y values by accessing all acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
	}

	/// <summary>
	/// Gets all the Y values by accessing all acquisition data arrays and translating the data to the provided axis in their original unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
	}

	/// <summary>
	/// Gets all the Y values from all acquisition data arrays and translating the data to the provided axis and unit.
	/// </summary>
	/// <param name="ch">The channel to get values from.</param>
	/// <param name="unit">The unit of the data returned.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
	{
		return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
	}

	/// <summary>
	/// Exports the specified source data binary file into an ASCII text file.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="exportSpecification">The path and name of the analyzer data export specification file (.axs).</param>
	/// <param name="selectedChannels">Array of booleans specifying the channels to export data for.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
	}

	/// <summary>
	/// Exports the specified source data binary file into an ASCII text file.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="exportSpecification">The path and name of the analyzer data export specification file (.axs).</param>
	/// <param name="selectedChannels">Array of booleans specifying the channels to export data for.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
	}

	/// <summary>
	/// Exports the specified source data binary file into an ASCII text file.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="exportSpecification">The path and name of the analyzer data export specification file (.axs).</param>
	/// <param name="selectedChannels">Array of booleans specifying the channels to export data for.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	/// <param name="append">If the output file already exist, append to existing file.</param>
	public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
	{
		((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
	}

	/// <summary>
	/// Sets whether or not a channel trace is visible.
	/// </summary>
	public void SetChannelVisible(InputChannelIndex ch, bool visible)
	{
		((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
	}

	/// <summary>
	/// Sets whether or not a channel trace is visible.
	/// </summary>
	public void SetChannelVisible(int ch, bool visible)
	{
		((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
	}

	/// <summary>
	/// Gets whether or not a channel trace is visible.
	/// </summary>
	public bool GetChannelVisible(InputChannelIndex ch)
	{
		return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
	}

	/// <summary>
	/// Gets whether or not a channel trace is visible.
	/// </summary>
	public bool GetChannelVisible(int ch)
	{
		return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
	}

	/// <summary>
	/// Defines the drill-in to results feature of this XY Graph allowing the user to
	/// drill into a result from this sequence.
	/// </summary>
	/// <param name="resultType">Results to drill into.</param>
	public void DefineRightAxisResult(MeasurementResultType resultType)
	{
		((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
	}

	/// <summary>
	/// Defines the drill-in to results feature of this XY Graph allowing the user to
	/// drill into a result from this sequence.
	/// </summary>
	/// <param name="resultType">Results to drill into.</param>
	/// <param name="input">The measurement channel for the chosen measurement.</param>
	public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
	{
		((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
	}

	/// <summary>
	/// Clears the drill-in to results feature of this XY Graph by
	/// resetting the Right Vertical Axis selection in the tool bar to the original setting.
	/// </summary>
	public void ClearRightAxisResult()
	{
		((IBaseXYGraph)Instance).ClearRightAxisResult();
	}

	/// <summary>
	/// Defines the drill-in to results feature of this XY Graph allowing the user to
	/// drill into the Derived result of the result from this sequence.
	/// </summary>
	/// <param name="sourceResultType">Source measurement of the drilled-in curve.</param>
	/// <param name="derivedResultType">Derived measurement of the drilled-in curve.</param>
	public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
	{
		((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
	}

	/// <summary>
	/// Defines the drill-in to results feature of this XY Graph allowing to drill
	/// into the Derived result of the result from this sequence.
	/// </summary>
	/// <param name="sourceResultType">Source measurement of the drilled-in curve.</param>
	/// <param name="sourceResultInput">Channel of the source measurement of the drilled-in curve.</param>
	/// <param name="derivedResultType">Derived measurement of the drilled-in curve.</param>
	public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
	{
		((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
	}

	/// <summary>
	/// Gets a configuration structure for the X axis.
	/// </summary>
	public GraphAxis XAxis
	{
		get
		{
			return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
		}
	}

	/// <summary>
	/// Gets a configuration structure for the Y axis.
	/// </summary>
	public GraphAxis YAxis
	{
		get
		{
			return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
		}
	}

	/// <summary>
	/// Controls the visibility of the legend.
	/// </summary>
	public bool LegendVisible
	{
		get
		{
			return ((IXYGraphSettings)Instance).LegendVisible;
		}

		set
		{
			((IXYGraphSettings)Instance).LegendVisible = value;
		}
	}

	/// <summary>
	/// Shows or hides the markers along the line plot. If Show Markers is set to False,
	/// only the line plot will display. Default value is true.
	/// </summary>
	public bool ShowMarkers
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowMarkers;
		}

		set
		{
			((IXYGraphSettings)Instance).ShowMarkers = value;
		}
	}

	/// <summary>
	/// Shows or hides the labels along the x axis.
	/// </summary>
	public bool ShowXLabels
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowXLabels;
		}

		set
		{
			((IXYGraphSettings)Instance).ShowXLabels = value;
		}
	}

	/// <summary>
	/// Shows or hides the labels along the y axis.
	/// </summary>
	public bool ShowYLabels
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowYLabels;
		}

		set
		{
			((IXYGraphSettings)Instance).ShowYLabels = value;
		}
	}

	public ShowIndicatorsType ShowIndicators
	{
		get
		{
			return ((IXYGraphSettings)Instance).ShowIndicators;
		}

		set
		{
			((IXYGraphSettings)Instance).ShowIndicators = value;
		}
	}

	/// <summary>
	/// Gets the current number of sweeps in the waveform graph.
	/// </summary>
	public int AcquisitionCount
	{
		get
		{
			return ((IXYGraphSettings)Instance).AcquisitionCount;
		}
	}

	/// <summary>
	/// Gets or sets an enumerated type that selects between use of All graph points or a Specific Number of graph points.
	/// </summary>
	public NumberOfGraphPoints NumberOfDataPoints
	{
		get
		{
			return ((IXYGraphSettings)Instance).NumberOfDataPoints;
		}

		set
		{
			((IXYGraphSettings)Instance).NumberOfDataPoints = value;
		}
	}

	/// <summary>
	/// Gets or sets the number of graph points, if NumberOfDataPoints = Specific (minimum 3, maximum 65535, default 512 points).
	/// </summary>
	public int NumberOfDataPointsCount
	{
		get
		{
			return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
		}

		set
		{
			((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
		}
	}

	/// <summary>
	/// The number of channels for which this XY Graph is configured to plot data.
	/// </summary>
	public int ChannelCount
	{
		get
		{
			return ((IXYGraphSettings)Instance).ChannelCount;
		}
	}

	/// <summary>
	/// The channel names for which this XY Graph is configured to plot data.
	/// </summary>
	public string[] ChannelNames
	{
		get
		{
			return ((IXYGraphSettings)Instance).ChannelNames;
		}
	}

	/// <summary>
	/// Sets the x/y axes to encompass all of the data.
	/// </summary>
	public void FitDataToView()
	{
		((IXYGraphSettings)Instance).FitDataToView();
	}

	/// <summary>
	/// Returns the chart view traces associated with the specified source data type and data index.
	/// </summary>
	/// <param name="dataType">The source data type.</param>
	/// <param name="dataIndex">The source data index.</param>
	/// <param name="axis">The vertical axis.</param>
	public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
	}

	/// <summary>
	/// Removes the data at the specified data index and all similiar data on the other axis.
	/// </summary>
	/// <param name="index">The index of the source data type to be cleared.</param>
	public void ClearData(int index)
	{
		((IXYGraphSettings)Instance).ClearData(index);
	}

	/// <summary>
	/// Removes the data with the specified source data type and data index and all similiar data on the other axis.
	/// </summary>
	/// <param name="dataType">The source data type to be cleared.</param>
	/// <param name="index">The index of the source data type to be cleared.</param>
	public void ClearData(SourceDataType dataType, int index)
	{
		((IXYGraphSettings)Instance).ClearData(dataType, index);
	}

	/// <summary>
	/// Gets the source data type of data displayed on the specified left-to-right index.
	/// </summary>
	/// <param name="index">The data display index.</param>
	public SourceDataType GetDataType(int index)
	{
		return ((IXYGraphSettings)Instance).GetDataType(index);
	}

	/// <summary>
	/// Gets the source data index of data displayed on the specified left-to-right index.
	/// </summary>
	/// <param name="index">The data display index.</param>
	public int GetDataIndex(int index)
	{
		return ((IXYGraphSettings)Instance).GetDataIndex(index);
	}

	/// <summary>
	/// Displays a boolean value indicating whether or not the graph is visible.
	/// </summary>
	public bool IsVisible
	{
		get
		{
			return ((IGraph)Instance).IsVisible;
		}
	}

	/// <summary>
	/// Access to the Graph Title.
	/// </summary>
	public GraphTitle Title
	{
		get
		{
			return new GraphTitle(((IGraph)Instance).Title);
		}
	}

	public DynamicResultGraph Result
	{
		get
		{
			return new DynamicResultGraph(((IGraph)Instance).Result);
		}
	}

	public TelviRixInputSelection Input
	{
		get
		{
			return ((IGraph)Instance).Input;
		}
	}

	/// <summary>
	/// Gets an array of all the possible measurements that describe this graph.
	/// </summary>
	public MeasurementResultType[] DerivedResultTypes
	{
		get
		{
			return ((IGraph)Instance).DerivedResultTypes;
		}
	}

	/// <summary>
	/// Gets the names of the derived results that a Graph object supports.
	/// </summary>
	public string[] DerivedResultTypeNames
	{
		get
		{
			return ((IGraph)Instance).DerivedResultTypeNames;
		}
	}

	public DateTime TimeStamp
	{
		get
		{
			return ((IGraph)Instance).TimeStamp;
		}
	}

	/// <summary>
	/// Any error messages associated with this Graph, or an empty string
	/// if none.
	/// </summary>
	public string Message
	{
		get
		{
			return ((IGraph)Instance).Message;
		}
	}

	/// <summary>
	/// Presents the window for this object. Provided for Graph objects
	/// that are not already visible in the user interface, e.g. a
	/// derived graph.
	/// </summary>
	public void Show()
	{
		((IGraph)Instance).Show();
	}

	/// <summary>
	/// Saves the entire content of the associated window to an image file.
	/// </summary>
	/// <param name="filename">Full path of the file.</param>
	/// <param name="type">The desired image type of the file.</param>
	public void Save(string filename, GraphImageType type)
	{
		((IGraph)Instance).Save(filename, type);
	}

	/// <summary>
	/// Saves an image of the generated graph to the specified location, and with
	/// the specified image dimensions.
	/// </summary>
	/// <param name="filename">Full path of the file.</param>
	/// <param name="type">The desired image type of the file.</param>
	/// <param name="width">The pixel width of the image.</param>
	/// <param name="height">The pixel height of the image.</param>
	public void Save(string filename, GraphImageType type, int width, int height)
	{
		((IGraph)Instance).Save(filename, type, width, height);
	}

	/// <summary>
	/// Save a report file with the graph image and limit test results of the graph.
	/// </summary>
	/// <param name="fileName">The name and path of the report file to save.</param>
	/// <param name="format">The format of the report file.</param>
	public void SaveReport(string fileName, ReportExportFormat format)
	{
		((IGraph)Instance).SaveReport(fileName, format);
	}

	/// <summary>
	/// Copies the full graph image to the clipboard.
	/// </summary>
	public void CopyToClipboard()
	{
		((IGraph)Instance).CopyToClipboard();
	}

	/// <summary>
	/// Adds a Derived Result to this Graph.
	/// </summary>
	/// <param name="derivedResultType">MeasurementResultType of the Derived Result to add to this Graph.</param>
	public Graph AddDerivedResult(MeasurementResultType derivedResultType)
	{
		return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
	}

	/// <summary>
	/// Adds a Derived Result to this Graph.
	/// </summary>
	/// <param name="derivedResultTypeName">The name of the Derived Result type to add to this Graph.</param>
	public Graph AddDerivedResult(string derivedResultTypeName)
	{
		return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
	}

	/// <summary>
	/// Resets the zoom of the Graph to it's default setting and removes any pan that may have been applied.
	/// </summary>
	public void SetZoomPanToOriginal()
	{
		((IGraph)Instance).SetZoomPanToOriginal();
	}

	/// <summary>
	/// The Name of an SequenceResultGraph object. This property is only
	/// available for the actual source SequenceResultGraph object, not
	/// Derived Results.
	/// </summary>
	public string Name
	{
		get
		{
			return ((ISequenceResultGraph)Instance).Name;
		}

		set
		{
			((ISequenceResultGraph)Instance).Name = value;
		}
	}

	/// <summary>
	/// Whether or not a SequenceResultGraph object is valid.
	/// </summary>
	public bool IsValid
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsValid;
		}
	}

	/// <summary>
	/// The 1-dimensional view type for a SequenceResultGraph object.
	/// </summary>
	public MeasurementResultType ViewType
	{
		get
		{
			return ((ISequenceResultGraph)Instance).ViewType;
		}
	}

	/// <summary>
	/// Supports checking and unchecking result graphs. Acts just like
	/// a normal user check/uncheck.
	/// </summary>
	public bool Checked
	{
		get
		{
			return ((ISequenceResultGraph)Instance).Checked;
		}

		set
		{
			((ISequenceResultGraph)Instance).Checked = value;
		}
	}

	/// <summary>
	/// Supports identification of SequenceResultGraph as either source or
	/// derived result graph types.
	/// </summary>
	public bool IsSource
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsSource;
		}
	}

	/// <summary>
	/// Supports identification of SequenceResultGraph as either source or
	/// derived result graph types
	/// </summary>
	public bool IsDerived
	{
		get
		{
			return ((ISequenceResultGraph)Instance).IsDerived;
		}
	}

	/// <summary>
	/// Displays a boolean value indicating whether or not the graph is docked.
	/// </summary>
	public bool IsDocked
	{
		get
		{
			return ((IDockableWindowBase)Instance).IsDocked;
		}
	}

	public void Dock()
	{
		((IDockableWindowBase)Instance).Dock();
	}

	public void Undock()
	{
		((IDockableWindowBase)Instance).Undock();
	}

	/// <summary>
	/// List of the export specification filenames (ASCII specification files) available for this XY Graph using
	/// in the User space.
	/// </summary>
	public string[] ExportDataSpecifications
	{
		get
		{
			return ((IXYGraphExport)Instance).ExportDataSpecifications;
		}
	}

	/// <summary>
	/// Path of the export specification file (ASCII specification file) to use when exporting data values
	/// from this XY Graph. Default is [Default USR].xfe file.
	/// 
	/// When attempting to set this item with a value other than {Default}, the setting will be only for this
	/// instance of the graph unless/until the property value is returned to {Default].
	/// 
	/// When attempting to retreive this item, if it was never set it will return the [Default] value.
	/// </summary>
	public string ExportSpecification
	{
		get
		{
			return ((IXYGraphExport)Instance).ExportSpecification;
		}

		set
		{
			((IXYGraphExport)Instance).ExportSpecification = value;
		}
	}

	/// <summary>
	/// Returns an in memory specification object that will be used to export data from this object,
	/// allowing modification of data export values before it is used by the app.
	/// 
	/// Setting export values on the XyDataExportSpecification do not effect the output of any
	/// saved specification files on disk.
	/// </summary>
	public XyDataExportSpecification CreateExportSpecification()
	{
		return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
	}

	/// <summary>
	/// Exports the measurement result data from this XY Graph into an ASCII text file, using the Export Source
	/// Data option on the XY Graph.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="xUnit">The unit of the X data exported.</param>
	/// <param name="yUnit">The unit of the Y data exported.</param>
	public void ExportData(string fileName, string xUnit, string yUnit)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
	}

	/// <summary>
	/// Exports selected data from this XY Graph into an ASCII text file using highlighted source data in the
	/// xy graph table.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="xUnit">The unit of the X data exported.</param>
	/// <param name="yUnit">The unit of the Y data exported.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
	}

	/// <summary>
	/// Similar to the other ExportData overload except that this one uses the vertical axis specification to
	/// export data using the default export specification file (Default USR) an application setting.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="xUnit">The unit of the X data exported.</param>
	/// <param name="yUnit">The unit of the Y data exported.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
	}

	/// <summary>
	/// Similar to the other ExportData overload except that this one uses the vertical axis specification to
	/// export data using the default export specification file (Default USR) an application setting.
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="xUnit">The unit of the X data exported.</param>
	/// <param name="yUnit">The unit of the Y data exported.</param>
	/// <param name="dataType">The source data data type.</param>
	/// <param name="dataIndex">The source data data index.</param>
	/// <param name="axis">Specifies the vertical axis used for the data values.</param>
	/// <param name="append">If the output file already exist, append to existing file.</param>
	public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
	{
		((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
	}

	/// <summary>
	/// Loads the export specification object from the given path to be used in additional data export.
	/// </summary>
	/// <param name="fileName">The exact path of the specification file being loaded.</param>
	/// <param name="replaceIfExists">
	/// If the same file has been previously loaded and set to specification, determines if it 
	/// reloads the file. True reloads the file, false just returns the current copy and its
	/// changes from disk.
	/// </param>
	public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
	{
		return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
	}

	/// <summary>
	/// Exports the measurement result data from this XY Graph into an ASCII text file. This differs from
	/// ExportData(string fileName, string xUnit, string yUnit) in that this method instead uses the currently
	/// provided specification to determine the data format and parameters when exporting. 
	/// </summary>
	/// <param name="fileName">The path and name of the file to export to.</param>
	/// <param name="exportSpecification">The path and name of the data export specification file (.axs).</param>
	public void ExportData(string fileName, string exportSpecification)
	{
		((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
	}

	/// <summary>
	/// Creates an XYImportData object to be populated and implemented by this singular instance of the XY Graph.
	/// </summary>
	/// <param name="xUnit">The unit of the X data to be imported.</param>
	/// <param name="yUnit">The unit of the Y data to be imported.</param>
	public XYImportData CreateImportDataObject(string xUnit, string yUnit)
	{
		return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
	}

	/// <summary>
	/// Imports the measurement data into the existing measurement.
	/// </summary>
	/// <param name="importData">The presetup XY Graph Import data instance to use in the import process.</param>
	public void ImportData(XYImportData importData)
	{
		((IXYGraphDataImport)Instance).ImportData(importData.Instance);
	}

	/// <summary>
	/// Imports the data from a files into the measurement on the specified axis.
	/// </summary>
	/// <param name="fileName">The exported data file to be imported in the measurement result.</param>
	/// <param name="axis">Specifies the vertical axis the imported data is intended for.</param>
	public void ImportData(string fileName, VerticalAxis axis)
	{
		((IXYGraphDataImport)Instance).ImportData(fileName, axis);
	}

	/// <summary>
	/// Gets a reference to the source result for a derived result.
	/// </summary>
	public Graph Source
	{
		get
		{
			return new Graph(((IDerivedResult)Instance).Source);
		}
	}
}
}
