/*
 * Exposes one cursor of the wrapped DalleVex.API to COM clients. XYCursor holds the IXYCursor it
 * was constructed with and forwards every member to it, casting to ICursor for every member except
 * AttachedTrace. Enum members cross between this namespace's enums and the API's enums by direct
 * cast, which carries the underlying integer unchanged. LineStyle and Color go through the
 * conversion extension methods instead. Nothing is cached, so each read reflects the wrapped
 * cursor's current state.
 */
using System.Runtime.InteropServices;
using APAPI = DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// AutoDual makes COM generate a dual class interface from the public members, so both
	/// late-bound and early-bound clients can reach these properties.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYCursor {

		internal APAPI.IXYCursor Instance { get; }

		/// <summary>
		/// Internal, so COM clients cannot create a cursor themselves; they only receive wrappers
		/// built inside this assembly.
		/// </summary>
		internal XYCursor(APAPI.IXYCursor instance) {
			Instance = instance;
		}

		/// <summary>
		/// Each read builds a new TraceInfo around the currently attached trace, so two reads give
		/// two different wrapper objects even for the same trace.
		/// </summary>
		public TraceInfo AttachedTrace { get { return new TraceInfo(Instance.AttachedTrace); } }
		public string Label { 
			get { return ((APAPI.ICursor)Instance).Label; } 
			set { ((APAPI.ICursor)Instance).Label = value; } 
		}
		public bool ShowLabel { 
			get { return ((APAPI.ICursor)Instance).ShowLabel; } 
			set { ((APAPI.ICursor)Instance).ShowLabel = value; } 
		}
		public bool Visible { 
			get { return ((APAPI.ICursor)Instance).Visible; } 
			set { ((APAPI.ICursor)Instance).Visible = value; } 
		}
		public double XValue { 
			get { return ((APAPI.ICursor)Instance).XValue; } 
			set { ((APAPI.ICursor)Instance).XValue = value; } 
		}
		public double YValue { 
			get { return ((APAPI.ICursor)Instance).YValue; } 
			set { ((APAPI.ICursor)Instance).YValue = value; } 
		}
		public APDashStyle LineStyle {
			get { return ((APAPI.ICursor)Instance).LineStyle.ToAP(); }
			set { ((APAPI.ICursor)Instance).LineStyle = value.ToDashStyle(); } 
		}
		public int LineWidth {
			get { return ((APAPI.ICursor)Instance).LineWidth; }
			set { ((APAPI.ICursor)Instance).LineWidth = value; } 
		}
		public APColor Color {
			get { return ((APAPI.ICursor)Instance).Color.ToAP(); }
			set { ((APAPI.ICursor)Instance).Color = value.ToColor(); } 
		}
		public CursorShape Shape {
			// The cast converts by integer value only, so a Shape value with no CursorShape
			// counterpart still comes back without error.
			get { return (CursorShape)((APAPI.ICursor)Instance).Shape; }
			set { ((APAPI.ICursor)Instance).Shape = (DalleVex.API.CursorShape)value; } 
		}
		public bool Selected {
			get { return ((APAPI.ICursor)Instance).Selected; }
			set { ((APAPI.ICursor)Instance).Selected = value; } 
		}
		public Graticule HorizontalGraticule {
			get { return (Graticule)((APAPI.ICursor)Instance).HorizontalGraticule; }
			set { ((APAPI.ICursor)Instance).HorizontalGraticule = (DalleVex.API.Graticule)value; } 
		}
		public Graticule VerticalGraticule {
			get { return (Graticule)((APAPI.ICursor)Instance).VerticalGraticule; }
			set { ((APAPI.ICursor)Instance).VerticalGraticule = (DalleVex.API.Graticule)value; } 
		}

		/// <summary>
		/// The four Attach overloads differ only in whether the channel is an int or an
		/// InputChannelIndex, and in whether a source data type and index are supplied. Each one
		/// casts its enums and calls the matching ICursor.Attach.
		/// </summary>
		public void Attach(int channel, VerticalAxis axis) { ((APAPI.ICursor)Instance).Attach(channel, (DalleVex.API.VerticalAxis)axis); }
		public void Attach(InputChannelIndex channel, VerticalAxis axis) { ((APAPI.ICursor)Instance).Attach((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis); }
		public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis) { ((APAPI.ICursor)Instance).Attach((DalleVex.API.SourceDataType)dataType, dataIndex, channel, (DalleVex.API.VerticalAxis)axis); }
		public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis) { ((APAPI.ICursor)Instance).Attach((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.InputChannelIndex)channel, (DalleVex.API.VerticalAxis)axis); }
		public void Detach() { ((APAPI.ICursor)Instance).Detach(); }
		public void Center() { ((APAPI.ICursor)Instance).Center(); }
	}
}
