#region Using directives

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using GraphChannel = DalleVex.FenmeVio.UserModel.Results.GraphChannel;
using DalleVex.Common;

#endregion

namespace DalleVex.FenmeVio.UserModel.Results
{
	public class MeterResult : ResultBase, IMeterGraph, IInternalMeter
	{
		#region Constructor
		public MeterResult(ResultParameters resultParameters, MeterKind config)
			: base(resultParameters, config)
		{
			meterConfig = config;
			// Limits are built from this configuration together with the setup's unit references.
			MeterLimitsSettings = new MeterLimits(config, resultParameters.Setup.UnitReferences);
		}
		#endregion
		#region Public Members
		/// <inheritdoc />
		public override bool PanZoomVisible
		{
			get
			{
				// Pan and zoom are hidden for amplitude and scaled data axes and shown for every
				// other axis type.
				switch (ViewType.DataAxis)
				{
					case AxisDataType.Amplitude:
					case AxisDataType.Scaled:
						return false;
					default:
						return true;
				}
			}
		}

		/// <summary>
		/// Subscriptions are forwarded to the display-unit setting, so the handlers are held by
		/// that setting and not by this object.
		/// </summary>
		public event EventHandler DisplayUnitChanged
		{
			add { meterConfig.Graph.DataAxis.DisplayUnit.ValueChanged += value; }
			remove { meterConfig.Graph.DataAxis.DisplayUnit.ValueChanged -= value; }
		}

		/// <summary>
		/// This should never be called by the API. It will be called by Excel.
		/// </summary>
		public virtual IEnumerable<string> ReadingColumnNames
		{
			// A single column named after the result, matching the single array from
			// GetReadingValues.
			get { yield return Name; }
		}

		/// <summary>
		/// This should never be called by the API. It will be called by Excel.
		/// </summary>
		public virtual IEnumerable<double[]> GetReadingValues(string unitStr)
		{
			yield return GetValues().GetValues(unitStr);
		}

		public MeterKind MeterConfig => meterConfig;

		public MeterChannelsKind MeterChannels => meterConfig.MeterChannels;

		/// <summary>
		/// Null until a reading exists.
		/// </summary>
		public OmMeterDataChannelCollection Data => LatestReading?.AsMeter();

		public Unit InternalUnit
		{
			get { return meterConfig.Graph.DataAxis.DisplayUnit.Value; }
			// Only units in the same family as the current display unit are accepted. Any other
			// unit leaves the setting unchanged and throws UnitsAreIncompatible as an API
			// exception.
			set
			{
				if (UnitServices.IsInSameFamily(InternalUnit, value))
				{
					meterConfig.Graph.DataAxis.DisplayUnit.Value = value;
					return;
				}
				throw CoreError.UnitsAreIncompatible.MakeException().ToAPException();
			}
		}

		/// <summary>
		/// Gets the unit to use for axis display.
		/// </summary>
		/// <value>The unit string.</value>
		public string Unit
		{
			get { return InvokeServices.DoInvoke(() => InternalUnit.GetUnitString()); }
			// The string is parsed against the current unit, and the result goes through the same
			// family check as InternalUnit.
			set { InvokeServices.DoInvoke(() => InternalUnit = value.GetUnitFromStringExact(InternalUnit)); }
		}

		/// <summary>
		/// Gets the unit options for meter result baesd on input unit.
		/// </summary>
		/// <value>List of unit strings.</value>
		public string[] UnitList => InvokeServices.DoInvoke<string[]>(() => InternalUnit.GetUnitFamily().Select(u => u.GetUnitString()).ToArray());

		/// <summary>The channels of the meter: those of its reading, or before one (a meter the run gave no reading), those its input measures.</summary>
		public override int ChannelCount => Data?.Length ?? SetupContext?.Inputs(InputIndex)?.NumTraces.Value ?? 0;

		public override string GetInputChannelName(int ch)
		{
			var origChannelName = base.GetInputChannelName(ch);
			var meterData = Data;
			// Channel names carried by the latest reading take priority when they include ch. With
			// no reading, or too few names, the base name is used.
			return meterData?.ChannelNames != null && meterData.ChannelNames.Length > ch
				? meterData.ChannelNames[ch] : origChannelName;
		}

		/// <summary>
		/// Gets text values, with units, for each measured reading.
		/// </summary>
		/// <param name="unit">The units to show in.</param>
		/// <returns>An array of strings, specifying the values and units of each measured reading.</returns>
		public string[] GetText(string unit)
		{
			return InvokeServices.DoInvoke<string[]>(() => GetValues().GetText(unit));
		}

		public bool TrackFirstLimitChannel
		{
			get { return InvokeServices.DoInvoke(() => meterConfig.TrackFirstCh.Value); }
			set { InvokeServices.DoInvoke(() => meterConfig.TrackFirstCh.Value = value); }
		}

		/// <summary>
		/// The only data set is the meter data set 0. A new list is built on every call.
		/// </summary>
		public override List<DataSet> AllDataSets => new List<DataSet>(new[] { new DataSet(DataType.Meter, 0) });

		public override bool PassedLimitChecks
		{
			// Passes only when both the lower and upper checks pass.
			get { return PassedLowerLimitCheck && PassedUpperLimitCheck; }
		}

		/// <summary>
		/// Checks the meter readings against the lower limit, and returns the results
		/// for each channel, as an array of booleans.
		/// </summary>
		/// <returns>An array of booleans indicating whether the limit passed on each channel. True means passed</returns>
		public bool[] PassedLowerLimitOnChannels()
		{
			return GetValues().PassedLowerLimitOnChannels;
		}

		/// <summary>
		/// Checks the measurement readings against the upper limit, and returns the results
		/// for each channel, as an array of booleans.
		/// </summary>
		/// <returns>An array of booleans indicating whether the limit passed on each channel. True means passed</returns>
		public bool[] PassedUpperLimitOnChannels()
		{
			return GetValues().PassedUpperLimitOnChannels;
		}

		public bool InternalPassedLimitCheckOnChannel(int ch)
		{
			return MeterLimitsSettings.LowerLimit.PassedLimitCheckOnChannel(ch) && MeterLimitsSettings.UpperLimit.PassedLimitCheckOnChannel(ch);
		}

		public override bool PassedLowerLimitCheckOnChannel(int ch)
		{
			return MeterLimitsSettings.LowerLimit.PassedLimitCheckOnChannel(ch);
		}

		public override bool PassedUpperLimitCheckOnChannel(int ch)
		{
			return MeterLimitsSettings.UpperLimit.PassedLimitCheckOnChannel(ch);
		}

		/// <summary>
		/// Returns the list of channels that have failed limits. If no limits are in effect, the return value will be 0.
		/// Channels are returned as a one-based number, i.e. A1=1, A2=2, B1=3, B2=4, etc.
		/// </summary>
		public List<int> FailedLimitChannels => meterConfig.GetChannelInfoFailedLimits(SetupContext.UnitReferences.Value);

		public override SequenceResult GetSequenceResult(string errorMessage)
		{
			return new SequenceResult(
			InputIndex,
			ResultID,
			new MeterValues(this),
			Unit,
			Measurement.SignalPathName,
			Measurement.Name,
			Measurement.ContextRecord.ContextType,
			errorMessage,
			ResultKind.UserPassed.Value);
		}

		#region IMeterGraph Members
		/// <summary>
		/// Gets a value indicating whether measurements have passed their upper limit check.
		/// For each channel, the amount measured must be less than or equal to the upper
		/// limit value.
		/// <para/> If a limit is not enabled, the check is passed for all channels. 
		/// </summary>
		public virtual bool PassedUpperLimitCheck
		{
			get
			{
				return InvokeServices.DoInvoke(() => MeterLimitsSettings.UpperLimit.PassedLimitChecks);
			}
		}

		/// <summary>
		/// Gets a value indicating whether measurements passed their lower limit check.
		/// For each channel, the amount measured must be greater than or equal to 
		/// the lower limit value.
		/// <para/>If a limit is not enabled, the check is passed for all channels.
		/// </summary>
		public virtual bool PassedLowerLimitCheck
		{
			get
			{
				return InvokeServices.DoInvoke(() => MeterLimitsSettings.LowerLimit.PassedLimitChecks);
			}
		}
		#endregion IMeterGraph Members
		#endregion
		#region Protected Members
		/// <inheritdoc />
		protected SheetView GetExportDataSheet(string xUnitStr, bool[] selectedChannels, MeasurementProgressEventHandler progress)
		{
			// Null means every channel is exported.
			selectedChannels = selectedChannels ?? AppendedGraphResultBase.AllChannelsSelected;
			var vals = GetValues();
			return DataExportHelper.PopulateSheet("", vals.ChannelNames,
				ReadingColumnNames, GetReadingValues(xUnitStr), selectedChannels,
				vals.Name, xUnitStr,
				vals.LowerLimitEnabled, vals.LowerLimitValues, vals.PassedLowerLimitOnChannels,
				vals.UpperLimitEnabled, vals.UpperLimitValues, vals.PassedUpperLimitOnChannels);

		}
		#endregion
		#region Visualization
		/// <inheritdoc />
		public override object[,] GetGridData(int row = 0, int rowcount = -1, VerticalAxis vertAxis = VerticalAxis.Primary)
		{
			// Row, rowcount and vertAxis are ignored. The result has one row per reading, with the
			// graph channel in column 0 and its text in column 1.
			var vals = GetText();
			var ret = new object[vals.Length, 2];
			for (var i = 0; i < vals.Length; i++)
			{
				// GraphChannels must have at least as many entries as there are readings, or this
				// index goes out of range.
				ret[i, 0] = GraphChannels.ElementAt(i);
				ret[i, 1] = vals[i];
			}

			return ret;
		}
		#endregion
		#region Implementation of IResultGraph
		/// <inheritdoc />
		public override SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
		{
			return GetExportDataSheet(Unit, selectedChannels, progress);
		}
		#endregion
		#region IMeterGraph Members
		/// <summary>
		/// Gets the lower limit of this meter result.
		/// </summary>
		[Obsolete("Use MeterLimitSettings.Lower instead", true)]
		IMeterLimit IMeterGraph.LowerLimit => MeterLimitsSettings.LowerLimit;

		/// <summary>
		/// Gets the upper and lower meter result limits.
		/// </summary>
		public IMeterLimits Limits => MeterLimitsSettings;

		/// <summary>Raised when a channel passes or fails its limits anew, or a limit is switched on or off.</summary>
		public event EventHandler PassedLimitChecksChanged
		{
			add { MeterLimitsSettings.PassedLimitChecksChanged += value; }
			remove { MeterLimitsSettings.PassedLimitChecksChanged -= value; }
		}

		/// <summary>
		/// Export the measurement results to a comma-separated values (CSV) file.
		/// </summary>
		/// <param name="fileName">A string that specifies the location of the output file.</param>
		/// <param name="unit">A string that specifies the units of measurement to use when exporting the data.</param>
		/// <remarks>
		/// <para>
		/// The unit argument can refer to any unit of the same family as the measurement's
		/// output.
		/// </para>
		/// </remarks>
		public void ExportData(string fileName, string unit)
		{
			// Exports all channels and does not append.
			ExportData(fileName, unit, null, false);
		}

		/// <summary>
		/// Export the measurement results to a comma-separated values (CSV) file.
		/// </summary>
		/// <param name="fileName">A string that specifies the location of the output file.</param>
		/// <param name="unit">A string that specifies the units of measurement to use when exporting the data.</param>
		/// <param name="selectedChannels">A boolean array that specifies which channels to export; if null, the full results are exported.</param>
		/// <remarks>
		/// <para>
		/// The unit argument can refer to any unit of the same family as the meter's
		/// output.
		/// </para>
		/// <para>
		/// Setting each flag to true in the selectedChannels parameter causes the associated channel's measurement results are exported. Export order proceeds from left to right across
		/// the graph's X-axis. If the selectedChannels parameter is null, the full measurement's
		/// results are exported. If the selectedChannels parameter is non-null, its length must
		/// be equal to <see cref="IMeterGraph.ChannelCount"/>.
		/// </para>
		/// <para>
		/// When exporting a measurement's results, meter limits are also exported.
		/// </para>
		/// </remarks>
		public void ExportData(string fileName, string unit, bool[] selectedChannels)
		{
			// Exports without appending.
			ExportData(fileName, unit, selectedChannels, false);
		}

		#region Excel Exports

		/// <summary>Exports data to Excel</summary>
		public void ExportData(string fileName, string unitStr, bool[] selectedChannels, bool append)
		{
			InvokeServices.DoInvoke(() =>
			{
				using (var ba = BlockingActionFactory.CreateBlockingAction(
									reportProgress => DoExport(reportProgress, fileName, unitStr, selectedChannels, append), true))
				{
					ba.Start();

					// The blocking action keeps the export's exception, and it is rethrown here on
					// the calling side.
					if (ba.Exception != null)
					{
						var exception = ba.Exception;
						// Unwraps one level of reflection wrapping, so the real cause is what gets
						// classified.
						if (exception is System.Reflection.TargetInvocationException)
						{
							exception = exception.InnerException;
						}
						// API exceptions pass through as they are. Anything else is wrapped as
						// EmbeddedScriptThrewException.
						if (exception is APException)
						{
							throw exception;
						}
						throw ApiExtensions.MakeException(APError.EmbeddedScriptThrewException, exception);
					}
				}
			});
		}
		#endregion



		#region SOAP/remoting Only Methods

		internal override void ImportData(string fileName, MeasurementProgressEventHandler progress, long resultid, string notes = null)
		{
			// Base function not implemented
		}

		#endregion SOAP/remoting Only Methods
		#endregion

		#region RepeatedStarts Graph Info

		private GraphChannel GetGraphChannel(int traceIndex)
		{
			// traceIndex counts only active channels and is range-checked against them.
			var chs = ActiveGraphChannels.ToList();
			UserModelUtils.CheckRange(traceIndex, chs.Count);
			return chs[traceIndex];
		}

		/// <summary>
		/// Gets the name of the specified trace.
		/// </summary>
		/// <param name="traceIndex">The index of the trace (channel) to query for its name.</param>
		/// <returns>The name of the trace.</returns>
		public string GetTraceName(int traceIndex)
		{
			return InvokeServices.DoInvoke(() => GetGraphChannel(traceIndex).Label);
		}

		/// <summary>
		/// Sets the name of the specified trace.
		/// </summary>
		/// <param name="traceIndex">The index of the trace (channel) to set its name.</param>
		/// <param name="name">The text to set the name of the trace to.</param>
		public void SetTraceName(int traceIndex, string name)
		{
			InvokeServices.DoInvoke(() => GetGraphChannel(traceIndex).Label = name);
		}

		/// <summary>
		/// Gets the color of the specified trace.
		/// </summary>
		/// <param name="traceIndex">The index of the trace (channel) to query for its color.</param>
		/// <returns>The color of the specified trace.</returns>
		public Color GetTraceColor(int traceIndex)
		{
			return InvokeServices.DoInvoke(() => GetGraphChannel(traceIndex).Color);
		}

		/// <summary>
		/// Sets the color of the specified trace.
		/// </summary>
		/// <param name="traceIndex">The index of the trace (channel) to set the color on.</param>
		/// <param name="color">The color value to set the trace to.</param>
		public void SetTraceColor(int traceIndex, Color color)
		{
			InvokeServices.DoInvoke(() => GetGraphChannel(traceIndex).Color = color);
		}

		/// <summary>
		/// Resets (clears and regenerates) the specified trace's style settings (name, color, etc).
		/// </summary>
		/// <param name="traceIndex">The index of the trace (channel) to reset its visual style on.</param>
		public void ResetTraceStyle(int traceIndex)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Meter results have a single data set with index 0, as AllDataSets shows.
				base.ResetTraceStyle(new DataChannelInfo(DataType.Meter, 0, traceIndex, 0));
			});
		}

		#endregion RepeatedStarts Graph Info

		private void DoExport(
			MeasurementProgressEventHandler progress,
			string fileName, string unitStr, 
			bool[] selectedChannels, bool append)
		{
			using (var ss = new FakeSpreadsheet())
			{
				// Starts empty with three text columns. AddMeasurementSummaryToSheet adds the
				// rows.
				var summary = new SheetView(UserModelResources.SummaryTitle)
				{
					RowCount = 0,
					ColumnCount = 3,
					Tag = ExportSheetType.Summary,
					DefaultStyle =
					{
						CellType = new TextCellType()
					}
				};

				// The data sheet is added before the summary sheet, so it comes first in the
				// exported file.
				ss.Sheets.Add(GetExportDataSheet(unitStr, selectedChannels, progress));

				var vals = GetValues();
				// The result is identified by the measurement's full name and this result's name,
				// joined by a dot; a bench meter, which has no measurement, by its name.
				var resName = Measurement != null ? $"{Measurement.FullName}.{Name}" : Name;
				DataExportHelper.AddMeasurementSummaryToSheet(summary, resName, "", UserModelResources.ColumnHeader_Channel,
					vals.Count, vals.ChannelNames, vals.PassedLowerLimitOnChannels, vals.PassedUpperLimitOnChannels,
					LowerLimit.Enabled, UpperLimit.Enabled);

				ss.Sheets.Add(summary);

				DataExportHelper.ExportSpreadsheet(ss, fileName, true, append, progress);
			}
		}

		public override bool IsDataSetActive(DataSet ds)
		{
			// Every data set is reported active, since a meter has only data set 0.
			return true;
		}

		private bool disposed;
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				try
				{
					// Managed members are released only on explicit disposal. The finalizer path
					// leaves them alone. After disposal meterConfig and MeterLimitsSettings are
					// null, so members that use them cannot be called.
					if (disposing)
					{
						meterConfig = null;
						MeterLimitsSettings.Dispose();
						MeterLimitsSettings = null;
					}
				}
				finally
				{
					// Base disposal runs even if releasing the limits throws.
					base.Dispose(disposing);
				}
			}
			disposed = true;
		}

		internal override string DataName => XAxisModel.AxisName;
		internal MeterLimits MeterLimitsSettings { get; private set; }

		/// <summary>
		/// Holds -1 until set. This class stores the value but never reads it.
		/// </summary>
		private int decimalPrecision = -1;

		~MeterResult()
		{
			Dispose(false);
		}

		private MeterKind meterConfig;

		private MeterValues values;

		private readonly object remoteNotifyLock = new object();

		/// <summary>
		/// Bundles the remote handlers and their event args into the single argument passed to the
		/// background worker.
		/// </summary>
		private struct InvokeData
		{
			public readonly Delegate[] invokeList;
			public readonly MeterValuesChangedEventArgs args;

			public InvokeData(Delegate[] list, MeterValuesChangedEventArgs e)
			{
				invokeList = list;
				args = e;
			}
		}

		#region IMeterGraph Members
		/// <summary>
		/// Gets an object that specifies information about the X-axis.
		/// </summary>
		/// <value>An object that specifies information about the X-axis.</value>
		/// <remarks>
		/// <para>
		/// The meter measurement does not have a visible X-axis. The X-axis information
		/// provided by this object can still be used to set the unit of measurement used
		/// to display the measurement's results.
		/// </para>
		/// </remarks>
		public IGraphAxis Axis => XAxisModel;

		/// <summary>
		/// For internal use only. This event is used to notify XML .NET wrapper interface that a reading value has changed.
		/// </summary>
		public event EventHandler ValuesChangedInternal;

		/// <summary>
		/// This method allows duck-typing from SummaryViews
		/// </summary>
		double[] IMeterGraph.GetValues()
		{
			return InvokeServices.DoInvoke(() => GetValues().GetValues(Unit));
		}
		#endregion

		protected override void OnDataValueChanged()
		{
			OnMeterValuesChanged();

			base.OnDataValueChanged();
		}
		#region Private Members
		protected void OnMeterValuesChanged()
		{
			MeterValuesChangedEventArgs args = null;
			// ValuesChangedInternal fires outside the lock. Its args object is reused for
			// ValuesChanged, so both events receive the same MeterValuesChangedEventArgs instance.
			if (ValuesChangedInternal != null)
			{
				args = new MeterValuesChangedEventArgs(Values);
				ValuesChangedInternal(this, args);
			}
			// Local handlers run synchronously while holding the lock on this object. bw_DoWork
			// takes a separate lock around each remote call, so remote calls never block local
			// notifications.
			lock (this)
			{
				if (ValuesChanged != null)
				{
					var invokeList = ValuesChanged.GetInvocationList();
					if (args == null)
					{
						args = new MeterValuesChangedEventArgs(Values);
					}
					var badHandlers = new List<Delegate>();
					foreach (MeterValuesChangedEventHandler t in invokeList)
					{
						// A handler counts as remote when either the delegate or its target is a
						// transparent proxy. Remote handlers are not called here, so a slow or
						// unreachable listener cannot stall this thread or the local handlers that
						// follow.
						if (RemotingServices.IsTransparentProxy(t) || RemotingServices.IsTransparentProxy(t.Target))
						{
							badHandlers.Add(t);
							continue;
						}
						t(this, args);
					}
					if (badHandlers.Count > 0)
					{
						var bw = new BackgroundWorker();
						bw.DoWork += bw_DoWork;
						bw.RunWorkerCompleted += BwOnRunWorkerCompleted;
						// A new worker is started for each notification that has remote handlers.
						// It carries a copy of those handlers and the shared args, so later
						// changes to ValuesChanged do not affect this batch.
						bw.RunWorkerAsync(new InvokeData(badHandlers.ToArray(), args));
					}
				}
			}
		}

		private void BwOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
		{
			// Unhooks both handlers and disposes the worker, since every notification with remote
			// handlers creates its own.
			var bw = (BackgroundWorker)sender;
			bw.DoWork -= bw_DoWork;
			bw.RunWorkerCompleted -= BwOnRunWorkerCompleted;
			bw.Dispose();
		}

		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			var data = (InvokeData)e.Argument;
			foreach (MeterValuesChangedEventHandler valuesChangedEventHandler in data.invokeList)
			{
				lock (remoteNotifyLock)
				{
					try
					{
						// Each remote call takes the lock on its own. A handler that fails does
						// not stop the handlers after it.
						valuesChangedEventHandler(this, data.args);
					}
					catch (SocketException)
					{
						// A socket or remoting failure removes the handler, so later notifications
						// skip a listener that can no longer be reached. The same applies at the
						// next catch.
						ValuesChanged -= valuesChangedEventHandler;
					}
					catch (RemotingException)
					{
						ValuesChanged -= valuesChangedEventHandler;
					}
					catch (Exception ex)
					{
						// Any other exception is only reported, and the handler stays subscribed.
						InvokeServices.DoInvoke(() => ErrorService.ReportError(
														new APException(ResourceService.GetString(APError.Unknown), APError.Unknown, ex), false));
					}
				}
			}

		}
		#endregion
		/// <summary>
		/// Gets a MeterValues object that contains the measured results for the measurement,
		/// along with additional values computed from those results, such as limit checks.
		/// </summary>
		/// <returns>A MeterValues object that contains the measured results for the measurement,
		/// along with additional values computed from those results.</returns>
		public MeterValues GetValues()
		{
			// One MeterValues instance is created on first use and then refreshed in place. A
			// reference returned by an earlier call therefore shows the newest readings, not a
			// snapshot.
			if (values == null)
			{
				values = new MeterValues(this);
			}
			else
			{
				values.UpdateValues(this);
			}
			return values;
		}

		/// <summary>
		/// An event that occurs after new readings are made.
		/// </summary>
		public event MeterValuesChangedEventHandler ValuesChanged;

		/// <summary>
		/// Gets measurement values for each measured channel.
		/// <para>If a channel did not make a measurement, the value for the associated item in the returned array will be <see cref="double.NaN"/>.</para>
		/// <para>If no measurements have been made yet, an empty array will be returned.</para>
		/// </summary>
		/// <param name="unit">The units of measurement to use.</param>
		/// <returns>An array of measured values of each channel.</returns>
		/// <remarks>
		/// <para>
		/// The unit argument can refer to any unit of the same family as the meter's
		/// output.
		/// </para>
		/// <para>
		/// The values in the array are associated with channels in the order they appear
		/// on the graph (from left to right).
		/// </para>
		/// </remarks>
		public double[] GetValues(string unit)
		{
			return InvokeServices.DoInvoke(() => GetValues().GetValues(unit));
		}
		/// <summary>
		/// Gets text values, with units, for each measured reading.
		/// </summary>
		/// <returns>An array of strings, specifying the values and units of each measured reading.</returns>
		/// <remarks>
		/// The order of the returned array is the same as the order of the results shown in the graph
		/// or listed in the summary pane.
		/// </remarks>
		public string[] GetText()
		{
			return InvokeServices.DoInvoke(() => GetValues().GetText(Unit));
		}

		/// <summary>
		/// Gets a <see cref="IMeterValues"/> object that contains the measured results for the measurement,
		/// along with additional values computed from those results, such as limit checks.
		/// </summary>
		/// <value>A <see cref="IMeterValues"/> object that contains the measured results for the measurement,
		/// along with additional values computed from those results.</value>
		public IMeterValues Values => InvokeServices.DoInvoke(() => GetValues());

		/// <summary>
		/// Gets the upper limit used for a measurement's results.
		/// </summary>
		/// <value>The upper limit.</value>
		/// <remarks>
		/// <note>
		/// The unit to be used for the limit is the same unit used to display the measurement.
		/// This unit can be obtained and set by the <see cref="GraphAxis.Unit"/> property of
		/// the <see cref="Axis"/> property.
		/// </note>
		/// </remarks>
		public MeterLimitValueCollection UpperLimit => MeterLimitsSettings.UpperLimit;
		/// <summary>
		/// Gets the lower limit used for a measurement's results.
		/// </summary>
		/// <value>The lower limit.</value>
		/// <remarks>
		/// <note>
		/// The unit to be used for the limit is the same unit used to display the measurement.
		/// This unit can be obtained and set by the <see cref="GraphAxis.Unit"/> property of
		/// the <see cref="Axis"/> property.
		/// </note>
		/// </remarks>
		public MeterLimitValueCollection LowerLimit => MeterLimitsSettings.LowerLimit;

		/// <summary>
		/// Clears all limits for this meter result. This includes upper and lower channel-specific limits.
		/// </summary>
		public void ClearLimits()
		{
			MeterLimitsSettings.Clear();
		}

		/// <summary>
		/// Gets the upper limit of this meter result.
		/// </summary>
		IMeterLimit IMeterGraph.UpperLimit => MeterLimitsSettings.UpperLimit;


		/// <summary>
		/// Returns a String that represents the current Object.
		/// </summary>
		/// <returns>A String that represents the current Object.</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Returns or sets the decimal precision.
		/// </summary>
		public int DecimalPrecision
		{
			get
			{
				return decimalPrecision;
			}
			set
			{
				decimalPrecision = value;
			}
		}
		/// <inheritdoc />
		public IBoolSetting TrackFirstChannelSetting => MeterLimitsSettings.TrackFirstChannelSetting;

		#region SummaryView code
		/// <summary>
		/// NaN marks a channel without a limit. Only the first ChannelCount entries are checked,
		/// and zero channels gives false.
		/// </summary>
		private bool AnyValid(MeterLimitValueCollection limitValues)
		{
			for (var i = 0; i < ChannelCount; i++)
			{
				if (!double.IsNaN(limitValues.GetValue(i))) { return true; }
			}
			return false;
		}

		/// <inheritdoc />
		public override bool IsLowerLimitEnabled
		{
			get
			{
				return LowerLimit.Enabled && AnyValid(MeterLimitsSettings.LowerLimit);
			}
		}

		/// <inheritdoc />
		public override bool IsUpperLimitEnabled
		{
			get
			{
				return MeterLimitsSettings.UpperLimit.Enabled && AnyValid(MeterLimitsSettings.UpperLimit);
			}
		}


		public override string[] GetDataSetNames(bool includeAllDataSets)
		{
			// A reading counts as present only when the configuration holds data and not every
			// value is NaN. The same test is used in HasDataSet and AcquisitionCount.
			if (meterConfig.Data.Value != null && !Data.IsAllNan)
			{
				var list = new List<string>();
				if (includeAllDataSets)
				{
					list.Add(UserModelResources.AllDataSets);
				}
				list.AddRange(DataSets.Select(d => d.Name));

				return list.ToArray();
			}
			return base.GetDataSetNames(includeAllDataSets);
		}

		protected override bool HasDataSet(int dataSetIndex)
		{
			return meterConfig.Data.Value != null && !Data.IsAllNan;
		}

		public override int AcquisitionCount
		{
			get
			{
				// A meter keeps a single reading, so the count is only ever 0 or 1.
				return (meterConfig.Data.Value != null && !Data.IsAllNan) ? 1 : 0;
			}
		}

		/// <inheritdoc />
		public override ReportSection.Result SerializeReportSummary(ReportSection section,
			ISequenceResult sequenceResult, LimitEvalType limitEval)
		{
			var unitRefs = Measurement.ContextRecord.UnitReferences.Value;
			var displayUnit = XAxisModel.DisplayUnit;
			// sequences do not convert units, so if this is a sequence result
			// don't use GetValues
			if (sequenceResult != null)
			{
				// A limit counts as enabled only if its check is on and at least one channel value
				// is not NaN, matching AnyValid for live results.
				var upLimits = sequenceResult.GetMeterUpperLimitValues();
				var upEnabled = sequenceResult.UpperLimitCheckEnabled && upLimits.Any(d => !double.IsNaN(d));
				var loLimits = sequenceResult.GetMeterLowerLimitValues();
				var loEnabled = sequenceResult.LowerLimitCheckEnabled && loLimits.Any(d => !double.IsNaN(d));
				var meterVals = sequenceResult.GetMeterValues();
				return SerializeMeterReportSummary(ResultID, Name, ResultKind.FieldName, ResultKind.FieldNameIndex, section, ViewType, unitRefs, meterVals,
					displayUnit, upEnabled, upLimits, loEnabled, loLimits,
					ch => sequenceResult.ChannelNames[ch], sequenceResult.PassedUpperLimitCheckOnChannel,
					sequenceResult.PassedLowerLimitCheckOnChannel, GetMeasuredTime(), limitEval);
			}
			// This local shadows the cached field. Readings are taken in the unit held by the
			// values object.
			var values = Values;
			return SerializeMeterReportSummary(ResultID, Name, ResultKind.FieldName, ResultKind.FieldNameIndex, section, ViewType, unitRefs, values.GetValues(values.Unit),
				displayUnit, IsUpperLimitEnabled, values.UpperLimitValues, IsLowerLimitEnabled, values.LowerLimitValues,
				this.GetInputChannelName, MeterLimitsSettings.UpperLimit.PassedLimitCheckOnChannel, MeterLimitsSettings.LowerLimit.PassedLimitCheckOnChannel,
				GetMeasuredTime(), limitEval);

		}
		private delegate string GetChannelNameDelegate(int ch);
		private delegate bool PassedLimitOnChannelDelegate(int ch);

		private static ReportSection.Result SerializeMeterReportSummary(long resultId, string resultName,
			string fieldname, int sequenceIndex,
			ReportSection section, MeasurementResultType resultType,
			Core.IReferencedValues unitRefs,
			double[] meterVals,
			Unit unit,
			bool upperLimitEnabled, double[] upperLimitVals,
			bool lowerLimitEnabled, double[] lowerLimitVals,
			GetChannelNameDelegate getChannelName,
			PassedLimitOnChannelDelegate passedUpperLimitCheckOnChannel,
			PassedLimitOnChannelDelegate passedLowerLimitCheckOnChannel,
			string timestamp,
			LimitEvalType limitEval
			)
		{
			var limit = upperLimitEnabled || lowerLimitEnabled;
			// A verdict the user set (UserPassed or UserFailed) is kept unchanged. Otherwise it is
			// derived: None when no limit is enabled, Failed as soon as any channel fails either
			// check, and Passed otherwise.
			if (limitEval != LimitEvalType.UserPassed && limitEval != LimitEvalType.UserFailed)
			{
				if (!limit)
				{
					limitEval = LimitEvalType.None;
				}
				else
				{
					limitEval = LimitEvalType.Passed;
					for (var i = 0; i < meterVals.Length; i++)
					{
						if (!passedUpperLimitCheckOnChannel(i) || !passedLowerLimitCheckOnChannel(i))
						{
							limitEval = LimitEvalType.Failed;
							break;
						}
					}
				}
			}
			var result = new ReportSection.MeterResult(resultId, resultName, resultType, fieldname, sequenceIndex, limitEval, timestamp);
			// Declared outside the loop and assigned only for enabled limits. A disabled limit
			// therefore stays null on every reading.
			double? lowerLimit = null, upperLimit = null;
			// create data for serialization
			for (var ch = 0; ch < meterVals.Length; ch++)
			{
				// Stays None when no limit is enabled, so readings get no pass or fail mark.
				var highlight = UserModelImageDescriptor.None;
				// Labels are one-based, so channel 0 takes the MeterReading label with index 1.
				var labelEnum = CoreUtils.GetIndexedEnum<ReportLabel>("MeterReading", ch + 1);
				var channelName = getChannelName(ch);
				if (limit)
				{
					if (!passedUpperLimitCheckOnChannel(ch) || !passedLowerLimitCheckOnChannel(ch))
					{
						highlight = UserModelImageDescriptor.SequenceFail;
					}
					else
					{
						highlight = UserModelImageDescriptor.SequencePass;
					}
					if (upperLimitEnabled)
					{
						upperLimit = upperLimitVals[ch];
					}
					if (lowerLimitEnabled)
					{
						lowerLimit = lowerLimitVals[ch];
					}
				}
				result.AddMeterReading(labelEnum, channelName, unitRefs, unit, meterVals[ch], lowerLimit, upperLimit, highlight);
			}
			section.AddResult(result);
			return result;
		}

		#endregion
		public void SetLimit(int ch, double val, bool isupper)
		{
			// When the first channel is tracked, every write goes to channel 0's limit and ch is
			// ignored.
			var idx = TrackFirstLimitChannel ? 0 : ch;
			if (isupper)
			{
				meterConfig.MeterChannels[idx].UpperLimit.Value = val;
			}
			else
			{
				meterConfig.MeterChannels[idx].LowerLimit.Value = val;
			}
		}
		public bool EnabledLimit(LimitType type)
		{
			return type == LimitType.Upper ? IsUpperLimitEnabled : IsLowerLimitEnabled;
		}
		/// <inheritdoc/>
		public override HelpContextId HelpId
		{
			get
			{
				var help = base.HelpId;
				// Falls back to the bar graph help topic when the base class has none.
				return help == HelpContextId.Unknown ? HelpContextId.BarGraph : help;
			}
		}

		public Color GetTraceColor(DataChannelInfo ch)
		{
			var graphChannel = GraphChannels.FirstOrDefault(gc => gc.Matches(ch));
			// Transparent means no graph channel matches ch.
			if (graphChannel == null) return Color.Transparent;
			return graphChannel.Color;
		}

		public double[] GetBaseValues()
		{
			// Values are given in the base unit of the current display unit's family.
			return GetValues(InternalUnit.GetBaseUnit().GetUnitString());
		}
	}
}
