/*
 * Exposes a ratio tone meter graph to COM clients by forwarding every member to an internal
 * IRatioToneMeterGraph held in Instance. Enum values cross between the API3 and API enum types by
 * numeric casts. Graph parts such as the axis, limits, title and result are wrapped in fresh API3
 * objects on each read, while strings, numbers and arrays come back as the inner object gives
 * them. AutoDual lets COM callers bind to the public members both late and early. No member checks
 * Instance for null, so a wrapper built with null fails on first use.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class RatioToneMeterGraph
	{
		/// <summary>
		/// Read-only and internal, so the wrapper stays tied to one inner graph for its lifetime
		/// and only code in this assembly can reach that graph.
		/// </summary>
		internal IRatioToneMeterGraph Instance { get; }

		/// <summary>
		/// This is the only constructor and it is internal, so code outside this assembly cannot
		/// create a wrapper directly; the instance is stored without any check.
		/// </summary>
		internal RatioToneMeterGraph(IRatioToneMeterGraph instance)
		{
			this.Instance = instance;
		}

		public MultitoneLevelRatioType RatioType
		{
			// Both directions cast by numeric value between the API3 and API enum types, so a
			// value defined in one enum but not the other still passes through unchanged as a
			// number.
			get { return (MultitoneLevelRatioType)this.Instance.RatioType; }
			set { this.Instance.RatioType = (DalleVex.API.MultitoneLevelRatioType)value; }
		}

		// Implementation for IToneMeterGraph
		public System.Int32 ToneCount
		{
			get { return this.Instance.ToneCount; }
		}

		public System.Boolean IsSelectedToneCrosstalk
		{
			get { return this.Instance.IsSelectedToneCrosstalk; }
		}

		public System.Int32 SelectedToneIndex
		{
			get { return this.Instance.SelectedToneIndex; }
			set { this.Instance.SelectedToneIndex = value; }
		}

		public System.String[] Tones
		{
			get { return this.Instance.Tones; }
		}

		// Implementation for IMeterGraph
		public GraphAxis Axis
		{
			// Builds a new GraphAxis on every read, so two reads give distinct wrapper objects;
			// compare them by content, not by reference.
			get { return new GraphAxis(this.Instance.Axis); }
		}

		public MeterLimits Limits
		{
			get { return new MeterLimits(this.Instance.Limits); }
		}

		public System.Int32 ChannelCount
		{
			get { return this.Instance.ChannelCount; }
		}
		public System.String[] ChannelNames
		{
			get { return this.Instance.ChannelNames; }
		}

		public System.Double[] GetValues()
		{
			return this.Instance.GetValues();
		}

		public System.Double[] GetValues( System.String Unit )
		{
			return this.Instance.GetValues( Unit );
		}
		public System.String[] GetText()
		{
			return this.Instance.GetText();
		}

		public System.String[] GetText( System.String Unit )
		{
			return this.Instance.GetText( Unit );
		}

		public void ExportData( System.String fileName, System.String unit )
		{
			this.Instance.ExportData( fileName, unit );
		}
		/// <summary>
		/// InAttribute makes the array input-only for COM marshalling, so changes made by the
		/// callee are not copied back to the caller; the array itself is passed on without ref.
		/// </summary>
		public void ExportData( System.String fileName, System.String unit, [System.Runtime.InteropServices.InAttribute()] ref System.Boolean[] selectedChannels )
		{
			this.Instance.ExportData( fileName, unit, selectedChannels );
		}
		public void ExportData( System.String fileName, System.String unit, [System.Runtime.InteropServices.InAttribute()] ref System.Boolean[] selectedChannels, System.Boolean append )
		{
			this.Instance.ExportData( fileName, unit, selectedChannels, append );
		}
		public System.String GetTraceName( System.Int32 traceIndex )
		{
			return this.Instance.GetTraceName( traceIndex );
		}

		public void SetTraceName( System.Int32 traceIndex, System.String name )
		{
			this.Instance.SetTraceName( traceIndex, name );
		}
		public DalleVex.API3.APColor GetTraceColor( System.Int32 traceIndex )
		{
			// The inner color goes through ToAP before it is returned; SetTraceColor uses ToColor
			// to go the other way.
			return this.Instance.GetTraceColor( traceIndex ).ToAP();
		}

		public void SetTraceColor( System.Int32 traceIndex, DalleVex.API3.APColor color )
		{
			this.Instance.SetTraceColor( traceIndex, color.ToColor() );
		}
		public void ResetTraceStyle( System.Int32 traceIndex )
		{
			this.Instance.ResetTraceStyle( traceIndex );
		}

		public void FitDataToView()
		{
			this.Instance.FitDataToView( );
		}

		// Implementation for IGraph
        public System.Boolean IsVisible
		{
			get { return this.Instance.IsVisible; }
		}

		public GraphTitle Title
		{
			get { return new GraphTitle(this.Instance.Title); }
		}

		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph(this.Instance.Result); }
		}
		public DalleVex.API3.TelviRixInputSelection Input
		{
			get { return (TelviRixInputSelection)this.Instance.Input; }
		}
		public DalleVex.API3.MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get {
                 // Builds a new array on every read by passing each inner result type through
                 // ToEnum in order. An empty inner sequence gives an empty array, and a null one
                 // throws NullReferenceException in the foreach.
                 var list = new List<MeasurementResultTypeEnum>();
                 foreach (var x in this.Instance.DerivedResultTypes)
                 {
                     list.Add(x.ToEnum());
                 }
                 return list.ToArray();
			 }
		}

		public System.String[] DerivedResultTypeNames
		{
			get { return this.Instance.DerivedResultTypeNames; }
		}

		public System.DateTime TimeStamp
		{
			get { return this.Instance.TimeStamp; }
		}

		public System.String Message
		{
			get { return this.Instance.Message; }
		}

		public void Show()
		{
			this.Instance.Show( );
		}

		public void Save( System.String filename, DalleVex.API3.GraphImageType type )
		{
			// The API3 image type is cast by number to the API enum, so the value's position in
			// both enums must match.
			this.Instance.Save( filename, (DalleVex.API.GraphImageType)type );
		}

		public void Save( System.String filename, DalleVex.API3.GraphImageType type, System.Int32 width, System.Int32 height )
		{
			this.Instance.Save( filename, (DalleVex.API.GraphImageType)type, width, height );
		}

		public void SaveReport( System.String fileName, DalleVex.API3.ReportExportFormat format )
		{
			this.Instance.SaveReport( fileName, (DalleVex.API.ReportExportFormat)format );
		}

		public void CopyToClipboard()
		{
			this.Instance.CopyToClipboard( );
		}

		public DalleVex.API3.Graph AddDerivedResult(DalleVex.API3.MeasurementResultTypeEnum derivedResultType )
		{
			// The result type goes through ToMeasurementResultType, and the inner graph that comes
			// back is wrapped as a plain Graph, not as a RatioToneMeterGraph.
			return new DalleVex.API3.Graph(this.Instance.AddDerivedResult( derivedResultType.ToMeasurementResultType() ));
		}

		public DalleVex.API3.Graph AddDerivedResult( System.String derivedResultTypeName )
		{
			return new DalleVex.API3.Graph(this.Instance.AddDerivedResult( derivedResultTypeName ));
		}

		public void SetZoomPanToOriginal()
		{
			this.Instance.SetZoomPanToOriginal( );
		}

		// Implementation for ISequenceResultGraph
		public System.String Name
		{
			get { return this.Instance.Name; }
			set { this.Instance.Name = value; }
		}

        public System.Boolean IsValid
		{
			get { return this.Instance.IsValid; }
		}

		public DalleVex.API3.MeasurementResultTypeEnum ViewType
		{
			get { return this.Instance.ViewType.ToEnum(); }
		}

        public System.Boolean Checked
		{
			get { return this.Instance.Checked; }
			set { this.Instance.Checked = value; }
		}

        public System.Boolean IsSource
		{
			get { return this.Instance.IsSource; }
		}

        public System.Boolean IsDerived
		{
			get { return this.Instance.IsDerived; }
		}

		public System.Boolean IsDocked
		{
			get { return this.Instance.IsDocked; }
		}

		public void Dock()
		{
			this.Instance.Dock( );
		}

		public void Undock()
		{
			this.Instance.Undock( );
		}

	}
}
