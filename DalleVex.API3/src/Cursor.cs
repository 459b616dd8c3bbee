/*
 * Wraps an API.ICursor so COM clients can read and change a cursor, passing every property and
 * method straight to the wrapped instance. Nothing is cached here, so each read and write reaches
 * the instance. Most enum values are cast between this namespace and DalleVex.API by their numeric
 * value, so each pair of enums must keep the same members and numbers. Dash style and color
 * instead go through the ToAP, ToDashStyle and ToColor conversions.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	///	Holds cursor information.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class Cursor
	{
		/// <summary>
		/// Set once by the constructor and never replaced, so every member below works on this one
		/// object.
		/// </summary>
		internal API.ICursor Instance { get; }

		/// <summary>
		/// Internal, so only code in this assembly can create a wrapper; the instance is stored as
		/// given, with no null check.
		/// </summary>
		internal Cursor(API.ICursor instance)
		{
			Instance = instance;
		}

		#region ICursor
		public string Label
		{
			get { return Instance.Label; }
			set { Instance.Label = value; }
		}

		public bool ShowLabel
		{
			get { return Instance.ShowLabel; }
			set { Instance.ShowLabel = value; }
		}

		public bool Visible
		{
			get { return Instance.Visible; }
			set { Instance.Visible = value; }
		}

		public double XValue
		{
			get { return Instance.XValue; }
			set { Instance.XValue = value; }
		}

		public double YValue
		{
			get { return Instance.YValue; }
			set { Instance.YValue = value; }
		}

		public APDashStyle LineStyle
		{
			// Uses ToAP on read and ToDashStyle on write rather than a cast, so the two style
			// types need not share numeric values.
			get { return Instance.LineStyle.ToAP(); }
			set { Instance.LineStyle = value.ToDashStyle(); }
		}

		public int LineWidth
		{
			get { return Instance.LineWidth; }
			set { Instance.LineWidth = value; }
		}

		public APColor Color
		{
			get { return Instance.Color.ToAP(); }
			set { Instance.Color = value.ToColor(); }
		}

		public CursorShape Shape
		{
			// A plain cast keeps the number, so if the two CursorShape enums ever differ, a shape
			// is silently read or written as a different member.
			get { return (CursorShape)Instance.Shape; }
			set { Instance.Shape = (DalleVex.API.CursorShape)value; }
		}

		public bool Selected
		{
			get { return Instance.Selected; }
			set { Instance.Selected = value; }
		}

		public Graticule HorizontalGraticule
		{
			get { return (Graticule)Instance.HorizontalGraticule; }
			set { Instance.HorizontalGraticule = (DalleVex.API.Graticule)value; }
		}

		public Graticule VerticalGraticule
		{
			get { return (Graticule)Instance.VerticalGraticule; }
			set { Instance.VerticalGraticule = (DalleVex.API.Graticule)value; }
		}

		/// <summary>
		/// This overload and the next differ only in how the channel is typed; both reach the
		/// matching Attach overload on the instance.
		/// </summary>
		public void Attach(int channel, VerticalAxis axis)
		{
			Instance.Attach(channel, (DalleVex.API.VerticalAxis)axis);
		}

		public void Attach(InputChannelIndex channel, VerticalAxis axis)
		{
			Instance.Attach((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// dataType and dataIndex are passed to the instance together with channel and axis, with
		/// no check here.
		/// </summary>
		public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis)
		{
			Instance.Attach((DalleVex.API.SourceDataType)dataType, dataIndex, channel, (DalleVex.API.VerticalAxis)axis);
		}

		public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis)
		{
			Instance.Attach((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Detach and Center take no arguments and only forward the call.
		/// </summary>
		public void Detach()
		{
			Instance.Detach();
		}

		public void Center()
		{
			Instance.Center();
		}
		#endregion
	}
}
