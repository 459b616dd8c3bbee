/*
 * Exposes the data of a graph limit check to COM clients. This covers whether the check passed
 * overall or per channel, which channels have limits, the graph points as numbers or text, and
 * export to a file. Each channel query comes in an InputChannelIndex form, cast by number to the
 * DalleVex.API enum, and an int form passed through as is. Point arrays are the DalleVex.API types
 * themselves, not wrappers from this namespace.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGraphLimitData; every member forwards directly.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphLimitData {
		internal IGraphLimitData Instance { get; }
		internal GraphLimitData(IGraphLimitData instance) => Instance = instance;

		public bool PassedLimitCheck => Instance.PassedLimitCheck;
		public int ChannelCount => Instance.ChannelCount;
		/// <summary>
		/// Fully qualified point types refer to the API namespace; results are returned as the
		/// instance supplies them.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch);
		/// <summary>
		/// The int overloads call the instance's own int overloads instead of casting to
		/// InputChannelIndex, so the instance decides how a number maps to a channel.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit) => Instance.GetValues(ch, xUnit, yUnit);
		public DalleVex.API.GraphPoint[] GetValues(int ch) => Instance.GetValues(ch);
		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch) => Instance.GetText((DalleVex.API.InputChannelIndex)ch);
		public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit) => Instance.GetText(ch, xUnit, yUnit);
		public DalleVex.API.GraphStringPoint[] GetText(int ch) => Instance.GetText(ch);
		/// <summary>
		/// X and Y come back as separate arrays with no unit argument, unlike GetValues, which can
		/// take an x unit and a y unit.
		/// </summary>
		public double[] GetXValues(InputChannelIndex ch) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch);
		public double[] GetYValues(InputChannelIndex ch) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch);
		public double[] GetXValues(int ch) => Instance.GetXValues(ch);
		public double[] GetYValues(int ch) => Instance.GetYValues(ch);
		/// <summary>
		/// The file name is passed unchanged, and the instance performs the write and deals with
		/// any failure.
		/// </summary>
		public void ExportData(string fileName) => Instance.ExportData(fileName);
		/// <summary>
		/// Each enum overload has an int twin for COM clients that pass plain numbers.
		/// </summary>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch) => Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
		public bool PassedLimitCheckOnChannel(int ch) => Instance.PassedLimitCheckOnChannel(ch);
		/// <summary>
		/// The extended overloads also cast the data type by number and pass dataIndex unchanged,
		/// with no range check here.
		/// </summary>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex) => Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.SourceDataType)dataType, dataIndex);
		public bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex) => Instance.PassedLimitCheckOnChannel(ch, (DalleVex.API.SourceDataType)dataType, dataIndex);
		public bool HasLimitOnChannel(InputChannelIndex ch) => Instance.HasLimitOnChannel((DalleVex.API.InputChannelIndex)ch);
		public bool HasLimitOnChannel(int ch) => Instance.HasLimitOnChannel(ch);
	}
}
