/*
 * Wraps an API.ICustomProcessingDerivedMeterResult for COM clients. It has the same meter, graph,
 * result-state and docking members as CustomProcessingMeterResult. It adds settings for the source
 * data set it is computed from, plus a Source property that returns that graph. Members reach the
 * instance directly or through casts to ICustomProcessingMeterResult, IMeterGraph, IGraph and
 * IDerivedResult; each cast throws InvalidCastException if the object lacks that interface. Every
 * member that returns a wrapper builds a new one per call.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DalleVex.API3
{
	/// <summary>
	/// Contains results of type Custom Processing.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class CustomProcessingDerivedMeterResult
	{
		/// <summary>
		/// Set once by the constructor; all members, including the cast-based ones, reach this one
		/// object.
		/// </summary>
		internal API.ICustomProcessingDerivedMeterResult Instance { get; }

		/// <summary>
		/// Stores the instance as given, with no null check.
		/// </summary>
		internal CustomProcessingDerivedMeterResult(API.ICustomProcessingDerivedMeterResult instance)
		{
			Instance = instance;
		}

		#region ICustomProcessingDerivedMeterResult specific
		public CustomProcessingSourceDataType SourceDataType
		{
			// Read-only here; the value is cast by number into CustomProcessingSourceDataType.
			get { return (CustomProcessingSourceDataType)Instance.SourceDataType; }
		}

		public MeterDataSetType DataSetType
		{
			// Cast in both directions by numeric value, so the two MeterDataSetType enums must
			// match.
			get { return (MeterDataSetType)Instance.DataSetType; }
			set { Instance.DataSetType = (DalleVex.API.MeterDataSetType)value; }
		}

		public int SourceDataSet
		{
			// The index is forwarded as a plain int with no range check on this side.
			get { return Instance.SourceDataSet; }
			set { Instance.SourceDataSet = value; }
		}

		public SourceDataType SourceDataSetType
		{
			// Both directions cast between the two SourceDataType enums by number.
			get { return (SourceDataType)Instance.SourceDataSetType; }
			set { Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value; }
		}
		#endregion

		#region ICustomProcessingMeterResult specific
		public CustomProcessingProperties Properties
		{
			// Reached through a cast to API.ICustomProcessingMeterResult and wrapped in a new
			// CustomProcessingProperties on each read.
			get { return new CustomProcessingProperties(((API.ICustomProcessingMeterResult)Instance).Properties); }
		}
		#endregion

		#region IMeterGraph
		public GraphAxis Axis
		{
			// Casts to API.IMeterGraph; Limits below does the same and wraps in a new MeterLimits.
			get { return new GraphAxis(((API.IMeterGraph)Instance).Axis); }
		}

		public MeterLimits Limits
		{
			get { return new MeterLimits(((API.IMeterGraph)Instance).Limits); }
		}

		public int ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		public string[] ChannelNames
		{
			get { return Instance.ChannelNames; }
		}

		public double[] GetValues()
		{
			return Instance.GetValues();
		}

		public double[] GetValues(string Unit)
		{
			return Instance.GetValues(Unit);
		}

		public string[] GetText()
		{
			return Instance.GetText();
		}

		public string[] GetText(string Unit)
		{
			return Instance.GetText(Unit);
		}

		public void ExportData(string fileName, string unit)
		{
			Instance.ExportData(fileName, unit);
		}

		public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels)
		{
			// [In] ref marshals the selection array into the call only; the array is passed on to
			// the instance as is.
			Instance.ExportData(fileName, unit, selectedChannels);
		}

		public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append)
		{
			Instance.ExportData(fileName, unit, selectedChannels, append);
		}

		public string GetTraceName(int traceIndex)
		{
			return Instance.GetTraceName(traceIndex);
		}

		public void SetTraceName(int traceIndex, string name)
		{
			Instance.SetTraceName(traceIndex, name);
		}

		public APColor GetTraceColor(int traceIndex)
		{
			// Colors are converted with ToAP on read and ToColor on write.
			return Instance.GetTraceColor(traceIndex).ToAP();
		}

		public void SetTraceColor(int traceIndex, APColor color)
		{
			Instance.SetTraceColor(traceIndex, color.ToColor());
		}

		public void ResetTraceStyle(int traceIndex)
		{
			Instance.ResetTraceStyle(traceIndex);
		}

		public void FitDataToView()
		{
			Instance.FitDataToView();
		}

		#endregion

		#region IGraph
		public bool IsVisible
		{
			get { return Instance.IsVisible; }
		}

		public GraphTitle Title
		{
			get { return new GraphTitle(((API.IGraph)Instance).Title); }
		}

		public DynamicResultGraph Result
		{
			get { return new DynamicResultGraph(((API.IGraph)Instance).Result); }
		}

		public TelviRixInputSelection Input
		{
			get { return (TelviRixInputSelection)Instance.Input; }
		}

		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				// Builds the array by converting each API type with ToEnum, keeping the instance's
				// order. An empty list yields an empty array.
				var tempResult = new List<MeasurementResultTypeEnum>();
				foreach (var derivedResultType in Instance.DerivedResultTypes)
				{
					tempResult.Add(derivedResultType.ToEnum());
				}
				return tempResult.ToArray();
			}
		}

		public string[] DerivedResultTypeNames
		{
			get { return Instance.DerivedResultTypeNames; }
		}

		public DateTime TimeStamp
		{
			get { return Instance.TimeStamp; }
		}

		public string Message
		{
			get { return Instance.Message; }
		}

		public void Show()
		{
			Instance.Show();
		}

		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}

		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}

		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The enum goes through ToMeasurementResultType before the IGraph call, and the new
			// result comes back wrapped in a Graph.
			return new Graph(((API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}
		#endregion

		#region ISequenceResultGraph
		public string Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}

		public bool IsValid
		{
			get { return Instance.IsValid; }
		}

		public MeasurementResultTypeEnum ViewType
		{
			// Read-only; converted with ToEnum.
			get { return Instance.ViewType.ToEnum(); }
		}

		public bool Checked
		{
			get { return Instance.Checked; }
			set { Instance.Checked = value; }
		}

		public bool IsSource
		{
			get { return Instance.IsSource; }
		}

		public bool IsDerived
		{
			get { return Instance.IsDerived; }
		}
		#endregion

		#region IDockableWindowBase
		public bool IsDocked
		{
			get { return Instance.IsDocked; }
		}

		/// <summary>
		/// Dock and Undock only forward to the instance.
		/// </summary>
		public void Dock()
		{
			Instance.Dock();
		}

		public void Undock()
		{
			Instance.Undock();
		}
		#endregion

		#region IDerivedResult
		public Graph Source
		{
			// Casts to API.IDerivedResult and wraps the source in a new general Graph wrapper on
			// each read, not in a type matching the source's kind.
			get { return new Graph(((API.IDerivedResult)Instance).Source); }
		}
		#endregion
	}
}
