using System;
using System.Drawing;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper over per-trace plot styling; each member takes a trace index and
	/// forwards it unchecked, so out-of-range handling belongs to the wrapped collection.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYTraceStyleCollection
	{

		#region Internal Members...
		/// <summary>
		/// Member field: the actual API instance that this class wraps (externally accessible from other classes to have access to all underlying members in a controlled way for internal use only)
		/// </summary>
		internal IXYTraceStyleCollection Instance { get; private set; }

		/// <summary>
		/// Default constructor: to be called by the internal API exports to push raw API Instance into this class
		/// </summary>
		/// <remarks>
		/// The compiler generates a default private constructor if this is not set. However, Doxygen generates a public default constructor if it doesn't find this constructor declared
		/// Note that this method is only expected to be called from this folder through the API3 bridging and not by users.
		/// </remarks>
		internal XYTraceStyleCollection(IXYTraceStyleCollection instance)
		{
			Instance = instance;
		}
		#endregion Internal Members...
		public int Count
		{
			get { return Instance.Count; }
		}
		public APColor GetColor(Int32 traceIndex)
		{
			// System.Drawing colours and dash styles do not cross into COM here; they are
			// converted to APColor and APDashStyle on the way out and back on the way in.
			return Instance.GetColor(traceIndex).ToAP();
		}
		public void SetColor(Int32 traceIndex, APColor color)
		{
			Instance.SetColor(traceIndex, color.ToColor());
		}
		public String GetName(Int32 traceIndex)
		{
			return Instance.GetName(traceIndex);
		}
		public void SetName(Int32 traceIndex, String name)
		{
			Instance.SetName(traceIndex, name);
		}
		public APDashStyle GetLineStyle(Int32 traceIndex)
		{
			System.Drawing.Drawing2D.DashStyle retVal = Instance.GetLineStyle(traceIndex);
			return retVal.ToAP();
		}
		public void SetLineStyle(Int32 traceIndex, APDashStyle lineStyle)
		{
			// The reverse conversion runs before the call, so a value the conversion cannot map
			// fails before the wrapped style changes.
			Instance.SetLineStyle(traceIndex, lineStyle.ToDashStyle());
		}
		public Int32 GetLineWidth(Int32 traceIndex)
		{
			return Instance.GetLineWidth(traceIndex);
		}
		public void SetLineWidth(Int32 traceIndex, Int32 lineWidth)
		{
			// Line width is forwarded as an Int32 with no range check in this class.
			Instance.SetLineWidth(traceIndex, lineWidth);
		}
		public bool GetVisible(Int32 traceIndex)
		{
			return Instance.GetVisible(traceIndex);
		}
		public void SetVisible(Int32 traceIndex, bool visible)
		{
			Instance.SetVisible(traceIndex, visible);
		}
		public void ResetTraceStyle(Int32 traceIndex)
		{
			// ResetTraceStyle lets the wrapped collection restore its own default for one trace
			// index.
			Instance.ResetTraceStyle(traceIndex);
		}
	}
}
