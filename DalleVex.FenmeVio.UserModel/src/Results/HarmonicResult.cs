/*
 * Wraps a harmonic distortion result for graphing, grid display, export and reporting, reading its
 * data through the DistortionResultKind passed to the constructor. All channel views are filtered
 * to one chosen display channel. The constructor creates the display-channel setting, registers it
 * as a UI and report parameter and forwards its change event; Dispose later unhooks and releases
 * it. Most data reads run through InvokeServices.DoInvoke. GetValues turns the harmonic data into
 * XYValues, which feed export, acquisition counting, bar-graph points and sequence results. Limit
 * checks always pass and both limits report as disabled.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Results
{
	public class HarmonicResult : ResultBase,
		IVerticalBarGraph
	{
		/// <summary>
		/// Selected input channel, read by the channel filters, LegendTitle and DisplayChannel;
		/// Dispose sets it to null.
		/// </summary>
		private InputChannelSetting _displayChannelSetting;
		private DistortionResultKind _distortResultKind;
		internal HarmonicResult(ResultParameters resultParameters, DistortionResultKind config)
			: base(resultParameters, config)
		{
			_distortResultKind = config;

			_displayChannelSetting = new InputChannelResultSetting(this, config.DisplayChannel);
			// The handler attached here is detached in Dispose before the setting is disposed, so
			// the two steps must stay paired.
			_displayChannelSetting.ValueChanged += DisplayChannel_ValueChanged;
			AddParameter(ReportLabel.DISPLAY_CHANNEL, _displayChannelSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
		}

		private void DisplayChannel_ValueChanged(object sender, EventArgs e)
		{
			OnDisplayChannelChanged();
		}

		public IHarmonicDataChannelCollectionBase Data
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					// Yields null when either Data or Data.Value is missing, which is why
					// ActiveGraphChannels, AcquisitionCount, GetGridData and NumBarsPerChannel
					// test for null first.
					if (_distortResultKind.Data != null)
					{
						if (_distortResultKind.Data.Value != null)
						{
							return _distortResultKind.Data.Value.AsHarmonic();
						}
					}
					return null;
				});
			}
		}

		public override bool IncludeSummarySheetInDataExport
		{
			get { return false; }
		}

		public override InputChannelSetting DisplayChannelSetting
		{
			get { return _displayChannelSetting; }
		}

		public override string LegendTitle
		{
			get { return _displayChannelSetting.Text; }
		}

		public override IEnumerable<GraphChannel> GraphChannelsForProperties
		{
			// Keeps only the display channel but, unlike ActiveGraphChannels, does not require
			// Data.IsActive, so property panels can list a channel that has no active data.
			get { return base.ActiveGraphChannels.Where(gc => gc.Channel == _displayChannelSetting.Value); }
		}

		public override IEnumerable<GraphChannel> ActiveGraphChannels
		{
			// Data is read again for every graph channel, each time through DoInvoke.
			get { return base.ActiveGraphChannels.Where(gc => gc.Channel == _displayChannelSetting.Value && Data != null && Data.IsActive(gc.Channel, gc.ChannelIndex)); }
		}

		public override IEnumerable<GraphChannel> ActiveGraphChannelsForGrid(bool secondary)
		{
			// Only index-0 entries pass, so the grid gets one column per channel.
			return base.ActiveGraphChannelsForGrid(secondary).Where(gc => gc.ChannelIndex == 0);
		}

		public override bool PassedLimitChecks
		{
			get { return true; }
		}

		public override bool PassedLowerLimitCheckOnChannel(int ch)
		{
			return true;
		}

		public override bool PassedUpperLimitCheckOnChannel(int ch)
		{
			return true;
		}

		public override HelpContextId HelpId
		{
			get
			{
				// The distortion graph help topic is used only when the base result has no topic
				// of its own.
				HelpContextId id = base.HelpId;
				if (id == HelpContextId.None)
				{
					return HelpContextId.DistortGraph;
				}
				else
				{
					return id;
				}
			}
		}

		internal override void ImportData(string fileName, MeasurementProgressEventHandler progress, long resultid, string notes = null)
		{

		}

		#region Data Export
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			var xyValues = GetValues();

			xyValues.ExportData(fileName, xUnit, yUnit);
		}

		public XYValues GetValues()
		{
			return InvokeServices.DoInvoke<XYValues>(() =>
			{
				var references = SetupContext.UnitReferences.Value;
				// Requires Data to be non-null; the result is dereferenced directly.
				var omData = Data.GetOmDataChannelCollection();
				// X values go to the X-axis display unit and Y values to the left-axis display
				// unit, both converted with the current unit references.
				var converted = omData.GetConvertedCollection(XAxisModel.DisplayUnit, LeftAxisModel.DisplayUnit, references);
                return new XYValues(converted, Name, references, GetChannelNames(omData.DataSet), null, null);
			});
		}

		private string[] GetChannelNames(DataSet dataSet)
		{
			var gs = GetGraphChannels(dataSet, false);
			if (gs != null)
			{
				// One label per channel, taken from its index-0 graph channel; an empty array when
				// GetGraphChannels returns null.
				return gs.Where(ch => ch.ChannelIndex == 0).Select(ch => ch.Label).ToArray();
			}
			return new string[] { };
		}

		public override string[] GetDataSetNames(bool includeAllDataSets)
		{
			// With data present the list holds at most two names, e.g. includeAllDataSets true
			// gives the all-data-sets entry followed by the harmonic type name with the number 1.
			if (_distortResultKind.Data.Value != null)
			{
				List<string> names = new List<string>();

				if (includeAllDataSets)
				{
					names.Add(UserModelResources.AllDataSets);
				}

				names.Add(string.Format("{0} {1}", ResourceService.GetString(DataType.Harmonic), 1));

				return names.ToArray();
			}
			return base.GetDataSetNames(includeAllDataSets);
		}

		protected override bool HasDataSet(int dataSetIndex)
		{
			// The index is not consulted: every data set counts as present once AcquisitionCount
			// is 1.
			return AcquisitionCount > 0;
		}

		public override int AcquisitionCount
		{
			get
			{
				if (Data == null)
				{
					return 0;
				}
				// Every read rebuilds XYValues through GetValues.
				var xyValues = GetValues();
				if (xyValues != null)
				{
					for (int i = 0; i < xyValues.Count; i++)
					{
						// Returns 1 at the first channel with any X values, so the count is only
						// ever 0 or 1.
						if (xyValues.GetXValues(i,xyValues.XUnit).Length != 0)
						{
							return 1;
						}
					}
				}
				return 0;
			}
		}

		public override object[,] GetGridData(int row = 0, int rowcount = -1, VerticalAxis vertAxis = VerticalAxis.Primary)
		{
			if (Data == null)
			{
				// Without data the grid gets a 0×0 array; otherwise X is in Unit.Harmonic and Y in
				// the Y-axis display unit.
				return new object[0, 0];
			}
			return Data.GetOmDataChannelCollection().GetValuesXY(Unit.Harmonic, YAxisModel.DisplayUnit, false, SetupContext.UnitReferences.Value);
		}

		protected FakeSpreadsheet.SheetView GetExportDataSheet(string xUnitStr, string yUnitStr, bool[] selectedChannels, MeasurementProgressEventHandler progress, bool secondary)
		{
			var xyValues = GetValues();
			// The unit strings are resolved against the axis display units before building the
			// sheet data, while the strings themselves label the sheet.
			Unit xAxisUnit = UnitServices.GetUnitFromStringExact(xUnitStr, XAxisModel.DisplayUnit, true);
			Unit yAxisUnit = UnitServices.GetUnitFromStringExact(yUnitStr, YAxisModel.DisplayUnit, true);
			var dataAsObjects = xyValues.GetSheetData(selectedChannels, xAxisUnit, yAxisUnit);

			return DataExportHelper.PopulateSheet(Name, string.Empty, xyValues.GetChannelNames(selectedChannels), dataAsObjects, xUnitStr, yUnitStr, progress);
		}

		public IGraphAxis Axis
		{
			get
			{
				// The bar graph's axis is the left axis model.
				return LeftAxisModel;
			}
		}

		public override InputChannelIndex DisplayChannel
		{
			get
			{
				// The setting stores an int, so values are cast to and from InputChannelIndex.
				return (InputChannelIndex)(_displayChannelSetting.Value);
			}
			set
			{
				_displayChannelSetting.Value = (Int32)value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The null check makes a second Dispose skip the setting teardown.
			if (_displayChannelSetting != null)
			{
				_displayChannelSetting.ValueChanged -= DisplayChannel_ValueChanged;

				_displayChannelSetting.Dispose();
				_displayChannelSetting = null;
			}
			_distortResultKind = null;
			base.Dispose(disposing);
		}

		public override FakeSpreadsheet.SheetView GetExportDataSheet(DataSet acquisition, bool[] selectedChannels, MeasurementProgressEventHandler progress)
		{
			var xyValues = GetValues();
			// Values use the axis display units, while the sheet is labelled with XAxisModel.Unit
			// and YAxisModel.Unit.
			var dataAsObjects = xyValues.GetSheetData(selectedChannels, XAxisModel.DisplayUnit, YAxisModel.DisplayUnit);
			return DataExportHelper.PopulateSheet(Name, string.Empty, xyValues.GetChannelNames(selectedChannels), dataAsObjects, XAxisModel.Unit, YAxisModel.Unit, progress);
		}
		#endregion

		public override bool IsLowerLimitEnabled
		{
			get { return false; }
		}

		public override bool IsUpperLimitEnabled
		{
			get { return false; }
		}

		public override SequenceResult GetSequenceResult(string errorMessage)
		{
            // Pass state comes from ResultKind.UserPassed rather than from limit checks, which are
            // fixed to pass here.
            return new SequenceResult(InputIndex, ResultID, GetValues(), ViewType, Measurement.SignalPathName, Measurement.Name, Measurement.ContextRecord.ContextType, XAxisModel.Unit, LeftAxisModel.Unit, false, null, false, null, errorMessage, ResultKind.UserPassed.Value);
        }

		public override Reports.ReportSection.Result SerializeReportSummary(Reports.ReportSection section, ISequenceResult sequenceResult,
			LimitEvalType limitEval)
		{
			// When no sequence result is supplied, one is built with an empty error message.
			sequenceResult = sequenceResult ?? GetSequenceResult(string.Empty);
			return MeasurementReportHelper.SerializeDistortionProductReportSummary(sequenceResult, ResultID, Name, ViewType, ResultKind.FieldName, ResultKind.FieldNameIndex, section, limitEval, GetMeasuredTime(), HeaderLabels);
		}

		public override void SerializeResultParameters(Reports.ReportSection.Result result)
		{
			result.AddParameter(ReportLabel.X_UNIT, XAxisModel.Unit);
			// The Y unit is filed under the right-Y label when the view type name contains
			// "Ratio", otherwise under the left-Y label.
			result.AddParameter(ViewType.ToString().Contains("Ratio") ? ReportLabel.RIGHT_Y_UNIT : ReportLabel.LEFT_Y_UNIT, LeftAxisModel.Unit);
			base.SerializeResultParameters(result);
		}

		internal string[] HeaderLabels
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					if (Data != null)
					{
						// One header text per X label of the harmonic data; null when there is no
						// data.
						return Data.XLabels.Select(l => l.Text).ToArray();
					}
					return null;
				});
			}
		}

		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit)
		{
			// The channel is cast to int to select its series from freshly built XYValues.
			return InvokeServices.DoInvoke(() => GetValues().GetPointArray((int)ch, xUnit, yUnit));
		}

		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit)
		{
			return GetValues((InputChannelIndex)ch, xUnit, yUnit);
		}

		public GraphPoint[] GetValues(InputChannelIndex ch)
		{
			// Defaults to the X-axis unit and the left-axis unit.
			return InvokeServices.DoInvoke(() => GetValues(ch, XAxisModel.Unit, LeftAxisModel.Unit));
		}

		public GraphPoint[] GetVales(int ch)
		{
			return GetValues((InputChannelIndex)ch);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit)
		{
			return InvokeServices.DoInvoke(() => GetValues().GetStringPointArray((int)ch, xUnit, yUnit));
		}

		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit)
		{
			return GetText((InputChannelIndex)ch, xUnit, yUnit);
		}

		public GraphStringPoint[] GetText(InputChannelIndex ch)
		{
			return InvokeServices.DoInvoke(() => GetText(ch, XAxisModel.Unit, LeftAxisModel.Unit));
		}

		public GraphStringPoint[] GetText(int ch)
		{
			return GetText((InputChannelIndex)ch);
		}

		public int NumBarsPerChannel
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					var data = Data;
					if (data == null)
					{
						// One bar per X label; falls back to 1 when there is no data.
						return 1;
					}
					return data.XLabels.Count;
				});
			}
		}

		private TraceStyle GetTraceStyle(int traceIndex, int harmIndex)
		{
			var info = new DataChannelInfo(traceIndex, harmIndex);
			TraceStyle style;
			// A custom style stored in ResultKind.CustomTraceStyles under this DataChannelInfo
			// wins; otherwise the default style for that key is used.
			if (ResultKind.CustomTraceStyles.Value.TryGetValue(info, out style))
			{
				return style;
			}
			return GetDefaultTraceStyle(info);
		}

		private void SetTraceStyle(int traceIndex, int harmIndex, TraceStyle ts)
		{
			var info = new DataChannelInfo(traceIndex, harmIndex);
			SetDataInfoStyle(info, ts);
		}

		public Color GetTraceColor(int channelIndex, int traceIndex)
		{
			// channelIndex fills the first DataChannelInfo slot and traceIndex the second,
			// matching GetTraceStyle's traceIndex and harmIndex.
			return InvokeServices.DoInvoke(() => GetTraceStyle(channelIndex, traceIndex).Color);
		}

		public void SetTraceColor(int channelIndex, int traceIndex, Color color)
		{
			InvokeServices.DoInvoke(() =>
			{
				var style = GetTraceStyle(channelIndex, traceIndex);
				// The stored style is built from the current style plus the new color, then saved
				// under the same DataChannelInfo key.
				SetTraceStyle(channelIndex, traceIndex, new TraceStyle(style, color));
			});
		}

		public void ResetTraceStyle(int channelIndex, int traceIndex)
		{
			InvokeServices.DoInvoke(() =>
			{
				ResetTraceStyle(new DataChannelInfo(channelIndex, traceIndex));
			});
		}

		public override void OnChannelColumnSelected(int ch)
		{
			base.OnChannelColumnSelected(ch);
			// Setting DisplayChannel writes the setting's Value, which can raise ValueChanged and
			// so reach OnDisplayChannelChanged.
			DisplayChannel = (InputChannelIndex)ch;
		}
	}

}
