/*
 * Wraps a results list from the state layer as an API-facing collection of result objects, and
 * mirrors it in a local list that holds one wrapper per result kind. The constructor subscribes to
 * the list's insert, move, remove, active-result and data-set events, and `Dispose` unsubscribes
 * the same six handlers. Insert and move events rebuild the local order, creating missing wrappers
 * through a handler supplied at construction. Remove events raise this class's events before
 * disposing primary wrappers, because secondary wrappers are disposed by their primaries. Static
 * helpers export results to a spreadsheet file with per-result progress, and `ImportData` passes
 * converted data back through the parent context.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.Results
{
	public sealed class ResultCollection : MarshalByRefObject, IEnumerable<ResultBase>, IDisposable, IGraphCollection
	{
		/// <summary>
		/// One shared empty array, returned by `ResultTypes` when the parent context does not
		/// support dynamic results.
		/// </summary>
		private static readonly MeasurementResultType[] NoResults = new MeasurementResultType[0];
		
		/// <summary>
		/// Wrapper objects kept in the order last reported by `_resultsList`. Secondary wrappers
		/// may appear here too, so lookups that want a primary must check `IsSecondary`.
		/// </summary>
		private readonly List<ResultBase> results = new List<ResultBase>();
		/// <summary>
		/// The state-layer list that owns the result kinds and data-set infos. Every add, remove,
		/// move and sort goes through it, and it reports back through the events hooked in the
		/// constructor.
		/// </summary>
		private readonly IResultsList _resultsList;
		public MeasurementContextKind ParentContext { get; private set; }
		/// <summary>
		/// Reference comparison, so this is true only for the exact list instance passed to the
		/// constructor.
		/// </summary>
		internal bool IsResultList(IResultsList list)
		{
			return _resultsList == list;
		}

		public BoolSetting AppendSetting { get; private set; }
		public BoolSetting RepeatSetting { get; private set; }
		/// <summary>
		/// All six subscriptions made here are removed in `Dispose`, which must run before this
		/// object is dropped while the list lives on. The Append and Repeat settings are wrapped
		/// only when the list provides them, so either property can be null.
		/// </summary>
		internal ResultCollection(MeasurementContextKind context, IResultsList resultsList, NewResultKindHandler newResultHandler)
		{
			ParentContext = context;
			_resultsList = resultsList;
			_handleNewResult = newResultHandler;
			_resultsList.ResultsInsertedOrMoved += ResultList_ItemInsertedOrMoved;
			_resultsList.ResultRemoved += ResultList_ItemsRemoved;
			_resultsList.ActiveResultChanged += ActiveResult_ValueChanged;
			_resultsList.DataSetInfos.ItemInserted += DataSetInfosOnItemInserted;
			_resultsList.DataSetInfos.ItemsRemoved += DataSetInfosOnItemsRemoved;
			_resultsList.DataSetInfos.ListChanged += DataSetInfosOnListChanged;

			if (resultsList.Append != null)
			{
				AppendSetting = new BoolSetting(resultsList.Append);
			}

			if (resultsList.Repeat != null)
			{
				RepeatSetting = new BoolSetting(resultsList.Repeat);
			}
		}

		public bool IsBenchMode
		{
			// Returns false when `ParentContext` is null, which is the state after `Dispose`.
			get => ParentContext?.SetupContext.IsBenchMode ?? false;
		}

		public string Name
		{
			get { return _resultsList.Name; }
		}

		internal IEnumerable<DataSet> EnabledDataSets
		{
			get
			{
				// Deferred query: it re-reads each info's `Enabled` flag whenever it is
				// enumerated.
				return _resultsList.DataSetInfos.Items.Where(ds => ds.Enabled.Value).Select(ds => ds.DataSet);
			}
		}

		public IEnumerable<MeasurementResultType> PrimaryResultTypes
		{
			get
			{
				return _resultsList.GetPrimaryResultTypes(true, true);
			}
		}

		public IEnumerable<MeasurementResultType> UnsortedPrimaryResultTypes
		{
			get
			{
				return _resultsList.GetPrimaryResultTypes(true, false);
			}
		}

		/// <summary>
		/// For a secondary result, finds the primary kind whose `SecondaryResultGuid` string equals
		/// this result's GUID string and returns that kind's wrapper. The call can return null if
		/// no wrapper has been created for the primary yet. Non-secondary input, or a secondary
		/// with no matching primary, is returned unchanged.
		/// </summary>
		public ResultBase GetPrimaryFromResultKind(ResultBase result)
		{
			if (result.IsSecondary)
			{
				var guid = result.ResultKind.ResultGuid;
				foreach (var resultKind in _resultsList.Items)
				{
					if (resultKind.HasSecondary && resultKind.SecondaryResultGuid.Value.Equals(guid.ToString()))
					{
						return FindResult(resultKind);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// All three data-set list handlers funnel into `FireDataSetsChanged`, so subscribers get
		/// the same signal for inserts, removals and list resets.
		/// </summary>
		void DataSetInfosOnListChanged(object sender, EventArgs eventArgs)
		{
			FireDataSetsChanged();
		}

		void DataSetInfosOnItemsRemoved(IEnumerable<int> indeces)
		{
			FireDataSetsChanged();
		}

		void DataSetInfosOnItemInserted(int index, DataSetInfoKind elem)
		{
			FireDataSetsChanged();
		}

		public event EventHandler DataSetsChanged;
		public event EventHandler AfterDataSetsChanged;
		/// <summary>
		/// Both events are raised while holding the lock on this object, `DataSetsChanged` first.
		/// By the time `AfterDataSetsChanged` subscribers run, every first-phase handler has
		/// already finished.
		/// </summary>
		void FireDataSetsChanged()
		{
			lock (this)
			{
				EventHandler handler = DataSetsChanged;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
				handler = AfterDataSetsChanged;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		public bool GetDataSetEnabled(DataSet ds)
		{
			// The shown state that SetDataSetEnabled writes (Active is the set the last run measured into).
			var dsInfo = _resultsList.DataSetInfos[ds];
			return dsInfo != null && dsInfo.Enabled.Value;
		}

		/// <summary>
		/// Silently does nothing when the data set has no info entry in this list.
		/// </summary>
		public void SetDataSetEnabled(DataSet ds, bool enabled)
		{
			var dsInfo = _resultsList.DataSetInfos[ds];
			if (dsInfo != null)
			{
				dsInfo.Enabled.Value = enabled;
			}
		}
		
		public bool GetDataSetActive(DataSet ds)
		{
			var dsInfo = _resultsList.DataSetInfos[ds];
			return dsInfo != null && dsInfo.Active.Value;
		}

		public string GetDataSetNotes(DataSet ds)
		{
			var dsInfo = _resultsList.DataSetInfos[ds];
			// Unknown data sets give an empty string rather than null.
			return dsInfo == null ? string.Empty : dsInfo.Notes.Value;
		}

		public void SetDataSetNotes(DataSet ds, string notes)
		{
			var dsInfo = _resultsList.DataSetInfos[ds];
			if (dsInfo != null)
			{
				dsInfo.Notes.Value = notes;
			}
		}
		
		public int DataSetCount
		{
			get { return _resultsList.DataSetInfos.Length; }
		}

		public List<DataSet> DataSets
		{
			get { return _resultsList.DataSetInfos.Items.Select(v => v.DataSet).ToList(); }
		}

		public string GetDataSetName(int index)
		{
			UserModelUtils.CheckRange(index, _resultsList.DataSetInfos.Length);
			return _resultsList.DataSetInfos[index].DataSet.Name;
		}

		public DateTime GetTimestamp(DataSet dataSet)
		{
			return _resultsList.GetTimestamp(dataSet);
		}

		public bool CanImportData
		{
			// True only when the project is unlocked, at least one result exists and the edit rule
			// allows editing.
			get { return !OmManager.Instance.Statebase.ProjectLocked.Value && Count > 0 && CanEditDataSets; }
		}

		/// <summary>
		/// Data sets whose names contain "Custom" are not counted. For example, three data sets
		/// with one named "...Custom..." leave a count of 2, so the result is true if the project
		/// is unlocked and editing is allowed.
		/// </summary>
		public bool CanClearOrExportData 
		{
			get
            {
				var dataCount = DataSetCount;
                for (int i = 0; i < DataSetCount; i++)
				{
					if (GetDataSet(i).Name.Contains("Custom"))
                    {
						dataCount--;
                    }
                }
				bool locked = OmManager.Instance.Statebase.ProjectLocked.Value;
				return dataCount > 0 && !locked && CanEditDataSets;
			}
		}

		/// <summary>
		/// Evaluated on each read. `CanEditDataSetsChanged` forwards to the same rule's
		/// `ActiveChanged` event, so subscribers learn when to re-read it.
		/// </summary>
		public bool CanEditDataSets => _resultsList.DataSetInfos.CanEdit.IsActive(ActiveRuleType.HideDisable);
		public event EventHandler CanEditDataSetsChanged
		{
			add => _resultsList.DataSetInfos.CanEdit.ActiveChanged += value;
			remove => _resultsList.DataSetInfos.CanEdit.ActiveChanged -= value;
		}
		public DataSet GetDataSet(int index)
		{
			UserModelUtils.CheckRange(index, _resultsList.DataSetInfos.Length);
			return _resultsList.DataSetInfos[index].DataSet;
		}

		public event EventHandler DataSetInfoChanged
		{
			add { _resultsList.DataSetInfos.InfoChanged += value; }
			remove { _resultsList.DataSetInfos.InfoChanged -= value; }
		}
		
		public event EventHandler DataSetEnabledChanged
		{
			add { _resultsList.DataSetInfos.EnabledChanged += value; }
			remove { _resultsList.DataSetInfos.EnabledChanged -= value; }
		}


		public delegate void ActiveResultChangedDelegate(ResultBase result);
		public event ActiveResultChangedDelegate ActiveResultChanged;
		/// <summary>
		/// Maps the active kind back to its wrapper and raises `ActiveResultChanged` once. No event
		/// is raised when there are no subscribers or when no wrapper matches the active kind.
		/// </summary>
		void ActiveResult_ValueChanged(object sender, EventArgs e)
		{
			if (ActiveResultChanged != null)
			{
				var activeResult = _resultsList.ActiveResult;
				foreach (var r in results)
				{
					if (r.ResultKind == activeResult)
					{
						ActiveResultChanged(r);
						return;
					}
				}
			}
		}
		
		public ResultBase ActiveResult
		{
			get
			{
				var activerResultKind = _resultsList.ActiveResult;
				return results.FirstOrDefault(r => r.ResultKind == activerResultKind);
			}
			// A secondary value is replaced by the kind that names it as its secondary, so the
			// primary is made active. The value must not be null.
			set
			{
				var resultkind = value.ResultKind;
				if (resultkind.IsSecondary)
				{
					foreach (var resultKind in _resultsList.Items)
					{
						if (resultKind.SecondaryResultGuid.Value == resultkind.ResultGuid.ToString())
						{
							resultkind = resultKind;
							break;
						}
					}
				}
				OmManager.Instance.ChangeActiveResult(resultkind, ParentContext);
			}
		}

		public int Count
		{
			get { return results.Count; }
		}

		/// <summary>
		/// The last data set in list order whose type is a measured type, or null if there is none.
		/// </summary>
		public DataSet LastMeasureDataSet => DataSets.LastOrDefault(d => d.DataType.IsMeasured());
		public List<ImportExportResult> ImportExportResultsList
		{
			// Each valid primary result is added, followed directly by its secondary if it has
			// one. All entries are tied to the same last measured data set.
			get
			{
				var current = LastMeasureDataSet;
				var importExportResultList = new List<ImportExportResult>();
				foreach (var res in this)
				{
					if (!res.IsSecondary && res.IsValid)
					{
						importExportResultList.Add(new ImportExportResult(res, current));
						if (res.SecondaryResult != null)
						{
							importExportResultList.Add(new ImportExportResult(res.SecondaryResult, current));
						}
					}
				}

				return importExportResultList;
			}
		}

		public ResultBase[] ToArray()
		{
			return results.ToArray();
		}

		public bool ContainsResult(string resultName)
		{
			foreach (var r in results)
			{
				if (string.Compare(r.Name, resultName, true) == 0)
					return true;
			}
			return false;
		}

		internal bool Contains(ResultKindBase resultKind)
		{
			foreach (var r in results)
			{
				if (r.ResultKind == resultKind)
					return true;
			}
			return false;
		}

		internal void Sort(Comparison<ResultBase> comparison)
		{
			results.Sort(comparison);
		}

		public ResultBase this[int index]
		{
			get { return results[index]; }
		}

		/// <summary>
		/// Matches on view type and input index. The first primary match is returned at once. When
		/// only secondary results match, the first of them is returned, and null is returned when
		/// nothing matches.
		/// </summary>
		internal ResultBase TryGetResult(ResultKey resultKey)
		{
			return InvokeServices.DoInvoke(() =>
			{
				ResultBase secondaryResult = null;
				foreach (var r in results)
				{
					if (r.ViewType.Equals(resultKey.ResultType) && r.InputIndex == resultKey.InputIndex)
					{
						if (!r.IsSecondary)
						{
							return r;
						}
						if (secondaryResult == null)
						{
							secondaryResult = r;
						}
					}
				}

				return secondaryResult ?? (ResultBase) null;
			});
		}

		public ResultBase this[DalleVex.API.MeasurementResultType resultType]
		{
			get
			{
				// Always looks on input A. Unlike the string indexer, a miss here throws instead
				// of returning null.
				return InvokeServices.DoInvoke(() =>
				{
					var result = TryGetResult(new ResultKey(resultType, TelviRixInputSelection.InputA.ToIndex()));
					if (result != null) return result;
					throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindDataResult);
				});
			}
		}

		/// <summary>
		/// Reference match on the kind. Throws the not-found API error rather than returning null.
		/// </summary>
		public ResultBase this[ResultKindBase resultKind]
		{
			get
			{
				foreach (var r in results)
				{
					if (r.ResultKind == resultKind)
						return r;
				}
				throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindName);
			}
		}

		/// <summary>
		/// Case-insensitive, culture-invariant name match, preferring a primary over a secondary
		/// with the same name. Returns null when nothing matches; callers such as `Delete` turn
		/// that into an error.
		/// </summary>
		public ResultBase this[string resultName]
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					ResultBase secondaryResult = null;
					foreach (var r in results)
					{
						if (string.Compare(r.Name, resultName, StringComparison.InvariantCultureIgnoreCase) == 0)
						{
							if (!r.IsSecondary)
							{
								return r;
							}
							if (secondaryResult == null)
							{
								secondaryResult = r;
							}
						}
					}

					return secondaryResult ?? (ResultBase) null;
				});
			}
		}

		public bool Contains(string resultName)
		{
			return InvokeServices.DoInvoke(() =>
			{
				if (this.Any(graph => string.Compare(graph.Name, resultName, StringComparison.OrdinalIgnoreCase) == 0))
				{
					return true;
				}
				
				return false;
			});
		}
		
		public DalleVex.API.IGraph Add(DalleVex.API.MeasurementResultType resultType)
		{
			return Add(TelviRixInputSelection.InputA, resultType);
		}

		/// <summary>
		/// The kind indexer on the last line throws if no wrapper for the new kind is in `results`
		/// by then. A wrapper gets there only when the list's insert event has already reached
		/// `ResultList_ItemInsertedOrMoved`.
		/// </summary>
		public DalleVex.API.IGraph Add(TelviRixInputSelection input, DalleVex.API.MeasurementResultType resultType)
		{
			return InvokeServices.DoInvoke(() =>
			{
				var result = _resultsList.AddResultOnInput(input.ToIndex(), resultType);
				return (DalleVex.API.IGraph)this[result];
			});
		}

		/// <summary>
		/// Searches `ResultTypes` by name and adds the match on input A. When dynamic results are
		/// unsupported, `ResultTypes` is empty, so every name fails with the not-found error.
		/// </summary>
		public DalleVex.API.IGraph Add(string resultTypeName)
		{
			return InvokeServices.DoInvoke(() =>
			{
				foreach (var resultType in ResultTypes)
				{
					if (string.Compare(resultType.Name, resultTypeName, StringComparison.InvariantCultureIgnoreCase) == 0)
					{
						return Add(resultType);
					}
				}
				throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindAResultWithTheGivenName);
			});
		}

		public void Add(List<Tuple<int, DalleVex.API.MeasurementResultType>> resultsToAdd)
		{
			InvokeServices.DoInvoke<List<ResultKindBase>>(() => _resultsList.AddResultsOnInput(resultsToAdd));
		}

		public DalleVex.API.MeasurementResultType[] ResultTypes
		{
			get
			{
				// Built only when the parent context supports dynamic results, as the sorted
				// primary types followed by the context's custom results. Otherwise the shared
				// empty array is returned.
				return InvokeServices.DoInvoke(() => ParentContext.SupportsDynamicResults ? _resultsList.GetPrimaryResultTypes(true, true).Concat(ParentContext.CustomResults).ToArray() : NoResults);
			}
		}

		public string[] ResultTypeNames
		{
			get
			{
				return InvokeServices.DoInvoke<string[]>(() =>
				{
					var names = new List<string>();

					foreach (var m in ResultTypes)
					{
						names.Add(m.Name);
					}

					return names.ToArray();
				});
			}
		}

		/// <summary>
		/// Removal is requested from the list only; the wrapper leaves `results` later, when the
		/// list's removal event arrives.
		/// </summary>
		public void Delete(int index)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange(index, Count);
				var r = this[index];
				_resultsList.Remove(r.ResultKind);
			});
		}
		
		public void Delete(string resultName)
		{
			InvokeServices.DoInvoke(() =>
			{
				var r = this[resultName];
				if (r == null)
					throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindName);
				_resultsList.Remove(r.ResultKind);
			});
		}
		
		/// <summary>
		/// Every name is resolved before anything is removed, so one unknown name throws and
		/// removes nothing. Duplicate names collapse to a single kind, and all kinds go to the list
		/// in one call.
		/// </summary>
		public void Delete(string[] resultNames)
		{
			InvokeServices.DoInvoke(() =>
			{
				var deleteResultKinds = new List<ResultKindBase>();
				
				foreach (var resultName in resultNames)
				{
					var r = this[resultName];
					if (r == null)
						throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindName);
					if (!deleteResultKinds.Contains(r.ResultKind))
						deleteResultKinds.Add(r.ResultKind);
				}

				_resultsList.Remove(deleteResultKinds);
			});
		}

		/// <summary>
		/// Returns the first wrapper that is a `MeterResult` with the key's view type and input
		/// index, or null.
		/// </summary>
		public DalleVex.FenmeVio.UserModel.Results.MeterResult GetMeterResult(ResultKey resultKey)
		{
			foreach (var graph in results)
			{
				var mr = graph as DalleVex.FenmeVio.UserModel.Results.MeterResult;
				if (mr != null && graph.ViewType == resultKey.ResultType && graph.InputIndex == resultKey.InputIndex)
				{
					return mr;
				}
			}
			return null;
		}

		public IEnumerator<ResultBase> GetEnumerator()
		{
			return new Enumerator(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return new Enumerator(this);
		}

		public delegate void ResultRemovedHandler(IEnumerable<ResultBase> removedResults);
		public event ResultRemovedHandler ResultsRemoved;
		public event ResultRemovedHandler SecondaryResultsRemoved;

		public delegate void ResultsInsertedOrMovedHandler(List<ResultBase> orderedList);
		public event ResultsInsertedOrMovedHandler ResultsInsertedOrMoved;
		public event EventHandler CollectionChanged;
		/// <summary>
		/// The removed kinds are split into primary and secondary wrappers. Both events are raised
		/// before anything is disposed, so handlers still see live objects. Only primaries are
		/// unhooked and disposed, and both groups are then dropped from `results`.
		/// `CollectionChanged` is raised last, once the list is consistent.
		/// </summary>
		void ResultList_ItemsRemoved(IEnumerable<ResultKindBase> removed)
		{
			var removedResults = new List<ResultBase>();
			var removedSecondaryResults = new List<ResultBase>();
			foreach (var kind in removed)
			{
				var result = FindResult(kind);
				if (kind.IsSecondary)
				{
					removedSecondaryResults.Add(result);
				}
				else
				{
					removedResults.Add(result);
				}
			}
			
			if (removedResults.Count > 0)
			{
				ResultsRemoved?.Invoke(removedResults);
			}

			if (removedSecondaryResults.Count > 0)
			{
				SecondaryResultsRemoved?.Invoke(removedSecondaryResults);
			}

			// primary result will dispose their secondary results so we dont need to call the dispose on them
			foreach (var result in removedResults)
			{
				result.IsDockedChanged -= OnResultIsDockedChanged;
				result.Dispose();
				results.Remove(result);
			}

			foreach (var result in removedSecondaryResults)
			{
				results.Remove(result);
			}
			
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The incoming list gives the full new order of kinds. Existing wrappers are reused, and a
		/// kind with no wrapper is passed to the new-result handler with its index. The second
		/// lookup finds the new wrapper only if that handler put it into `results`, which `Insert`
		/// does.
		/// </summary>
		void ResultList_ItemInsertedOrMoved(ReadOnlyCollection<ResultKindBase> list)
		{
			var ordered = new List<ResultBase>();
			
			for(var i = 0; i < list.Count; ++i)
			{
				var result = list[i];
				var resultBase = results.FirstOrDefault(r => r.ResultKind == result);
				if (resultBase == null)
				{
					// The result is new to us
					_handleNewResult(i, result);		// Create the result object
					resultBase = results.FirstOrDefault(r => r.ResultKind == result);
				}

				ordered.Add(resultBase); // Add the result to our list in its new order
			}
			
			// Collect any results that are not in the ordered list
			var appendMissingResults = results.Where(resultBase => !ordered.Contains(resultBase)).ToList();
			
			results.Clear();
			results.AddRange(ordered);
			
			ResultsInsertedOrMoved?.Invoke(results);
			
			// Dispose any cleared results, but not secondary graphs as the
			// owner (primary graph) will dispose
			foreach (var result in appendMissingResults)
			{
				if (!result.IsSecondary)
				{
					result.IsDockedChanged -= OnResultIsDockedChanged;
					result.Dispose();
				}
			}
			
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler<ResultEventArgs> ResultIsDockedChanged;
		
		/// <summary>
		/// The sender is cast to a result kind and mapped back to its wrapper, which may be a
		/// primary or a secondary. The cast throws if the sender is anything else.
		/// </summary>
		void OnResultIsDockedChanged(object sender, EventArgs e)
		{
			var result = FindResult((ResultKindBase)sender);
			
			ResultIsDockedChanged?.Invoke(this, new ResultEventArgs(result));
		}
	        
		public class ResultEventArgs : EventArgs
		{
			public ResultBase Result { get; }
			public ResultEventArgs(ResultBase result)
			{ Result = result; }
		}
		
		private bool disposed;
		/// <summary>
		/// A second call throws `ObjectDisposedException` instead of returning. Wrappers with a
		/// null kind, and secondary wrappers, are not disposed here. The handler and parent context
		/// are cleared, so members that go through `ParentContext` fail after disposal.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
				throw new ObjectDisposedException("Trying to dispose an already disposed ResultCollection");

			
			foreach (var result in results)
			{
				// Dispose any cleared results, but not secondary graphs as the
				// owner (primary graph) will dispose
				if (result.ResultKind != null && !result.ResultKind.IsSecondary)
				{
					result.IsDockedChanged -= OnResultIsDockedChanged;
					result.Dispose();
				}
			}
			
			results.Clear();
			_handleNewResult = null;
			
			_resultsList.ResultsInsertedOrMoved -= ResultList_ItemInsertedOrMoved;
			_resultsList.ResultRemoved -= ResultList_ItemsRemoved;
			_resultsList.ActiveResultChanged -= ActiveResult_ValueChanged;
			_resultsList.DataSetInfos.ItemInserted -= DataSetInfosOnItemInserted;
			_resultsList.DataSetInfos.ItemsRemoved -= DataSetInfosOnItemsRemoved;
			_resultsList.DataSetInfos.ListChanged -= DataSetInfosOnListChanged;

			if (AppendSetting != null)
			{
				AppendSetting.Dispose();
				AppendSetting = null;
			}

			if (RepeatSetting != null)
			{
				RepeatSetting.Dispose();
				RepeatSetting = null;
			}
			
			ParentContext = null;
			disposed = true;
		}
		
		
		internal delegate void NewResultKindHandler(int index, ResultKindBase resultKind);
		/// <summary>
		/// Supplied by the owner at construction and called for each kind that has no wrapper. It
		/// is set to null in `Dispose`.
		/// </summary>
		NewResultKindHandler _handleNewResult;

		/// <summary>
		/// Builds a table keyed by result ID for each data-result wrapper and its secondary that
		/// has an entry in `dataToImport`. Each table entry holds the import converted into the
		/// graph's X-axis and data-axis display units, together with its notes. The first entry for
		/// an ID wins, and the whole table is handed to the parent context at once.
		/// </summary>
		public void ImportData(Dictionary<long, ImportDataResult> dataToImport)
		{
			var reftable = new Dictionary<long, Tuple<OmDataChannelCollection, string>>();
			foreach (var result in results)
			{
				if (result.ResultKind is DataResultConfigKind kind)
				{
					if (dataToImport.ContainsKey(result.ResultID) && !reftable.ContainsKey(result.ResultID))
					{
						var import = dataToImport[result.ResultID];
						reftable.Add(kind.ResultID, new Tuple<OmDataChannelCollection, string>(import.GetDataCollection(kind.Graph.XAxis.DisplayUnit.Value, kind.Graph.DataAxis.DisplayUnit.Value), import.Notes));
					}

					if (result.SecondaryResult != null && result.SecondaryResult.ResultKind is DataResultConfigKind config)
					{
						if (dataToImport.ContainsKey(config.ResultID) && !reftable.ContainsKey(config.ResultID))
						{
							var import = dataToImport[config.ResultID];
							reftable.Add(config.ResultID, new Tuple<OmDataChannelCollection, string>(import.GetDataCollection(config.Graph.XAxis.DisplayUnit.Value, config.Graph.DataAxis.DisplayUnit.Value), import.Notes));
						}
					}
				}
			}
			
			ParentContext.ImportResults(reftable);
		}

		/// <summary>
		/// Looks for data-set names that begin with the localized "measured" prefix and parses the
		/// second space-separated token as an integer. Names "&lt;prefix&gt; 2" and "&lt;prefix&gt;
		/// 5" give 5 and the second name. If no name matches, the results are "" and 0. A matching
		/// name whose second token is not a number makes `int.Parse` throw.
		/// </summary>
		internal static void GetExportedDataSetInfo(IEnumerable<ImportExportResult> resultsToExport, out string lastMeasuredDataSetName, out int maxDataSetIndex)
		{
			lastMeasuredDataSetName = "";
			maxDataSetIndex = 0;
			string prefix = ResourceService.GetString(DataType.Measured);
			foreach (ImportExportResult res in resultsToExport)
			{
				foreach (string dataSetName in res.GetDataSetNames(true))
				{
					if (dataSetName.StartsWith(prefix))
					{
						var index = int.Parse(dataSetName.Split(new char[] { ' ' })[1]);
						if (index > maxDataSetIndex)
						{
							lastMeasuredDataSetName = dataSetName;
							maxDataSetIndex = index;
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs in two passes over the checked results. The first pass counts the sheets to
		/// produce, with one per acquisition when all data sets are exported, and fails early
		/// listing every result that lacks the data set. The second pass builds the sheets and the
		/// summary, then writes the file, optionally appending to an existing one.
		/// </summary>
		public static void DoExport(MeasurementProgressEventHandler updateStatus, 
			string fileName, 
			IEnumerable<ImportExportResult> resultsToExport, 
			DataSet dataSet, 
			bool append,
			bool includeSummary = true,
			bool fromSequence = false,
			bool[] channels = null,
			bool appendYOnly = false,
			bool sheetPerChannel = false,
			string headerVariable = null)
		{
			try
			{
				using (var spreadExport = new FakeSpreadsheet())
				{
					var summarySheet = new FakeSpreadsheet.SheetView(UserModelResources.SummaryTitle)
					{
						RowCount = 0,
						ColumnCount = 3,
						Tag = ExportSheetType.Summary
					};

					int resultCount = 0;
					List<string> graphsWithNoDataSets = new List<string>();

					// A null data set means every data set.
					if (dataSet == null)
					{
						dataSet = DataSet.All;
					}

					bool all = dataSet.IsAll;
					foreach (ImportExportResult res in resultsToExport)
					{
						if (res.Checked)
						{
							if (!res.HasDataSet(dataSet))
							{
								graphsWithNoDataSets.Add(res.Name);
							}
							else
							{
								int numSheets = all ? res.AcquisitionCount : 1;
								resultCount += numSheets;
							}
						}
					}

					if (graphsWithNoDataSets.Count > 0)
					{
						var sb = new StringBuilder();
						foreach (string name in graphsWithNoDataSets)
						{
							sb.AppendLine(name);
						}

						throw new APException(
							string.Format(
								fromSequence ? UserModelResources.GraphsDoNotHaveAcqusitionForExportFromSequence : UserModelResources.GraphsDoNotHaveAcqusitionForExport,
								dataSet.Name, sb), APError.GraphsDoNotHaveAcquisitionForExport);
					}

					// Three checked results on a single data set give 3 + 1 = 4 steps, so each
					// step is worth 25 percent, truncated toward zero.
					resultCount++;		// +1 for summary
					var updateStatusPrecentPerResult = (int)(100.0f / resultCount);
					int currentResult = 0;

					ExportDataType type = DataExportHelper.ToExportDataType(fileName);
					foreach (ImportExportResult res in resultsToExport)
					{
						var loadDataMsg = string.Format(ResourceService.GetString(ResourceString.Loading), res);

						if (res.Checked)
						{
							if (all)
							{
								foreach (DataSet ds in res.GetDataSets(false))
								{
									ExportResult(res, ds, channels, spreadExport, summarySheet, type, loadDataMsg, resultCount, updateStatusPrecentPerResult, ref currentResult, updateStatus);
								}
							}
							else
							{
								ExportResult(res, dataSet, channels, spreadExport, summarySheet, type, loadDataMsg, resultCount, updateStatusPrecentPerResult, ref currentResult, updateStatus);
							}
						}
					}

					if (includeSummary && summarySheet.RowCount > 0)
					{
						spreadExport.Sheets.Add(summarySheet);
					}
					// This final step brings progress to 100 percent (4 of 4 in the example) just
					// before the file is written.
					currentResult++;
					if (updateStatus != null)
						updateStatus((((float)currentResult / (float)resultCount) * 100), ResourceService.GetString(ResourceString.Saving));

					DataExportHelper.ExportSpreadsheet(spreadExport, 
						fileName, 
						true, 
						append, 
						updateStatus, 
						appendYOnly, 
						sheetPerChannel, 
						headerVariable);
				}
			}
			catch (DirectoryNotFoundException ex)
			{
				// A missing directory is reported as an over-long path when the file name is 260
				// characters or more. Both cases are wrapped in the same write error.
				if (fileName.Length >= 260)
				{
					throw ApiExtensions.MakeException(APError.CouldNotWriteFile, new PathTooLongException());
				}
				throw ApiExtensions.MakeException(APError.CouldNotWriteFile, ex);
			}
			catch (IOException ex)
			{
				throw ApiExtensions.MakeException(APError.CouldNotWriteFile, ex);
			}
			catch (CancelException)
			{
				// Do nothing. User clicked on cancel on the progress dialog
			}
		}

		/// <summary>
		/// Adds one data sheet and, unless the export is Matlab or the result excludes it, one
		/// block of summary rows. Progress for this sheet starts at the share already finished: the
		/// second of four steps starts at 25, so half-way through its load it reports 25 + 25 × 0.5
		/// = 37.5.
		/// </summary>
		static void ExportResult(ImportExportResult result, DataSet dataSet, bool[] selectedChannels, FakeSpreadsheet spreadExport, FakeSpreadsheet.SheetView summarySheet, ExportDataType type, string loadDataMsg, 
			int resultCount, int resultProgressPercent, ref int currentResult, MeasurementProgressEventHandler updateStatus)
		{
			int prevProgress = (int)(((float)currentResult / resultCount) * 100);
			currentResult++;
			var sheetView = result.GetExportDataSheet(dataSet, selectedChannels, (double progress, string message) =>
			{
				if (updateStatus != null)
				{
					updateStatus(prevProgress + resultProgressPercent * (progress / 100), loadDataMsg);
				}
			});
			spreadExport.Sheets.Add(sheetView);

			// Remove notes from the sheet and add to the summary.
			string note = string.Empty;
			if (sheetView.RowCount > 0 && sheetView.ColumnCount > 0)
			{
				note = sheetView.GetNote(0, 0);
				sheetView.SetNote(0, 0, (string)null);
			}
			if (result.IncludeSummarySheetInDataExport && type != ExportDataType.Matlab)
			{																	// no summary for matlab
				// channelCount is the number of channels the data table sheet has columns for.
				// For certain datasets (e.g. CrossTalk) it can exceed the real number of channels.
				int channelCount = result.GetChannelCountForDataSet(dataSet);
				
				// With no channel selection, every channel counts as selected. The loops stop at
				// the shorter of the channel count and the selection length, so extra selection
				// flags are ignored.
				var boolSelected = selectedChannels ?? Enumerable.Repeat(true, channelCount).ToArray();
				int numSummaryRows = 0;
				for (int i = 0; i < Math.Min(channelCount, boolSelected.Length); ++i)
				{
					if (boolSelected[i])
					{
						++numSummaryRows;
					}
				}

				var channelNames = result.GetChannelNamesForDataSet(dataSet);
				var champs = new string[numSummaryRows];
				var champsLLFail = new bool[numSummaryRows];
				var champsULFail = new bool[numSummaryRows];
				var sourceDataType = dataSet.DataType.ToSourceDataType();

				int index = 0;
				for (int i = 0; i < Math.Min(channelCount, boolSelected.Length); i++)
				{
					if (boolSelected[i])
					{
						// The data set's own channel name is used when one exists for that
						// position. Otherwise the input channel name comes from the manager.
						champs[index] = channelNames != null && channelNames.Length > i
							? channelNames[i]
							: OmManager.Instance.GetInputChannelName(result.Result.InputIndex, i);
						champsLLFail[index] = result.PassedLowerLimitCheckOnChannel(i, sourceDataType, dataSet.DataIndex);
						champsULFail[index] = result.PassedUpperLimitCheckOnChannel(i, sourceDataType, dataSet.DataIndex);
						++index;
					}
				}
				DataExportHelper.AddMeasurementSummaryToSheet(summarySheet, result.FullName, note, result.ValueColumnName, numSummaryRows, champs, champsLLFail, champsULFail, result.IsLowerLimitEnabled, result.IsUpperLimitEnabled);
			}
		}

		/// <summary>
		/// Like the other `Remove` overloads, this only asks the list to remove. Wrapper cleanup
		/// happens in the removal event handler.
		/// </summary>
		public void Remove(ResultBase result)
		{
			_resultsList.Remove(result.ResultKind); 
		}

		public void Remove(ResultKindBase primaryResult)
		{
			_resultsList.Remove(primaryResult);
		} 

		/// <summary>
		/// Docked-change handlers of primaries are unhooked before the removal is requested. All
		/// kinds then go to the list in one call.
		/// </summary>
		public void Remove(IEnumerable<ResultBase> list)
		{
			List<ResultKindBase> deleteList = new List<ResultKindBase>();
			foreach (var result in list)
			{
				if (!result.IsSecondary)
				{
					result.IsDockedChanged -= OnResultIsDockedChanged;
				}
				deleteList.Add(result.ResultKind);
			}
			_resultsList.Remove(deleteList);
		}
		
		/// <summary>
		/// Counterpart to the unhooking done during removal and disposal. Only primaries are
		/// hooked, so only primaries forward `ResultIsDockedChanged`.
		/// </summary>
		public void Insert(int index, ResultBase result)
		{
			if (!result.IsSecondary)
			{
				result.IsDockedChanged += OnResultIsDockedChanged;
			}
			results.Insert(index, result);
		}
		
		public ICollection<ResultKindBase> GetDependentResults(ResultKindBase sourceResult, bool includeSource)
		{
			return _resultsList.GetDependentResults(sourceResult, includeSource);
		}

		public void ClearData(DataSet ds)
        {
			_resultsList.ClearData(ds);
		}

		public bool IsDataSetShared(DataSet ds)
		{
			// True when any result kind in the list holds data for this data set's type and index.
			// The aggregate evaluates every kind rather than stopping at the first hit.
			return _resultsList.Items.Aggregate(false, (current, r) => current | r.HasData(ds.DataType, ds.DataIndex));
		}

		public void Move(ResultKindBase result, int targetIndex)
		{
			_resultsList.Move(result, targetIndex);
		}

		public void SetResultsOrder(List<ResultBase> orderedResults)
		{
			_resultsList.SetResultsOrder(orderedResults.Select(r => r.ResultKind).ToList());
		}

		public void MoveResultBefore(ResultKindBase itemToMove, ResultKindBase refItem)
		{
			_resultsList.MoveResultBefore(itemToMove, refItem);
		}
		
		public void MoveResultAfter(ResultKindBase itemToMove, ResultKindBase refItem)
		{
			_resultsList.MoveResultAfter(itemToMove, refItem);
		}

		/// <summary>
		/// Checks each wrapper and its attached secondary, so it finds a secondary even if that
		/// secondary is not in `results` itself. Returns null when there is no match.
		/// </summary>
		public ResultBase FindResult(ResultKindBase resultkind)
		{
			foreach (var r in results)
			{
				if (r.ResultKind == resultkind)
				{
					return r;
				}

				if (r.SecondaryResult != null)
				{
					if (r.SecondaryResult.ResultKind == resultkind)
						return r.SecondaryResult;
				}
			}

			return null;
		}

		public ResultKindBase FindResultKind(string guid)
		{
			return _resultsList.FindItemByGuid(guid);
		}
		
		public ResultBase FindResultByGuid(string guid)
		{
			var resultKind = FindResultKind(guid);
			return resultKind == null ? null : FindResult(resultKind);
		}
		
		public int IndexOf(ResultBase result)
		{
			return IndexOf(result.ResultKind);
		}
		
		public int IndexOf(ResultKindBase resultKind)
		{
			// The index comes from the list's item order, not from `results`, and is -1 if the
			// kind is not there.
			return _resultsList.Items.IndexOf(resultKind);
		}
		
		public bool CanAddPrimaryResults => _resultsList.CanAddPrimaryResultTypes;

		
		public APException LastException
		{
			get { return InvokeServices.DoInvoke(() => _resultsList.LastException); }
		}

		public bool IgnoreInvalidPoints
		{
			get 
			{
				return _resultsList.IgnoreInvalidPoints;
			}
		}

		#region IGraphCollection
		
		IGraph IGraphCollection.this[int index]
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					UserModelUtils.CheckRange(index, Count);
					return (IGraph)this[index];
				});
			}
		}

		IGraph IGraphCollection.this[string resultName]
		{
			get
			{
				return InvokeServices.DoInvoke(() =>
				{
					var r = this[resultName];
					if (r != null)
						return (IGraph)r;
					else
						throw ApiExtensions.MakeException(APError.ResultCollection_CouldNotFindName);
				});
			}
		}

		
		#endregion
		
		public bool IsJitterDomain
		{
			get
			{
				return ParentContext.SetupContext.InputSettings.Any(i => i.InputDomain.Value.IsJitter());
			}
		}

		public event EventHandler InputDomainChanged
		{
			add { ParentContext.SetupContext.InputConnectorChanged += value; }
			remove { ParentContext.SetupContext.InputConnectorChanged -= value; }
		}

		public int GetCycleIndex(DataSet dataSet)
		{
			return _resultsList.GetCycleIndex(dataSet);
		}

		/// <summary>
		/// True when some other kind in the list names this kind among its sources.
		/// </summary>
		public bool IsSource(ResultKindBase primary)
		{
			foreach (var graphKind in _resultsList.Items)
			{
				if ((graphKind != primary) && (graphKind.Sources != null))
				{
					foreach (var source in graphKind.Sources)
					{
						if (source == primary)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Appends to the given list every wrapper in `results` it lacks, keeping the current
		/// order, then sends the full order to the list.
		/// </summary>
		void AppendMissingResults(List<ResultBase> providedResults)
		{
			foreach (var target in results)
			{
				if (!providedResults.Contains(target))
				{
					providedResults.Add(target);
				}
			}

			SetResultsOrder(providedResults);
		}
		
		/// <summary>
		/// Every sort builds a new order and sends it to the list. The local `results` order
		/// changes only when the list raises its insert-or-move event. Unknown sort types throw.
		/// </summary>
		public void Sort(ResultSortType sortType)
		{
			InvokeServices.DoInvoke(() =>
			{
				switch (sortType)
				{
					case ResultSortType.Importance:
						SortByImportance();
						break;
					case ResultSortType.Alphabetical:
						SortAlphabetical();
						break;
					case ResultSortType.InputThenAlphabetical:
						SortByInputThenAlphabetical();
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(sortType), sortType, null);
				}
			});
		}

		void SortAlphabetical()
		{
			var newOrder = results.OrderBy(r => r.Name).ToList();
			AppendMissingResults(newOrder);
			
			SetResultsOrder(newOrder);
		}

		void SortByInputThenAlphabetical()
		{
			var newOrder = results.OrderBy(r => r.InputIndex).ThenBy(r => r.Name).ToList();
			AppendMissingResults(newOrder);
			
			SetResultsOrder(newOrder);
		}

		/// <summary>
		/// Orders by each result type's position in the unsorted primary type list, then by input.
		/// With types [A, B] and results B/in0, A/in1, A/in0, the new order is A/in0, A/in1, B/in0.
		/// Types missing from that list get index -1 and sort first.
		/// </summary>
		void SortByImportance()
		{
			var resultsByOriginalOrder = UnsortedPrimaryResultTypes.ToList();
			var newOrder = results.OrderBy(r => resultsByOriginalOrder.IndexOf(r.ResultType))
				.ThenBy(r => r.InputIndex).ToList();
			AppendMissingResults(newOrder);
			
			SetResultsOrder(newOrder);
		}

		/// <summary>
		/// Reads the live collection by index on each step, so it reflects changes made during
		/// enumeration instead of using a snapshot.
		/// </summary>
		private class Enumerator : TelviRixEnumerator, IEnumerator<ResultBase>
		{
			private readonly ResultCollection collection;
			private int index = -1;

			public Enumerator(ResultCollection collection) : base(collection.Count)
			{
				this.collection = collection;
			}

			protected override void ResetInternal()
			{
				index = -1;
			}

			ResultBase IEnumerator<ResultBase>.Current
			{
				get { return (ResultBase)Current; }
			}

			public override object Current
			{
				get
				{
					// Throws before the first `MoveNext` and after the last element.
					if (index >= 0 && index < collection.Count)
					{
						return collection[index];
					}
					throw new InvalidOperationException();
				}
			}

			protected override bool MoveNextInternal()
			{
				index++;
				return index < collection.Count;
			}

			protected override int Count
			{
				get { return collection.Count; }
			}

			public void Dispose()
			{
			}
		}
	}
}
