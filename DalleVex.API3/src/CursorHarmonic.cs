/*
 * Wraps an API.ICursorHarmonic for COM clients. The harmonic members call the instance directly.
 * The general cursor members first cast it to API.ICursor, so those calls throw
 * InvalidCastException if the wrapped object does not implement that interface. Enums are cast
 * across namespaces by numeric value. Dash style and color go through the ToAP, ToDashStyle and
 * ToColor conversions. AttachedTrace builds a new HarmonicTraceInfo wrapper on each read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Holds harmonic cursor information.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class CursorHarmonic
	{
		/// <summary>
		/// Set once by the constructor; the harmonic members and the cast-based cursor members all
		/// reach this one object.
		/// </summary>
		internal API.ICursorHarmonic Instance { get; }

		/// <summary>
		/// Stores the instance as given; no null check is made, so a null only fails later, on
		/// first member access.
		/// </summary>
		internal CursorHarmonic(API.ICursorHarmonic instance)
		{
			Instance = instance;
		}

		#region ICursorHarmonic specific
		public HarmonicTraceInfo AttachedTrace
		{
			// Each read wraps whatever the instance returns in a new HarmonicTraceInfo, so two
			// reads give two distinct wrapper objects.
			get { return new HarmonicTraceInfo(Instance.AttachedTrace); }
		}

		/// <summary>
		/// Four AttachHarmonic overloads: this one and the next add dataType and dataIndex. The
		/// last two take only channel and harmonic. Within each pair, one form takes plain ints and
		/// the other takes typed enums.
		/// </summary>
		public void AttachHarmonic(SourceDataType dataType, int dataIndex, int channel, int harmonicIndex)
		{
			Instance.AttachHarmonic((DalleVex.API.SourceDataType)dataType, dataIndex, channel, harmonicIndex);
		}

		public void AttachHarmonic(SourceDataType dataType, int dataIndex, InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
		{
			// DistortionHarmonicIndex and InputChannelIndex are cast by value, so their members
			// must match the API enums number for number.
			Instance.AttachHarmonic((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
		}

		public void AttachHarmonic(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
		{
			Instance.AttachHarmonic((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
		}

		public void AttachHarmonic(int channel, int harmonicIndex)
		{
			Instance.AttachHarmonic(channel, harmonicIndex);
		}
		#endregion

		#region ICursor
		public string Label
		{
			// Each ICursor member casts Instance to API.ICursor before the call, so that
			// interface's members are reached even when they are not part of ICursorHarmonic
			// itself.
			get { return ((API.ICursor)Instance).Label; }
			set { ((API.ICursor)Instance).Label = value; }
		}

		public bool ShowLabel
		{
			get { return ((API.ICursor)Instance).ShowLabel; }
			set { ((API.ICursor)Instance).ShowLabel = value; }
		}

		public bool Visible
		{
			get { return ((API.ICursor)Instance).Visible; }
			set { ((API.ICursor)Instance).Visible = value; }
		}

		public double XValue
		{
			get { return ((API.ICursor)Instance).XValue; }
			set { ((API.ICursor)Instance).XValue = value; }
		}

		public double YValue
		{
			get { return ((API.ICursor)Instance).YValue; }
			set { ((API.ICursor)Instance).YValue = value; }
		}

		public APDashStyle LineStyle
		{
			// Converted with ToAP and ToDashStyle, as in Cursor, rather than cast.
			get { return ((API.ICursor)Instance).LineStyle.ToAP(); }
			set { ((API.ICursor)Instance).LineStyle = value.ToDashStyle(); }
		}

		public int LineWidth
		{
			get { return ((API.ICursor)Instance).LineWidth; }
			set { ((API.ICursor)Instance).LineWidth = value; }
		}

		public APColor Color
		{
			get { return ((API.ICursor)Instance).Color.ToAP(); }
			set { ((API.ICursor)Instance).Color = value.ToColor(); }
		}

		public CursorShape Shape
		{
			// Plain numeric cast between the two CursorShape enums in both directions.
			get { return (CursorShape)((API.ICursor)Instance).Shape; }
			set { ((API.ICursor)Instance).Shape = (DalleVex.API.CursorShape)value; }
		}

		public bool Selected
		{
			get { return ((API.ICursor)Instance).Selected; }
			set { ((API.ICursor)Instance).Selected = value; }
		}

		public Graticule HorizontalGraticule
		{
			get { return (Graticule)((API.ICursor)Instance).HorizontalGraticule; }
			set { ((API.ICursor)Instance).HorizontalGraticule = (DalleVex.API.Graticule)value; }
		}

		public Graticule VerticalGraticule
		{
			get { return (Graticule)((API.ICursor)Instance).VerticalGraticule; }
			set { ((API.ICursor)Instance).VerticalGraticule = (DalleVex.API.Graticule)value; }
		}

		/// <summary>
		/// The four Attach overloads forward through the same ICursor cast with their arguments
		/// cast as in Cursor.
		/// </summary>
		public void Attach(int channel, VerticalAxis axis)
		{
			((API.ICursor)Instance).Attach(channel, (DalleVex.API.VerticalAxis)axis);
		}

		public void Attach(InputChannelIndex channel, VerticalAxis axis)
		{
			((API.ICursor)Instance).Attach((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis);
		}

		public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis)
		{
			((API.ICursor)Instance).Attach((DalleVex.API.SourceDataType)dataType, dataIndex, channel, (DalleVex.API.VerticalAxis)axis);
		}

		public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis)
		{
			((API.ICursor)Instance).Attach((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Detach and Center forward through the ICursor cast with no arguments.
		/// </summary>
		public void Detach()
		{
			((API.ICursor)Instance).Detach();
		}

		public void Center()
		{
			((API.ICursor)Instance).Center();
		}
		#endregion
	}
}
