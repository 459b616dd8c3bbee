/*
 * Gives COM clients control over one graph axis (scale, range, title and unit) by forwarding each
 * property to a held IGraphAxis. RangeType is the only value that needs converting, cast by number
 * between this namespace's GraphRangeType and the DalleVex.API one.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGraphAxis; every property reads and writes straight through to the
	/// instance.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphAxis {
		internal IGraphAxis Instance { get; }
		internal GraphAxis(IGraphAxis instance) => Instance = instance;

		public bool IsLog { get => Instance.IsLog; set => Instance.IsLog = value; }
		/// <summary>
		/// Both the getter and the setter cast, so the two GraphRangeType enums must keep matching
		/// numbers.
		/// </summary>
		public GraphRangeType RangeType { get => (GraphRangeType)Instance.RangeType; set => Instance.RangeType = (DalleVex.API.GraphRangeType)value; }
		public double Maximum { get => Instance.Maximum; set => Instance.Maximum = value; }
		public double Minimum { get => Instance.Minimum; set => Instance.Minimum = value; }
		public double ScrollingRange { get => Instance.ScrollingRange; set => Instance.ScrollingRange = value; }
		public string Title { get => Instance.Title; set => Instance.Title = value; }
		public bool AutoTitle { get => Instance.AutoTitle; set => Instance.AutoTitle = value; }
		public bool TitleVisible { get => Instance.TitleVisible; set => Instance.TitleVisible = value; }
		public string Unit { get => Instance.Unit; set => Instance.Unit = value; }
		/// <summary>
		/// The array comes straight from the instance on each read, and the wrapper keeps none of
		/// its own.
		/// </summary>
		public string[] UnitList => Instance.UnitList;
	}
}
