/*
 * Exposes an API.ICustomMeterGraph to COM clients by forwarding members grouped by the interface
 * they come from: custom-graph settings, meter data and export, general graph actions, result
 * state and docking. Most calls go straight to the instance. Axis, Limits, Title, Result and
 * AddDerivedResult cast it to a base interface and wrap the returned object in a new wrapper on
 * every call. Arrays from ChannelNames, GetValues and GetText are passed back exactly as the
 * instance returns them.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual generates a class interface exposing these public members to COM, for both
	/// early-bound and late-bound callers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public sealed class CustomMeterGraph
	{
		/// <summary>
		/// Set once by the constructor; every member reaches the graph through it.
		/// </summary>
		internal API.ICustomMeterGraph Instance { get; }

		internal CustomMeterGraph(API.ICustomMeterGraph instance)
		{
			Instance = instance;
		}

		#region ICustomMeterGraph specific
		/// <summary>
		/// The file path and the origin flag are passed to the instance unchanged; no check is made
		/// here.
		/// </summary>
		public string CustomDataFile
		{
			get { return Instance.CustomDataFile; }
			set { Instance.CustomDataFile = value; }
		}

		public bool CenterXAxisAtOrigin
		{
			get { return Instance.CenterXAxisAtOrigin; }
			set { Instance.CenterXAxisAtOrigin = value; }
		}

		public void Refresh()
		{
			Instance.Refresh();
		}
		#endregion

		#region IMeterGraph
		public GraphAxis Axis
		{
			// Casts to API.IMeterGraph and wraps the axis in a new GraphAxis on each read, so
			// callers holding two reads hold two wrappers.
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

		/// <summary>
		/// [In] ref lets COM callers pass the array by reference but marshals it into the call
		/// only; the array itself is then handed to the instance.
		/// </summary>
		public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels)
		{
			Instance.ExportData(fileName, unit, selectedChannels);
		}

		/// <summary>
		/// Same as the previous overload plus append, which is forwarded unchanged.
		/// </summary>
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
			// Trace colors cross the boundary through ToAP on read and ToColor on write.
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
				// Converts each API result type with ToEnum, in the order the instance lists them.
				// An empty list gives an empty array. A null list makes the foreach throw
				// NullReferenceException.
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
			// Converts the enum with ToMeasurementResultType, adds the result through the IGraph
			// cast and wraps the returned graph in a new Graph.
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
