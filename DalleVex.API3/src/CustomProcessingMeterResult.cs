/*
 * Wraps an API.ICustomProcessingMeterResult for COM clients, forwarding its custom-processing
 * properties and its meter, graph, result-state and docking members. Properties is read straight
 * from the instance. Axis, Limits, Title, Result and AddDerivedResult cast it to IMeterGraph or
 * IGraph, and each of those throws InvalidCastException if the object lacks that interface. Every
 * member that returns a wrapper builds a new one per call. Arrays are passed back exactly as the
 * instance returns them.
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
	public sealed class CustomProcessingMeterResult
	{
		/// <summary>
		/// Set once by the constructor; every member reaches the result through it.
		/// </summary>
		internal API.ICustomProcessingMeterResult Instance { get; }

		/// <summary>
		/// Stores the instance as given, with no null check.
		/// </summary>
		internal CustomProcessingMeterResult(API.ICustomProcessingMeterResult instance)
		{
			Instance = instance;
		}

		#region ICustomProcessingMeterResult specific
		public CustomProcessingProperties Properties
		{
			// Read without a cast here, but still wrapped in a new CustomProcessingProperties on
			// each read.
			get { return new CustomProcessingProperties(Instance.Properties); }
		}
		#endregion

		#region IMeterGraph
		public GraphAxis Axis
		{
			// Casts to API.IMeterGraph before reading the axis and wraps it in a new GraphAxis
			// each time.
			get { return new GraphAxis(((API.IMeterGraph)Instance).Axis); }
		}

		public MeterLimits Limits
		{
			// Same cast, wrapping the limits in a new MeterLimits.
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
			// [In] ref marshals the selection array into the call only; the array itself goes to
			// the instance.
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
			// Converted with ToAP on read and ToColor on write rather than cast.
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
				// Each API type is converted with ToEnum in the instance's order. An empty list
				// gives an empty array, and a null list throws in the foreach.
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
			// The image type is cast by number; the second overload also forwards width and height
			// unchecked.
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
			// Converts the enum with ToMeasurementResultType, adds through the IGraph cast and
			// wraps the result in a new Graph.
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
			// Read-only; converted with ToEnum rather than a cast.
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
		/// Dock and Undock only forward; IsDocked reads the instance's current state.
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
	}
}
