/*
 * Wraps an API trace-info object for COM. Its data type and channel are exposed through numeric
 * enum casts into API3 enum types and its data index unchanged, all read from Instance on each
 * access.
 */
using System.Runtime.InteropServices;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region TraceInfo
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class TraceInfo
	{
		internal DalleVex.API.ITraceInfo Instance { get; private set; }
		internal TraceInfo(DalleVex.API.ITraceInfo instance)
		{
			this.Instance = instance;
		}

		public SourceDataType DataType => (SourceDataType)Instance.DataType;
		public int DataIndex => Instance.DataIndex;
		public CursorChannelIndex Channel => (CursorChannelIndex)Instance.Channel;
	}
	#endregion // TraceInfo
}
