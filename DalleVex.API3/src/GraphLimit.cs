/*
 * Exposes a graph's limit to COM by forwarding every call to the wrapped IGraphLimit, turning each
 * API3 enum argument into its DalleVex.API counterpart with a plain cast. Members that change the
 * limit call IGraphLimit directly. Members that read values or check results cast the same
 * instance to IGraphLimitData on every call. The wrapped instance is the only state, so any order
 * of calls is left to that instance.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGraphLimit that also exposes IGraphLimitData members through
	/// casts.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphLimit {
		/// <summary>
		/// Set once by the constructor and never replaced, so every member acts on the same
		/// underlying limit.
		/// </summary>
		internal IGraphLimit Instance { get; }
		/// <summary>
		/// There is no null check here, so a null instance fails only when a member is first used,
		/// with NullReferenceException.
		/// </summary>
		internal GraphLimit(IGraphLimit instance) => Instance = instance;

		public string[] LimitOffsetCurves => Instance.LimitOffsetCurves;
		public bool Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }
		/// <summary>
		/// The ref arrays are marshalled in only; the two arrays are passed as given, with no
		/// length check here.
		/// </summary>
		public void SetValues([In] ref double[] xValues, [In] ref double[] yValues) => Instance.SetValues(xValues, yValues);
		/// <summary>
		/// The enum channel is cast by numeric value, so a value the enum does not define is passed
		/// on unchanged.
		/// </summary>
		public void SetValues(InputChannelIndex ch, [In] ref double[] xValues, [In] ref double[] yValues) => Instance.SetValues((DalleVex.API.InputChannelIndex)ch, xValues, yValues);
		/// <summary>
		/// The int overload passes the raw channel number, so any range checking is left to the
		/// instance.
		/// </summary>
		public void SetValues(int ch, [In] ref double[] xValues, [In] ref double[] yValues) => Instance.SetValues(ch, xValues, yValues);
		/// <summary>
		/// Channel overloads take either the enum or an int; both forward unchanged with no range
		/// check.
		/// </summary>
		public void SetX(InputChannelIndex channel, int index, double x) => Instance.SetX((DalleVex.API.InputChannelIndex)channel, index, x);
		/// <summary>
		/// Same pattern as SetX above, but for a single point's x on the int channel.
		/// </summary>
		public void SetX(int channel, int index, double x) => Instance.SetX(channel, index, x);
		public void SetY(InputChannelIndex channel, int index, double y) => Instance.SetY((DalleVex.API.InputChannelIndex)channel, index, y);
		public void SetY(int channel, int index, double y) => Instance.SetY(channel, index, y);
		public void Clear() => Instance.Clear();
		public void RemoveChannel(InputChannelIndex channel) => Instance.RemoveChannel((DalleVex.API.InputChannelIndex)channel);
		public void RemoveChannel(int channel) => Instance.RemoveChannel(channel);
		public void ImportData(string fileName) => Instance.ImportData(fileName);
		/// <summary>
		/// The two invert flags are separate arguments, one for the limit curve and one for the
		/// limit data, and both go through as given.
		/// </summary>
		public void ImportData(string fileName, string limitCurveName, bool invertLimitCurve, bool invertLimitData) => Instance.ImportData(fileName, limitCurveName, invertLimitCurve, invertLimitData);
		/// <summary>
		/// Returns the curve name the instance reports back, which may differ from the name passed
		/// in.
		/// </summary>
		public string CreateLimitOffsetCurve(string curveName, string xUnit, [In] ref double[] xValues, string yUnit, [In] ref double[] yValues, bool replaceIfExists) => Instance.CreateLimitOffsetCurve(curveName, xUnit, xValues, yUnit, yValues, replaceIfExists);
		/// <summary>
		/// replaceIfExists is forwarded, so what happens when a curve of that name already exists
		/// is up to the instance.
		/// </summary>
		public void LoadLimitOffsetCurve(string fileName, bool replaceIfExists) => Instance.LoadLimitOffsetCurve(fileName, replaceIfExists);
		/// <summary>
		/// This overload leaves out the source data type and index. The four-argument form below
		/// passes both, with each enum cast by value.
		/// </summary>
		public void CopyFromGraphData(NumberOfGraphPoints dataPoints, int pointcount) => Instance.CopyFromGraphData((DalleVex.API.NumberOfGraphPoints)dataPoints, pointcount);
		public void CopyFromGraphData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints dataPoints, int pointcount) => Instance.CopyFromGraphData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)dataPoints, pointcount);
		public void OffsetValues(double adjustment) => Instance.OffsetValues(adjustment);
		/// <summary>
		/// One adjustment per element, passed in only, unlike the single-value overload above it.
		/// </summary>
		public void OffsetValues([In] ref double[] adjustment) => Instance.OffsetValues(adjustment);
		/// <summary>
		/// Offsets by a named limit offset curve, such as one returned by CreateLimitOffsetCurve.
		/// </summary>
		public void OffsetValues(string limitCurveName, bool invertData) => Instance.OffsetValues(limitCurveName, invertData);
		/// <summary>
		/// selectedChannels is passed through as given; its length is not checked here.
		/// </summary>
		public void OffsetValues(string limitCurveName, bool invertData, [In] ref bool[] selectedChannels) => Instance.OffsetValues(limitCurveName, invertData, selectedChannels);
		/// <summary>
		/// From here on, members assume the instance also implements IGraphLimitData; otherwise
		/// they throw InvalidCastException.
		/// </summary>
		public bool PassedLimitCheck => ((IGraphLimitData)Instance).PassedLimitCheck;
		/// <summary>
		/// Each read repeats the IGraphLimitData cast. Nothing is cached, so the count reflects the
		/// instance at the time of the call.
		/// </summary>
		public int ChannelCount => ((IGraphLimitData)Instance).ChannelCount;
		/// <summary>
		/// The type is fully qualified to point at the API point type.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit) => ((IGraphLimitData)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
		/// <summary>
		/// Without unit arguments, the units of the returned points are chosen by the instance.
		/// </summary>
		public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch) => ((IGraphLimitData)Instance).GetValues((DalleVex.API.InputChannelIndex)ch);
		public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit) => ((IGraphLimitData)Instance).GetValues(ch, xUnit, yUnit);
		public DalleVex.API.GraphPoint[] GetValues(int ch) => ((IGraphLimitData)Instance).GetValues(ch);
		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit) => ((IGraphLimitData)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit);
		public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch) => ((IGraphLimitData)Instance).GetText((DalleVex.API.InputChannelIndex)ch);
		public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit) => ((IGraphLimitData)Instance).GetText(ch, xUnit, yUnit);
		public DalleVex.API.GraphStringPoint[] GetText(int ch) => ((IGraphLimitData)Instance).GetText(ch);
		/// <summary>
		/// X and Y come from separate calls, so each returned array is whatever the instance holds
		/// at its own call.
		/// </summary>
		public double[] GetXValues(InputChannelIndex ch) => ((IGraphLimitData)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch);
		public double[] GetYValues(InputChannelIndex ch) => ((IGraphLimitData)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch);
		public double[] GetXValues(int ch) => ((IGraphLimitData)Instance).GetXValues(ch);
		public double[] GetYValues(int ch) => ((IGraphLimitData)Instance).GetYValues(ch);
		public void ExportData(string fileName) => ((IGraphLimitData)Instance).ExportData(fileName);
		/// <summary>
		/// This is the per-channel form of PassedLimitCheck, taking either the enum or an int
		/// channel.
		/// </summary>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch) => ((IGraphLimitData)Instance).PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
		public bool PassedLimitCheckOnChannel(int ch) => ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch);
		/// <summary>
		/// dataType and dataIndex select the source data, in the same way as in CopyFromGraphData.
		/// </summary>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch, SourceDataType dataType, int dataIndex) => ((IGraphLimitData)Instance).PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.SourceDataType)dataType, dataIndex);
		public bool PassedLimitCheckOnChannel(int ch, SourceDataType dataType, int dataIndex) => ((IGraphLimitData)Instance).PassedLimitCheckOnChannel(ch, (DalleVex.API.SourceDataType)dataType, dataIndex);
		/// <summary>
		/// Lets a caller test whether a channel has a limit before asking whether that channel
		/// passed.
		/// </summary>
		public bool HasLimitOnChannel(InputChannelIndex ch) => ((IGraphLimitData)Instance).HasLimitOnChannel((DalleVex.API.InputChannelIndex)ch);
		public bool HasLimitOnChannel(int ch) => ((IGraphLimitData)Instance).HasLimitOnChannel(ch);
	}
}
