using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible read-only wrapper over plotted X/Y results; it only forwards queries and keeps
	/// no copy of the data.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYValues
	{

		#region Internal Members...
		/// <summary>
		/// Member field: the actual API instance that this class wraps (externally accessible from other classes to have access to all underlying members in a controlled way for internal use only)
		/// </summary>
		internal IXYValues Instance { get; private set; }

		/// <summary>
		/// Default constructor: to be called by the internal API exports to push raw API Instance into this class
		/// </summary>
		/// <remarks>
		/// The compiler generates a default private constructor if this is not set. However, Doxygen generates a public default constructor if it doesn't find this constructor declared
		/// Note that this method is only expected to be called from this folder through the API3 bridging and not by users.
		/// </remarks>
		internal XYValues(IXYValues instance)
		{
			Instance = instance;
		}
		#endregion Internal Members...
		/// <summary>
		/// Left and right axis channel counts are separate, so a channel index valid on one
		/// vertical axis may not be valid on the other.
		/// </summary>
		public Int32 ChannelCountLeft
		{
			get { return Instance.ChannelCountLeft; }
		}
		public Int32 ChannelCountRight
		{
			get { return Instance.ChannelCountRight; }
		}
		public Boolean HasRightAxisData
		{
			// Check HasRightAxisData before asking for VerticalAxis values from the right side,
			// since that axis may hold no data.
			get { return Instance.HasRightAxisData; }
		}
		/// <summary>
		/// Every X and Y getter comes as four overloads: channel by Int32 or by InputChannelIndex,
		/// each with or without a unit string; all pass through unchanged.
		/// </summary>
		public Double[] GetXValues(Int32 ch, VerticalAxis axis)
		{
			// The array is returned as the wrapped
			// object supplied it, so a null or empty result passes through as is.
			return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The unit overloads hand the unit string straight to the wrapped object, which decides
		/// how it is read and what happens on an unknown, empty or null unit.
		/// </summary>
		public Double[] GetXValues(Int32 ch, String xUnit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetXValues(InputChannelIndex ch, String xUnit, VerticalAxis axis)
		{
			return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		/// <summary>
		/// The Text getters return string forms of the same points that the matching Values getters
		/// return as Double.
		/// </summary>
		public String[] GetXText(Int32 ch, VerticalAxis axis)
		{
			return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(Int32 ch, String xUnit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetXText(InputChannelIndex ch, String xUnit, VerticalAxis axis)
		{
			return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, xUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetYValues(Int32 ch, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetYValues(Int32 ch, String yUnit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public Double[] GetYValues(InputChannelIndex ch, String yUnit, VerticalAxis axis)
		{
			return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(Int32 ch, VerticalAxis axis)
		{
			return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(Int32 ch, String yUnit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public String[] GetYText(InputChannelIndex ch, String yUnit, VerticalAxis axis)
		{
			return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, yUnit, (DalleVex.API.VerticalAxis)axis);
		}
		public TimeoutData GetTimeoutData(Int32 ch, VerticalAxis axis)
		{
			// Timeout data is offered only by Int32 channel, and each call wraps the result in a
			// new TimeoutData.
			return new TimeoutData(Instance.GetTimeoutData(ch, (DalleVex.API.VerticalAxis)axis));
		}
	}
}
