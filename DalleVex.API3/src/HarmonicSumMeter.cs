/*
 * Wraps an IHarmonicSumMeter in a COM-visible class and exposes its harmonic selection. It also
 * exposes the members it reaches by casting the same instance to IMeterGraph, IGraph,
 * ISequenceResultGraph and IDockableWindowBase. Every member forwards straight to the wrapped
 * object, and the class keeps no state of its own. Enums are cast between this namespace and
 * DalleVex.API by value, colors and result types go through conversion helpers, and object results
 * are wrapped in fresh API3 objects on every read. The explicit interface casts throw
 * InvalidCastException if the wrapped instance does not implement that interface.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;
using System.Collections.Generic;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class HarmonicSumMeter
    {
        /// <summary>
        /// Set once by the constructor and never reassigned, so every member below talks to the
        /// same underlying meter.
        /// </summary>
        internal IHarmonicSumMeter Instance { get; }
        internal HarmonicSumMeter(IHarmonicSumMeter instance)
        {
            Instance = instance;
        }
		/// <summary>
		/// Reads and writes pass straight through, with no validation or caching here.
		/// </summary>
		public bool AllHarmonics {
			get{
				return Instance.AllHarmonics;
			}
			set{
				Instance.AllHarmonics = value;
			}
		}

		/// <summary>
		/// The API3 DiscreteHarmonicIndex is cast by its numeric value to the DalleVex.API enum, so
		/// both enums must keep matching underlying values.
		/// </summary>
		public bool GetHarmonicSelected (DiscreteHarmonicIndex harmonicIndex) {
			return Instance.GetHarmonicSelected((DalleVex.API.DiscreteHarmonicIndex)harmonicIndex);
		}

		/// <summary>
		/// Uses the same by-value enum cast as GetHarmonicSelected.
		/// </summary>
		public void SetHarmonicSelected (DiscreteHarmonicIndex harmonicIndex, bool selected) {
			Instance.SetHarmonicSelected((DalleVex.API.DiscreteHarmonicIndex)harmonicIndex, selected);
		}

		/// <summary>
		/// Each read builds a new GraphAxis wrapper around the current axis, so two reads return
		/// distinct wrapper objects.
		/// </summary>
		public GraphAxis Axis {
			get{
				return new GraphAxis((((DalleVex.API.IMeterGraph)Instance).Axis));
			}
		}

		public MeterLimits Limits {
			get{
				return new MeterLimits((((DalleVex.API.IMeterGraph)Instance).Limits));
			}
		}

		public int ChannelCount {
			get{
				return (((DalleVex.API.IMeterGraph)Instance).ChannelCount);
			}
		}

		/// <summary>
		/// The array is returned as the underlying graph gives it; no copy is made here.
		/// </summary>
		public string[] ChannelNames {
			get{
				return (((DalleVex.API.IMeterGraph)Instance).ChannelNames);
			}
		}

		public double[] GetValues () {
			return (((DalleVex.API.IMeterGraph)Instance).GetValues());
		}

		/// <summary>
		/// Same as the parameterless overload, but the unit string is handed to the underlying
		/// graph for conversion.
		/// </summary>
		public double[] GetValues (string Unit) {
			return (((DalleVex.API.IMeterGraph)Instance).GetValues(Unit));
		}

		public string[] GetText () {
			return (((DalleVex.API.IMeterGraph)Instance).GetText());
		}

		public string[] GetText (string Unit) {
			return (((DalleVex.API.IMeterGraph)Instance).GetText(Unit));
		}

		public void ExportData (string fileName, string unit) {
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit);
		}

		/// <summary>
		/// The [In] ref form is for COM marshaling. The array is passed on without ref, so the
		/// callee cannot reassign the caller's variable.
		/// </summary>
		public void ExportData (string fileName, string unit, [In]ref bool[] selectedChannels) {
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
		}

		public void ExportData (string fileName, string unit, [In]ref bool[] selectedChannels, bool append) {
			((DalleVex.API.IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
		}

		public string GetTraceName (int traceIndex) {
			return (((DalleVex.API.IMeterGraph)Instance).GetTraceName(traceIndex));
		}

		public void SetTraceName (int traceIndex, string name) {
			((DalleVex.API.IMeterGraph)Instance).SetTraceName(traceIndex, name);
		}

		/// <summary>
		/// The underlying color is converted with ToAP on the way out; SetTraceColor converts back
		/// with ToColor.
		/// </summary>
		public APColor GetTraceColor (int traceIndex) {
			return (((DalleVex.API.IMeterGraph)Instance).GetTraceColor(traceIndex).ToAP());
		}

		public void SetTraceColor (int traceIndex, APColor  color) {
			((DalleVex.API.IMeterGraph)Instance).SetTraceColor(traceIndex, color.ToColor());
		}

		public void ResetTraceStyle (int traceIndex) {
			((DalleVex.API.IMeterGraph)Instance).ResetTraceStyle(traceIndex);
		}

		public void FitDataToView () {
			((DalleVex.API.IMeterGraph)Instance).FitDataToView();
		}
		public bool IsVisible {
            get{
				return ((DalleVex.API.IGraph)Instance).IsVisible;
			}
        }

		public GraphTitle Title {
			get{
				return (new GraphTitle(((DalleVex.API.IGraph)Instance).Title));
			}
		}

		public DynamicResultGraph Result {
			get{
				return (new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result));
			}
		}

		/// <summary>
		/// Unlike Axis, Title and Result, the input object is returned through a cast instead of
		/// being wrapped in a new object.
		/// </summary>
		public TelviRixInputSelection Input {
			get{
				return ((TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input);
			}
		}

		/// <summary>
		/// Builds a new array on each read by converting each underlying result type with ToEnum,
		/// keeping their order. An empty source gives an empty array.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes {
			get {
				var list = new List<MeasurementResultTypeEnum>();
				foreach (var item in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
					{
						list.Add(item.ToEnum());
					}
				return list.ToArray();
			}
		}

		public string[] DerivedResultTypeNames {
			get{
				return (((DalleVex.API.IGraph)Instance).DerivedResultTypeNames);
			}
		}

		public DateTime TimeStamp {
			get{
				return (((DalleVex.API.IGraph)Instance).TimeStamp);
			}
		}

		public string Message {
			get{
				return (((DalleVex.API.IGraph)Instance).Message);
			}
		}

		public void Show () {
			((DalleVex.API.IGraph)Instance).Show();
		}

		/// <summary>
		/// GraphImageType is cast by value to the DalleVex.API enum before saving.
		/// </summary>
		public void Save (string filename, GraphImageType type) {
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
		}

		public void Save (string filename, GraphImageType type, int width, int height) {
			((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

		public void SaveReport (string fileName, ReportExportFormat format) {
			((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
		}

		public void CopyToClipboard () {
			((DalleVex.API.IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// The enum is converted with ToMeasurementResultType. The new derived result is wrapped in
		/// a general Graph, not a HarmonicSumMeter.
		/// </summary>
		public Graph AddDerivedResult (MeasurementResultTypeEnum derivedResultType) {
			return (new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType())));
		}

		/// <summary>
		/// Name-based overload that uses the same Graph wrapping.
		/// </summary>
		public Graph AddDerivedResult (string derivedResultTypeName) {
			return (new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName)));
		}

		public void SetZoomPanToOriginal () {
			((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
		}
		public string Name {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).Name;
			}
			set{
				((DalleVex.API.ISequenceResultGraph)Instance).Name = value;
			}
		}
		public bool IsValid {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;
			}
		}
		/// <summary>
		/// The underlying view type is converted with ToEnum.
		/// </summary>
		public MeasurementResultTypeEnum ViewType {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum();
			}
		}
		public bool Checked {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).Checked;
			}
			set{
				((DalleVex.API.ISequenceResultGraph)Instance).Checked = value;
			}
		}
		public bool IsSource {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;
			}
		}
		public bool IsDerived {
			get{
				return ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;
			}
		}
        /// <summary>
        /// Docking members go through IDockableWindowBase on the same instance.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;
            }
        }
		public void Dock () {
			((DalleVex.API.IDockableWindowBase)Instance).Dock();
		}

		public void Undock () {
			((DalleVex.API.IDockableWindowBase)Instance).Undock();
		}
	}
}
