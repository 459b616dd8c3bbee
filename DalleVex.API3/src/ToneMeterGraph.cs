/*
 * Gives COM clients a tone meter graph by passing each property and method through to the wrapped
 * API object in Instance. Before each call it casts Instance to IMeterGraph, IGraph,
 * ISequenceResultGraph or IDockableWindowBase, according to where the member is declared. API enum
 * values are mapped by casts or ToEnum-style helpers and colors by ToAP and ToColor. Nested
 * objects such as the axis, limits, title and result get fresh API3 wrappers each time they are
 * read, and Instance is the only state.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region ToneMeterGraph
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ToneMeterGraph
	{
		/// <summary>
		/// Assigned only in the constructor. With no null check there, a null API object surfaces
		/// later as a NullReferenceException from whichever member is used first.
		/// </summary>
		internal DalleVex.API.IToneMeterGraph Instance { get; private set; }
		internal ToneMeterGraph(DalleVex.API.IToneMeterGraph instance)
		{
			this.Instance = instance;
		}

		#region IToneMeterGraph implementation

		public int ToneCount => Instance.ToneCount;

		public bool IsSelectedToneCrosstalk => Instance.IsSelectedToneCrosstalk;

		/// <summary>
		/// The setter hands the index straight to the API; no check against ToneCount happens in
		/// this wrapper.
		/// </summary>
		public int SelectedToneIndex 
		{
			get { return Instance.SelectedToneIndex; }
			set { Instance.SelectedToneIndex = value; }
		}

		public string[] Tones => Instance.Tones;

		#endregion // IToneMeterGraph implementation

		#region IMeterGraph implementation

		public GraphAxis Axis => new GraphAxis(((DalleVex.API.IMeterGraph)Instance).Axis);

		public MeterLimits Limits => new MeterLimits(((DalleVex.API.IMeterGraph)Instance).Limits);

		public int ChannelCount => ((DalleVex.API.IMeterGraph)Instance).ChannelCount;

		public string[] ChannelNames => ((DalleVex.API.IMeterGraph)Instance).ChannelNames;

		public double[] GetValues()
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetValues();
		}

		public double[] GetValues(string Unit)
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetValues(Unit);
		}

		public string[] GetText()
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetText();
		}

		public string[] GetText(string Unit)
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetText(Unit);
		}

		public void ExportData(string fileName, string unit)
		{
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit);
		}

		public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels)
		{
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
		}

		/// <summary>
		/// selectedChannels is a ref parameter here but is forwarded by value, so a reassignment
		/// inside the API cannot reach the caller; append is passed through as given.
		/// </summary>
		public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append)
		{
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
		}

		public string GetTraceName(int traceIndex)
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetTraceName(traceIndex);
		}

		public void SetTraceName(int traceIndex, string name)
		{
			((DalleVex.API.IMeterGraph)Instance).SetTraceName(traceIndex, name);
		}

		public APColor GetTraceColor(int traceIndex)
		{
			return ((DalleVex.API.IMeterGraph)Instance).GetTraceColor(traceIndex).ToAP();
		}

		/// <summary>
		/// APColor is converted with ToColor before reaching the API; GetTraceColor applies ToAP on
		/// the way back.
		/// </summary>
		public void SetTraceColor(int traceIndex, APColor color)
		{
			((DalleVex.API.IMeterGraph)Instance).SetTraceColor(traceIndex, color.ToColor());
		}

		public void ResetTraceStyle(int traceIndex)
		{
			((DalleVex.API.IMeterGraph)Instance).ResetTraceStyle(traceIndex);
		}

		public void FitDataToView()
		{
			((DalleVex.API.IMeterGraph)Instance).FitDataToView();
		}

		#endregion // IMeterGraph implementation

		#region IGraph implementation

		public bool IsVisible => ((DalleVex.API.IGraph)Instance).IsVisible;

		public GraphTitle Title => new GraphTitle(((DalleVex.API.IGraph)Instance).Title);

		public DynamicResultGraph Result => new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result);

		/// <summary>
		/// Returned by a plain cast of the API value rather than a new wrapper, unlike Title and
		/// Result above.
		/// </summary>
		public TelviRixInputSelection Input => (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input;
				
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				// Each access allocates a new list and array, and the loop maps each API result
				// type through ToEnum in order. An API list of two types yields two enums, and a
				// null API list throws NullReferenceException from the foreach.
				List<MeasurementResultTypeEnum> out_MeasurementResultTypeEnum = new List<MeasurementResultTypeEnum>();
				foreach(API.MeasurementResultType item_MeasurementResultType in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
				{
					out_MeasurementResultTypeEnum.Add(item_MeasurementResultType.ToEnum());
				}
				return out_MeasurementResultTypeEnum.ToArray();
			}
		}

		public string[] DerivedResultTypeNames => ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames;

		public DateTime TimeStamp => ((DalleVex.API.IGraph)Instance).TimeStamp;

		public string Message => ((DalleVex.API.IGraph)Instance).Message;

		public void Show()
		{
			((DalleVex.API.IGraph)Instance).Show();
		}

		public void Save(string filename, GraphImageType type)
		{
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		/// <summary>
		/// The format is cast to the API ReportExportFormat by numeric value, with no check that
		/// the value is defined there.
		/// </summary>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		public void CopyToClipboard()
		{
			((DalleVex.API.IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// The API returns its derived graph, which is wrapped as a plain Graph; the enum is first
		/// converted with ToMeasurementResultType.
		/// </summary>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		public void SetZoomPanToOriginal()
		{
			((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
		}

		#endregion // IGraph implementation

		#region ISequenceResultGraph implementation

		public string Name 
		{
			get { return ((DalleVex.API.ISequenceResultGraph)Instance).Name; }
			set { ((DalleVex.API.ISequenceResultGraph)Instance).Name = value; } 
		}

		public bool IsValid => ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;

		/// <summary>
		/// ToEnum maps the API view type into the COM-facing MeasurementResultTypeEnum.
		/// </summary>
		public MeasurementResultTypeEnum ViewType => ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum();

		public bool Checked 
		{
			get { return ((DalleVex.API.ISequenceResultGraph)Instance).Checked; }
			set { ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value; }
		}

		public bool IsSource => ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;

		public bool IsDerived => ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;
		
		#endregion // ISequenceResultGraph implementation

		#region IDockableWindowBase implementation

		public bool IsDocked => ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;

		public void Dock()
		{
			((DalleVex.API.IDockableWindowBase)Instance).Dock();
		}

		public void Undock()
		{
			((DalleVex.API.IDockableWindowBase)Instance).Undock();
		}

		#endregion // IDockableWindowBase implementation
	}
	#endregion // ToneMeterGraph
}
