namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>GraphAxis</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphAxis
	{
		internal readonly IGraphAxis Instance;
		
		internal GraphAxis(IGraphAxis instance)
		{ Instance = instance; }
		
		
		/// <remarks>determines whether the graph should use log scale or linear scale</remarks>
		public bool IsLog
		{ get { return Instance.IsLog; } set { Instance.IsLog = value; } }
		
		/// <remarks>determines if the range of the graph is in <c>Auto</c> mode (enables autoranging each result) or <c>Manual</c> mode where
		/// the minimum and maximum are independently set.</remarks>
		public GraphRangeType RangeType
		{ get { return Instance.RangeType; } set { Instance.RangeType = value; } }
		
		/// <remarks>Maximum value on graph. Can only be set if RangeType is Manual.</remarks>
		public double Maximum
		{ get { return Instance.Maximum; } set { Instance.Maximum = value; } }
		
		/// <remarks>Minimum value on graph. Can only be set if RangeType is Manual.</remarks>
		public double Minimum
		{ get { return Instance.Minimum; } set { Instance.Minimum = value; } }
		
		/// <remarks>The range used if the <c>RangeType</c> is <c>Auto-scroll</c>.
		/// The axis minimum is set to the maximum value less the range, then the window is
		/// "scrolled" leaving the range constant. Add new traces using the graph sequence to see
		/// the effect.</remarks>
		public double ScrollingRange
		{ get { return Instance.ScrollingRange; } set { Instance.ScrollingRange = value; } }
		
		/// <remarks>Title text for axis</remarks>
		public string Title
		{ get { return Instance.Title; } set { Instance.Title = value; } }
		
		/// <remarks>Automatically sets the Axis title</remarks>
		public bool AutoTitle
		{ get { return Instance.AutoTitle; } set { Instance.AutoTitle = value; } }
		
		/// <remarks>Dictates whether axis title is visible</remarks>
		public bool TitleVisible
		{ get { return Instance.TitleVisible; } set { Instance.TitleVisible = value; } }
		
		/// <remarks>Current unit that the axis uses</remarks>
		public string Unit
		{ get { return Instance.Unit; } set { Instance.Unit = value; } }
		
		/// <remarks>The set of supported units of the axis</remarks>
		public string[] UnitList
		{ get { return Instance.UnitList; } }
	}
}
