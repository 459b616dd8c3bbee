/*
 * Forwards measurement control from an API-facing object to callbacks supplied by a derived class,
 * and exposes that class's result collection for showing graphs, toggling, annotating, clearing
 * and exporting data sets. The constructor captures activate, start, generator and optional
 * silent-generator delegates. Start, Analyze and Generate first activate the measurement through
 * Show and then invoke the matching delegate. Derived classes supply Results and the sweep and
 * state members, and most members here run their work inside InvokeServices.DoInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public abstract class BenchModeMeasurementBase : MarshalByRefObject, IBenchModeMeasurement, IMeasurementBase, IDisposable, INotifyPropertyChanged
	{
		private readonly Action _activateMeasurement;
		private readonly Action<bool> _startMeasurement;
		private readonly Action _startGenerator;
		/// <summary>
		/// Optional. When it is null, Generate only activates the measurement and starts nothing.
		/// </summary>
		private readonly Action _startGeneratorSilently;

		public abstract DalleVex.FenmeVio.UserModel.Results.ResultCollection Results { get; }
		public abstract IEnumSetting InnerSweepParam { get; }
		public abstract NestedSweepSettings NestedSweepSettings { get; }
		/// <summary>
		/// Set once in the constructor and never changed afterwards.
		/// </summary>
		public BenchTestFunction Function { get; }
		public abstract bool IsStarted { get; }
		public abstract bool IsAnalyzing { get; }
		public abstract bool IsValidForFileInput { get; }

		protected BenchModeMeasurementBase(Action activateMeasurement, Action<bool> startMeasurement, Action startGenerator, BenchTestFunction function, Action startGeneratorSilently = null)
		{
			_activateMeasurement = activateMeasurement;
			_startGenerator = startGenerator;
			Function = function;

			_startMeasurement = startMeasurement;
			_startGeneratorSilently = startGeneratorSilently;
		}

		public void StartMeasurement(bool analyze)
		{
			// The flag selects plain start (false) or start-and-analyze (true). Start and Analyze
			// call this after Show.
			_startMeasurement(analyze);
		}

		public void StartGenerator()
		{
			_startGenerator();
		}

		public event EventHandler InnerSweepParamChanged;
		/// <summary>
		/// Derived classes override this to report that start-and-analyze is supported.
		/// </summary>
		public virtual bool AllowStartAndAnalyze => false;

		protected virtual void OnInnerSweepParamChanged()
		{
			InnerSweepParamChanged?.Invoke(this, EventArgs.Empty);
		}

		protected IGraph GetResult(MeasurementResultType resultType)
		{
			// The indexer result is cast to IGraph, so a result type whose entry is not an IGraph
			// throws InvalidCastException here.
			return InvokeServices.DoInvoke(() => (IGraph)Results[resultType]);
		}

		public bool Append
		{
			get => InvokeServices.DoInvoke(() =>
			{
				var setting = Results.AppendSetting;
				// Reads false when the collection has no append setting.
				return setting != null && setting.Value;
			});
			set => InvokeServices.DoInvoke(() =>
			{
				var setting = Results.AppendSetting;
				// When there is no append setting, the assignment is silently ignored.
				if (setting != null)
				{
					setting.Value = value;
				}
			});
		}

		public bool Repeat
		{
			get => InvokeServices.DoInvoke(() =>
			{
				var setting = Results.RepeatSetting;
				// Reads false when the collection has no repeat setting.
				return setting != null && setting.Value;
			});
			set => InvokeServices.DoInvoke(() =>
			{
				// When there is no repeat setting, the assignment is silently ignored.
				var setting = Results.RepeatSetting;
				if (setting != null)
				{
					setting.Value = value;
				}
			});
		}

		public void Start()
		{
			InvokeServices.DoInvoke(() =>
			{
				// The measurement is activated before it starts, so the start delegate always acts
				// on the shown measurement.
				Show();
				StartMeasurement(false);
			});
		}

		public void Analyze()
		{
			InvokeServices.DoInvoke(() =>
			{
				Show();
				StartMeasurement(true);
			});
		}

		public void Generate()
		{
			InvokeServices.DoInvoke(() =>
			{
				Show();
				// Uses the silent generator delegate rather than _startGenerator, which only
				// StartGenerator calls.
				_startGeneratorSilently?.Invoke();
			});
		}

		public bool HasError => Results.LastException != null;
		/// <summary>
		/// The value -1 stands for "no error" because there is no recorded exception.
		/// </summary>
		public APError LastErrorCode => Results.LastException?.ErrorCode ?? (APError)(-1);
		public string LastErrorMessage => Results.LastException?.Message ?? string.Empty;

		public void Stop()
		{
			InvokeServices.DoInvoke(() =>
			{
				if (IsStarted) Start();
			});
		}

		public void Show()
		{
			InvokeServices.DoInvoke(() =>
			{
				_activateMeasurement();
			});
		}

		public IGraphCollection Graphs => InvokeServices.DoInvoke(() => Results);

		public void ShowGraph(int index)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Checks the index against Results.Count before indexing, so an out-of-range value
				// fails here rather than inside the collection.
				UserModelUtils.CheckRange(index, Results.Count);
				Results[index].Show();
			});
		}

		public void ShowGraph(string name)
		{
			InvokeServices.DoInvoke(() =>
			{
				// An unknown name raises the API's GraphDoesNotExist error instead of an indexer
				// failure.
				if (!Results.ContainsResult(name))
					throw ApiExtensions.MakeException(APError.GraphDoesNotExist);
				Results[name].Show();
			});
		}

		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			// Callers pass a one-based dataIndex, and DataSet takes a zero-based one. For example,
			// dataIndex 1 becomes DataSet index 0. The sibling methods below convert the same way.
			InvokeServices.DoInvoke(() => Results.SetDataSetEnabled(new DataSet(dataType.ToDataType(), dataIndex - 1), show));
		}

		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return InvokeServices.DoInvoke(() =>
			{
				return Results.GetDataSetEnabled(new DataSet(dataType.ToDataType(), dataIndex - 1));
			});
		}

		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			InvokeServices.DoInvoke(() => Results.SetDataSetNotes(new DataSet(dataType.ToDataType(), dataIndex - 1), notes));
		}

		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return InvokeServices.DoInvoke(() => Results.GetDataSetNotes(new DataSet(dataType.ToDataType(), dataIndex - 1)));
		}

		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return InvokeServices.DoInvoke(() => Results.GetTimestamp(new DataSet(dataType.ToDataType(), dataIndex - 1)));
		}

		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			InvokeServices.DoInvoke(() => Results.ClearData(new DataSet(dataType.ToDataType(), dataIndex - 1)));
		}

		public void ClearData()
		{
			// DataSet.All clears every data set in one call.
			InvokeServices.DoInvoke(() => Results.ClearData(DataSet.All));
		}

		public void ExportData(string fileName, NumberOfGraphPoints graphPoints, bool append)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Exports the full import/export result list with the collection's current point
				// settings.
				DalleVex.FenmeVio.UserModel.Results.ResultCollection.DoExport(null, fileName, Results.ImportExportResultsList, null, append, true, false, null, false, false, null);
			});
		}

		public void ExportData(string fileName, NumberOfGraphPoints graphPoints, int pointCount, bool append)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Collects the current data-spec values so the finally block can restore them.
				List<StatebaseChange> cachedForModify = new List<StatebaseChange>();
				try
				{
					var exportResultList = Results.ImportExportResultsList;
					var changes = new List<StatebaseChange>();
					foreach (var result in exportResultList)
					{
						// Each result caches its spec before its temporary point-count change is
						// added, so cachedForModify always holds the pre-export values.
						result.CachDataSpec(cachedForModify);
						result.AddDataSpecChanges(changes, graphPoints, pointCount);
					}
					// The temporary point settings are committed before DoExport, so the export
					// uses graphPoints and pointCount.
					OmManager.Instance.CommitMultipleChanges(changes, false);
					DalleVex.FenmeVio.UserModel.Results.ResultCollection.DoExport(null, fileName, exportResultList, null, append, true, false, null, false, false, null);
				}
				finally
				{
					// Runs even if the commit or the export throws, so the measurement's original
					// data specs are put back.
					OmManager.Instance.CommitMultipleChanges(cachedForModify, false);
				}
			});
		}

		public IMeasurementExportSettings CreateExportSettings()
		{
			return InvokeServices.DoInvoke(() => new MeasurementExportSettings(Results));
		}

		public void ExportData(string fileName, IMeasurementExportSettings exportSettings)
		{
			InvokeServices.DoInvoke(() =>
			{
				// Only settings created by CreateExportSettings carry the Results and Channels
				// needed here. Any other implementation raises InternalError.
				var exportSettingsImpl = exportSettings as MeasurementExportSettings;
				if (exportSettingsImpl == null)
					throw ApiExtensions.MakeException(APError.InternalError);
				// Exports just the one data set the settings name, converting its one-based
				// DataIndex to zero-based as the data methods do.
				DalleVex.FenmeVio.UserModel.Results.ResultCollection.DoExport(null, fileName, exportSettingsImpl.Results, new DataSet(exportSettings.DataType.ToDataType(), exportSettings.DataIndex - 1),
					exportSettings.AppendIfExists, true, false, exportSettingsImpl.Channels, false, false, null);
			});
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Does nothing by default. Derived classes override it to release their own resources.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName fills in the calling property's name when no argument is given.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
