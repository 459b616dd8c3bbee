namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>Limit</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphLimit
	{
		internal readonly IGraphLimit Instance;
		
		internal GraphLimit(IGraphLimit instance)
		{ Instance = instance; }
		
		
		/// <remarks>Returns a string array with the names of all "limit" type offset curves.</remarks>
		public string[] LimitOffsetCurves
		{ get { return Instance.LimitOffsetCurves; } }
		
		/// <remarks>Whether to use this limit on comparison.</remarks>
		public bool Enabled
		{ get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		
		/// <summary>
		/// Sets the limit values using arrays of doubles. Linear interpolation is used between
		/// points. Use this function for limits that are for all active input channels. Check
		/// Analyzer.InputConfiguration.ActiveChannels to determine which channels are using
		/// this limit.
		/// </summary>
		/// <param name="xValues">array of X values</param>
		/// <param name="yValues">array of Y values</param>
		public void SetValues(double[] xValues, double[] yValues)
		{ Instance.SetValues(xValues, yValues); }
		
		/// <summary>
		/// Sets the limit values using arrays of doubles. Linear interpolation is used between
		/// points. Use this function for limits that apply to a specific input channel.
		/// </summary>
		/// <param name="ch">the input channel index</param>
		/// <param name="xValues">array of X values</param>
		/// <param name="yValues">array of Y values</param>
		public void SetValues(InputChannelIndex ch, double[] xValues, double[] yValues)
		{ Instance.SetValues(ch, xValues, yValues); }
		
		/// <summary>
		/// Sets the limit values using arrays of doubles. Linear interpolation is used between
		/// points. Use this function for limits that apply to a specific input channel.
		/// </summary>
		/// <param name="ch">the input channel index</param>
		/// <param name="xValues">array of X values</param>
		/// <param name="yValues">array of Y values</param>
		public void SetValues(int ch, double[] xValues, double[] yValues)
		{ Instance.SetValues(ch, xValues, yValues); }
		
		/// <summary>
		/// Changes an individual X value. This makes the current data set the master data
		/// from which all other results are derived.
		/// </summary>
		/// <param name="channel">the index of the target channel</param>
		/// <param name="index">the index of the target X point</param>
		/// <param name="x">the new X value</param>
		public void SetX(InputChannelIndex channel, int index, double x)
		{ Instance.SetX(channel, index, x); }
		
		/// <summary>
		/// Changes an individual X value. This makes the current data set the master data
		/// from which all other results are derived.
		/// </summary>
		/// <param name="channel">the index of the target channel</param>
		/// <param name="index">the index of the target X point</param>
		/// <param name="x">the new X value</param>
		public void SetX(int channel, int index, double x)
		{ Instance.SetX(channel, index, x); }
		
		/// <summary>
		/// Changes an individual Y value. This makes the current data set the master data
		/// from which all other results are derived.
		/// </summary>
		/// <param name="channel">the index of the target channel</param>
		/// <param name="index">the index of the target X point</param>
		/// <param name="y">the new Y value</param>
		public void SetY(InputChannelIndex channel, int index, double y)
		{ Instance.SetY(channel, index, y); }
		
		/// <summary>
		/// Changes an individual Y value. This makes the current data set the master data
		/// from which all other results are derived.
		/// </summary>
		/// <param name="channel">the index of the target channel</param>
		/// <param name="index">the index of the target X point</param>
		/// <param name="y">the new Y value</param>
		public void SetY(int channel, int index, double y)
		{ Instance.SetY(channel, index, y); }
		
		/// <summary>
		/// Empty the limit data for all channels.
		/// </summary>
		public void Clear()
		{ Instance.Clear(); }
		
		/// <summary>
		/// Clears the data for a single input channel.
		/// </summary>
		public void RemoveChannel(InputChannelIndex channel)
		{ Instance.RemoveChannel(channel); }
		
		/// <summary>
		/// Clears the data for a single input channel.
		/// </summary>
		public void RemoveChannel(int channel)
		{ Instance.RemoveChannel(channel); }
		
		/// <remarks>Imports a limit file (limit curve .apm).
		/// Loads the data for all channels from the specified .apm file.
		/// All known channel groups will have the SAME limit
		/// applied to them. If a different set of curves is required,
		/// use the overload with named parameters, which also allows
		/// reversal of the curve and data.</remarks>
		/// <param name="fileName">.apm file</param>
		public void ImportData(string fileName)
		{ Instance.ImportData(fileName); }
		
		/// <summary>
		/// Loads the data for all channels from the specified .apm file.
		/// All known channel groups will have the SAME limit
		/// applied to them. Normally, you only need to specify <c>fileName</c>.
		/// Set <c>invertLimitCurve</c>/<c>invertLimitData</c> if the limit data
		/// and/or the curve need to be inverted (X and Y reversed, up &lt;--&gt; down).
		/// If the limitCurve is supplied, the file named by fileName will be used
		/// for the limit data, and the curve named by limitCurveName will be applied to all
		/// input channels. Note that the data will no longer be fully in sync and will
		/// need to be updated when either the data or curve is changed. Also, when set,
		/// the limits will continue to use the named curve until <c>RemoveChannel and</c> <c>SetData</c>
		/// are used to clear and set new limit data.
		/// Set invert flags to <c>false</c> when not used.
		/// </summary>
		/// <param name="fileName">.apm file</param>
		/// <param name="limitCurveName">When present, selects a specific curve rather than the one saved in the .apm file</param>
		/// <param name="invertLimitCurve">inverts the  curver</param>
		/// <param name="invertLimitData">inverts the  limit data d</param>
		public void ImportData(string fileName, string limitCurveName, bool invertLimitCurve, bool invertLimitData)
		{ Instance.ImportData(fileName, limitCurveName, invertLimitCurve, invertLimitData); }
		
		/// <summary>
		/// Creates a new limit curve offset type and populates it
		/// with the specified data.
		/// </summary>
		/// <param name="curveName">The name to give the new curve</param>
		/// <param name="xUnit">The X unit type of the data arrays.</param>
		/// <param name="xValues">The X data</param>
		/// <param name="yUnit">The Y unit type of the data arrays.</param>
		/// <param name="yValues">The Y data</param>
		/// <returns>Returns the name of the newly added curve as some characters may
		/// have been auto deleted if requested name was not valid</returns>
		public string CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists)
		{ return Instance.CreateLimitOffsetCurve(curveName, xUnit, xValues, yUnit, yValues, replaceIfExists); }
		
		/// <summary>
		/// Adds a new limit-type offset curve into the offset curve collection
		/// from the specified apl file.
		/// </summary>
		/// <param name="replaceIfExists">Indicates whether the curve should be replaced should the collection contain
		/// a curve of the same name.</param>
		public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists)
		{ Instance.LoadLimitOffsetCurve(fileName, replaceIfExists); }
		
		/// <summary>
		/// Copies the internal data to the specified arrays. Used to avoid multiple dll calls.
		/// </summary>
		/// <param name="dataPoints">The array to receive the graph data</param>
		/// <param name="pointcount">The size of the target array</param>
		public void CopyFromGraphData(NumberOfGraphPoints dataPoints, int pointcount)
		{ Instance.CopyFromGraphData(dataPoints, pointcount); }
		
		/// <summary>
		/// Copies the internal data to the specified arrays. Used to avoid multiple dll calls.
		/// </summary>
		/// <param name="dataPoints">The array to receive the graph data</param>
		/// <param name="pointcount">The size of the target array</param>
		public void CopyFromGraphData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointcount)
		{ Instance.CopyFromGraphData(dataType, dataIndex, dataPoints, pointcount); }
		
		/// <summary>
		/// Changes all of the internal values by the specified amount.
		/// If the Limit offset curve object has more points than the number
		/// of data points passed in, only the points in the arrays will
		/// be updated.
		/// </summary>
		/// <param name="adjustment">Offset amount for all internal values.</param>
		public void OffsetValues(double adjustment)
		{ Instance.OffsetValues(adjustment); }
		
		/// <summary>
		/// Changes the internal values based on the adjustment arrays.
		/// If the Limit offset curve object has more points than the number
		/// of elements in either of the two passed in arrays, only the
		/// points in the arrays will
		/// be updated. Though the method allows the 2 X and Y offset arrays
		/// to be different sizes it is strongly recommended that the sizes
		/// of both arrays be identical and match the size of the Limit's
		/// number of points.
		/// </summary>
		/// <param name="adjustment">Offset amount for all internal Y values.</param>
		public void OffsetValues(double[] adjustment)
		{ Instance.OffsetValues(adjustment); }
		
		/// <summary>
		/// Copies the data from the current Limit and uses that to offset
		/// the curve specified by the parameter <paramref name="limitCurveName"/>
		/// according to the Curve's Offset rules.
		/// </summary>
		/// <param name="limitCurveName">The name of the limit offset curve to offset</param>
		/// <param name="invertData">Indicates whether the inverse of the Curve's Offset rules
		/// should apply.</param>
		public void OffsetValues(string limitCurveName, bool invertData)
		{ Instance.OffsetValues(limitCurveName, invertData); }
		
		/// <summary>
		/// Copies the data from the current Limit and uses that to offset
		/// the curve specified by the parameter <paramref name="limitCurveName"/>
		/// according to the Curve's Offset rules.
		/// </summary>
		/// <param name="limitCurveName">The name of the limit offset curve to offset</param>
		/// <param name="invertData">Indicates whether the inverse of the Curve's Offset
		/// rules should apply. If the parameter invertData is set, plus/minus is reversed</param>
		/// <param name="selectedChannels">Channel array for offsetting channel specific curves</param>
		public void OffsetValues(string limitCurveName, bool invertData, bool[] selectedChannels)
		{ Instance.OffsetValues(limitCurveName, invertData, selectedChannels); }
		
		/// <remarks>Returns true if no points went past the limit.</remarks>
		public bool PassedLimitCheck
		{ get { return ((IGraphLimitData)Instance).PassedLimitCheck; } }
		
		/// <summary>
		/// Get the count of channels that have actual data.
		/// </summary>
		public int ChannelCount
		{ get { return ((IGraphLimitData)Instance).ChannelCount; } }
		
		/// <summary>
		/// Get the X and Y values of the data set. X and Y units for -dBr results are returned in %Ref and dBr.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit)
		{ return ((IGraphLimitData)Instance).GetValues(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y values of the data set. Units are dependent on the measurement type.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).GetValues(ch); }
		
		/// <summary>
		/// Get the X and Y values of the data set. X and Y units for -dBr results are returned in %Ref and dBr.
		/// </summary>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit)
		{ return ((IGraphLimitData)Instance).GetValues(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y values of the data set. Units are dependent on the measurement type.
		/// </summary>
		public GraphPoint[] GetValues(int ch)
		{ return ((IGraphLimitData)Instance).GetValues(ch); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit)
		{ return ((IGraphLimitData)Instance).GetText(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).GetText(ch); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit)
		{ return ((IGraphLimitData)Instance).GetText(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(int ch)
		{ return ((IGraphLimitData)Instance).GetText(ch); }
		
		/// <summary>
		/// Get the X values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>X values</returns>
		public double[] GetXValues(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).GetXValues(ch); }
		
		/// <summary>
		/// Get the Y values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>Y values</returns>
		public double[] GetYValues(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).GetYValues(ch); }
		
		/// <summary>
		/// Get the X values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>X values</returns>
		public double[] GetXValues(int ch)
		{ return ((IGraphLimitData)Instance).GetXValues(ch); }
		
		/// <summary>
		/// Get the Y values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>Y values</returns>
		public double[] GetYValues(int ch)
		{ return ((IGraphLimitData)Instance).GetYValues(ch); }
		
		/// <remarks>Saves actual data that has been compared with limits. You can have up to
		/// 64 curves in an APW file. This is used with "filled" test mode
		/// to store the test results in the test file.</remarks>
		public void ExportData(string fileName)
		{ ((IGraphLimitData)Instance).ExportData(fileName); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(int ch)
		{ return ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex)
		{ return ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch, dataType, dataIndex); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
		{ return ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch, dataType, dataIndex); }
		
		/// <summary>
		/// Indicate whether the given channel, or channel group has a valid limit array (used for validation of <c>PassedLimitCheckOnChannel</c>).
		/// </summary>
		/// <returns>True if a limit applies and is valid to given channel</returns>
		public bool HasLimitOnChannel(InputChannelIndex ch)
		{ return ((IGraphLimitData)Instance).HasLimitOnChannel(ch); }
		
		/// <summary>
		/// Indicate whether the given channel, or channel group has a valid limit array (used for validation of <c>PassedLimitCheckOnChannel</c>).
		/// </summary>
		/// <returns>True if a limit applies and is valid to given channel</returns>
		public bool HasLimitOnChannel(int ch)
		{ return ((IGraphLimitData)Instance).HasLimitOnChannel(ch); }
	}
}
