namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>LimitData</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphLimitData
	{
		internal readonly IGraphLimitData Instance;
		
		internal GraphLimitData(IGraphLimitData instance)
		{ Instance = instance; }
		
		
		/// <remarks>Returns true if no points went past the limit.</remarks>
		public bool PassedLimitCheck
		{ get { return Instance.PassedLimitCheck; } }
		
		/// <summary>
		/// Get the count of channels that have actual data.
		/// </summary>
		public int ChannelCount
		{ get { return Instance.ChannelCount; } }
		
		/// <summary>
		/// Get the X and Y values of the data set. X and Y units for -dBr results are returned in %Ref and dBr.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit)
		{ return Instance.GetValues(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y values of the data set. Units are dependent on the measurement type.
		/// </summary>
		public GraphPoint[] GetValues(InputChannelIndex ch)
		{ return Instance.GetValues(ch); }
		
		/// <summary>
		/// Get the X and Y values of the data set. X and Y units for -dBr results are returned in %Ref and dBr.
		/// </summary>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit)
		{ return Instance.GetValues(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y values of the data set. Units are dependent on the measurement type.
		/// </summary>
		public GraphPoint[] GetValues(int ch)
		{ return Instance.GetValues(ch); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit)
		{ return Instance.GetText(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch)
		{ return Instance.GetText(ch); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit)
		{ return Instance.GetText(ch, xUnit, yUnit); }
		
		/// <summary>
		/// Get the X and Y string values of the waveform. Units are dependent on the measurement type.
		/// </summary>
		public GraphStringPoint[] GetText(int ch)
		{ return Instance.GetText(ch); }
		
		/// <summary>
		/// Get the X values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>X values</returns>
		public double[] GetXValues(InputChannelIndex ch)
		{ return Instance.GetXValues(ch); }
		
		/// <summary>
		/// Get the Y values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>Y values</returns>
		public double[] GetYValues(InputChannelIndex ch)
		{ return Instance.GetYValues(ch); }
		
		/// <summary>
		/// Get the X values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>X values</returns>
		public double[] GetXValues(int ch)
		{ return Instance.GetXValues(ch); }
		
		/// <summary>
		/// Get the Y values of the data in the current graph result.
		/// </summary>
		/// <param name="ch">channel</param>
		/// <returns>Y values</returns>
		public double[] GetYValues(int ch)
		{ return Instance.GetYValues(ch); }
		
		/// <remarks>Saves actual data that has been compared with limits. You can have up to
		/// 64 curves in an APW file. This is used with "filled" test mode
		/// to store the test results in the test file.</remarks>
		public void ExportData(string fileName)
		{ Instance.ExportData(fileName); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch)
		{ return Instance.PassedLimitCheckOnChannel(ch); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(int ch)
		{ return Instance.PassedLimitCheckOnChannel(ch); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex)
		{ return Instance.PassedLimitCheckOnChannel(ch, dataType, dataIndex); }
		
		/// <summary>
		/// Find the status of a specific channel's, or channel group's Limit check.
		/// </summary>
		/// <returns>True = all points within limits, False = out of limits</returns>
		public bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex)
		{ return Instance.PassedLimitCheckOnChannel(ch, dataType, dataIndex); }
		
		/// <summary>
		/// Indicate whether the given channel, or channel group has a valid limit array (used for validation of <c>PassedLimitCheckOnChannel</c>).
		/// </summary>
		/// <returns>True if a limit applies and is valid to given channel</returns>
		public bool HasLimitOnChannel(InputChannelIndex ch)
		{ return Instance.HasLimitOnChannel(ch); }
		
		/// <summary>
		/// Indicate whether the given channel, or channel group has a valid limit array (used for validation of <c>PassedLimitCheckOnChannel</c>).
		/// </summary>
		/// <returns>True if a limit applies and is valid to given channel</returns>
		public bool HasLimitOnChannel(int ch)
		{ return Instance.HasLimitOnChannel(ch); }
	}
}
