/*
 * Wraps one measurement-context state variable as an API and UI item. It keeps `_results` holding
 * one proxy per non-secondary result, in the order of the context's result list, and relays the
 * context's validity, name, cached-result and result-list events as item events. The heavier
 * measurement object is not built up front; it is created through the shared `ViewFactory` the
 * first time `GetMeasurement(true)` is called. The constructor subscribes to five state-variable
 * events and registers the proxy with `OmManager`. `Dispose` removes those subscriptions, disposes
 * the measurement, result proxies and step proxy, and clears `ContextRecord`. Most public
 * accessors run their body through `InvokeServices.DoInvoke`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Om = DalleVex.Om;
using OmCommon = DalleVex.Om.Common;
using StateConcrete = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using OmStatebaseServices = DalleVex.Om.StatebaseServices;
using Core = DalleVex.Core;
using CommonScripting = DalleVex.Common;
using UserModelProperties = DalleVex.FenmeVio.UserModel.Properties;
using UserModelMeasurements = DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.API;
using System.Reactive.Linq;

namespace DalleVex.FenmeVio.UserModel.Application
{
    //---------------------------------------------------------------------------------------------

    public class MeasurementContextItemProxy : ProjectItemProxy, ISequenceMeasurement
    {
        //---------------------------------------------------------------------------------------------

        #region Public Fields and Properties

        public delegate void ResultMovedHandler(MeasurementContextItemProxy measurementProxy);
        
        /// <summary>
        /// List (Read-only) of Sequence Steps defined on the Measurement tab.
        /// </summary>
        public SequenceStepCollectionProxy SequenceStepsProxy { get; }
        #endregion Public Fields and Properties

        //---------------------------------------------------------------------------------------------

        #region Constructors

        /// <summary>
        /// Constructs a Measurement represented by a MeasurementContext statevar. 
        /// </summary>
        /// <param name="context">The MeasurementContext Obect Model tree.</param>
        internal MeasurementContextItemProxy
            (StateConcrete.MeasurementContextKind context)
        {
            // A null `_measurement` means "not created yet". `GetMeasurement(true)`, `Run` and
            // `SequenceResults` create it on demand through `CreateMeasurement`.
            _measurement = null;
            ContextRecord = context;
            // The measurement's SequenceMeasurement finds its proxy through OmManager.
            OmManager.Instance?.RegisterSequenceMeasurement(context, this);

            // Each of these five subscriptions is removed again in `Dispose`. A handler added here
            // without a matching removal there keeps the state variable holding a reference to
            // this proxy.
            ContextRecord.ValidFlags.ValueChanged += IsValid_ValueChanged;
            ContextRecord.Name.ValueChanged += Name_ValueChanged;
            ContextRecord.CachedSequenceResults.ValueChanged += CachedSequenceResults_ValueChanged;

            ContextRecord.ResultList.ResultsInsertedOrMoved += ResultList_ItemInsertedOrMoved;
            ContextRecord.ResultList.ResultRemoved += ResultListItemsRemoved;

            // Secondary results get no proxy. `ResultList_ItemInsertedOrMoved` applies the same
            // filter, so the list stays consistent. For example, items A, B (secondary), C give
            // proxies [A, C].
            var results = new List<ResultItemProxy>();
            foreach (var item in context.ResultList.Items)
            {
                if (!item.IsSecondary)
                {
                    results.Add(new ResultItemProxy(this, item));
                }
            }

            _results = results;

            // Built once for the lifetime of the proxy and disposed in `Dispose`. The
            // `SequenceSteps` property instead builds a fresh wrapper on every call.
            SequenceStepsProxy = new SequenceStepCollectionProxy(ContextRecord.SequenceSteps, UserModelProperties.UserModelResources.SequenceSteps,
                HelpContextId.MeasurementSequenceStepsHelp);
         }

        #endregion Constructors

        //---------------------------------------------------------------------------------------------

        #region Public Methods and Properties
        
        [System.Security.SecurityCritical]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // Sets remoting lease times for this object when it is reached from another
            // application domain. Lease properties can only be changed while the lease is still in
            // its Initial state, hence the state check.
            var lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            if (lease != null && lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // The first lease lasts one hour. Each remote call tops the remaining time up to
                // at least 30 minutes, and sponsors get two minutes to answer a renewal request.
                lease.InitialLeaseTime = TimeSpan.FromHours(1);
                lease.RenewOnCallTime = TimeSpan.FromMinutes(30);
                lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
            }

            // A null lease from the base is passed back unchanged, with no times applied.
            return lease;
        }
        
        /// <summary>
        /// Indicates whether this MeasurementContext supports dynamic results.
        /// </summary>
        public bool SupportsDynamicResults => ContextRecord.SupportsDynamicResults;

        /// <summary>
        /// Called with a batch of removed state results. Each is matched to its proxy by reference,
        /// and results with no proxy, such as secondary ones, are skipped.
        /// </summary>
        private void ResultListItemsRemoved(
            System.Collections.Generic.IEnumerable<StateConcrete.Results.ResultKindBase> result)
        {
            foreach (var resultBase in result)
            {
                var resultItem = _results.Find(delegate (ResultItemProxy p)
                {
                    return p.ResultKind == resultBase;
                });
                if (resultItem != null)
                {
                    // The order is: drop from the list, raise `NodeRemoved`, then dispose.
                    // Listeners to `NodeRemoved` therefore still see a live proxy.
                    _results.Remove(resultItem);
                    FireNodeRemoved(resultItem);
                    resultItem.Dispose();
                }
            }

            // Raised once per batch, even when none of the removed results had a proxy.
            ResultCollectionChanged?.Invoke(this);
        }

        public event ResultMovedHandler ResultCollectionChanged;

        /// <summary>
        /// Rebuilds the proxy list in the order of the given collection. An existing proxy is
        /// reused for each known state result, so proxy identity survives moves; new results get
        /// new proxies. For example, old [A, C] and list [C, B, A] with B new give [C, new B, A].
        /// </summary>
        private void ResultList_ItemInsertedOrMoved(
            System.Collections.ObjectModel.ReadOnlyCollection<StateConcrete.Results.ResultKindBase> list)
        {
            var results = new List<ResultItemProxy>();
            foreach (var resultBase in list)
            {
                if (resultBase.IsSecondary) continue;
                var resultItem = _results.FirstOrDefault(r => r.ResultKind == resultBase)
                               ?? new ResultItemProxy(this, resultBase);
                results.Add(resultItem);
            }

            // `_results` is updated in place, not replaced. The field is readonly and is read
            // directly by the nested graph collection and its enumerators.
            _results.Clear();
            _results.AddRange(results);

            // The event is raised while holding the lock on this object, as
            // `SequenceResultsChanged` and `MeasurementCreated` are.
            lock (this)
            {
                ResultCollectionChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// Indicates whether there are any unused results in this measurement.
        /// </summary>
        public bool HasUnusedResults
        {
            get
            {
                // Without dynamic results, no result counts as unused.
                if (!ContextRecord.SupportsDynamicResults)
                {
                    return false;
                }

                foreach (var result in ContextRecord.ResultList.Items)
                {
                    // A checked result is in use and is skipped.
                    if (result.CheckedState.CurrentState.Value)
                    {
                        continue;
                    }

                    // An unchecked result is still in use when any of its dependents is checked.
                    // For example, unchecked R with dependents D1 (unchecked) and D2 (checked) is
                    // used; if both are unchecked, the property returns true at R.
                    var dependentResults = ContextRecord.ResultList.GetDependentResults(result,
                        false);
                    switch (dependentResults.Count)
                    {
                        case 0:
                            return true;
                        default:
                            var isDependent = false;
                            foreach (var dependent in dependentResults)
                            {
                                if (dependent.CheckedState.CurrentState.Value)
                                {
                                    isDependent = true;
                                    break;
                                }
                            }

                            if (!isDependent)
                            {
                                return true;
                            }

                            break;
                    }
                }

                // Reached when every result is checked or feeds a checked dependent, including an
                // empty result list.
                return false;
            }
        }

        /// <summary>
        /// Indicates whether there are any unused sequence steps in this sequence.
        /// </summary>
        public bool HasUnusedSequenceSteps
        {
            get
            {
                // A step is unused when it is not fixed, is visible and is unchecked. This is the
                // same test as in `GetUnusedSequenceSteps`, so the two should change together.
                return ContextRecord.SequenceSteps.Items.Any(s => s.IsFixedStep == false &&
                                                                  s.Visible.Value &&
                                                                  !s.Checked.Value);
            }
        }

        /// <summary>
        /// Gets the list of unused SequenceSteps for this Sequence.
        /// </summary>
        /// <returns>The list of unused sequence steps</returns>
        public IEnumerable<StateConcrete.SequenceStepKind> GetUnusedSequenceSteps()
        {
            // Returns a new list each call, in the order of the step collection; it is empty when
            // no step qualifies.
            var result = new List<StateConcrete.SequenceStepKind>();
            foreach (var step in ContextRecord.SequenceSteps.Items)
            {
                if (step.IsFixedStep || !step.Visible.Value || step.Checked.Value)
                {
                    continue;
                }

                result.Add(step);
            }

            return result;
        }

        /// <summary>
        /// Gets the list of unused results. Note that dependant results will be
        /// included in the unused list even if the dependee is used. This supports
        /// varying parameters results.
        /// </summary>
        /// <param name="unusedResults">List of unused results based on the state of the
        /// result and on the dependency tree</param>
        public void GetUnusedResults(System.Collections.Generic.List<StateConcrete.Results.ResultKindBase> unusedResults)
        {
            // Appends to the caller's list instead of returning one. Entries already in the list
            // are left alone and not added again, and nothing is added without dynamic results.
            if (!ContextRecord.SupportsDynamicResults)
            {
                return;
            }

            foreach (var result in ContextRecord.ResultList.Items)
            {
                // Skips results already collected, checked results and secondary results.
                // Secondary results are skipped here, although `HasUnusedResults` does not skip
                // them.
                if (unusedResults.Contains(result) || result.CheckedState.CurrentState.Value ||
                    result.IsSecondary)
                {
                    continue;
                }

                // With no dependents, an unchecked result is unused. With dependents, it is unused
                // only when none of them is checked.
                var dependentResults = ContextRecord.ResultList.GetDependentResults(result,
                    false);
                switch (dependentResults.Count)
                {
                    case 0:
                        unusedResults.Add(result);
                        break;
                    default:
                        var isDependent = false;
                        foreach (var dependent in dependentResults)
                        {
                            if (dependent.CheckedState.CurrentState.Value)
                            {
                                isDependent = true;
                                break;
                            }
                        }

                        if (isDependent)
                        {
                            continue;
                        }

                        // Once the result is unused, its dependents are added too, without
                        // duplicates. For example, R with unchecked D1 and D2 adds R, D1, D2; when
                        // the loop later reaches D1, `Contains` skips it.
                        unusedResults.Add(result);

                        foreach (var dependent in dependentResults)
                        {
                            if (!unusedResults.Contains(dependent))
                            {
                                unusedResults.Add(dependent);
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Forwards the incoming `EventArgs` unchanged, with this proxy as sender, under the same
        /// lock used for the other relayed events.
        /// </summary>
        private void CachedSequenceResults_ValueChanged(object sender, EventArgs e)
        {
            lock (this)
            {
                SequenceResultsChanged?.Invoke(this, e);
            }
        }

        public event EventHandler SequenceResultsChanged;

        public void CopyToClipboard()
        {
            // Pairs the `MeasurementContext` clipboard format name with the data serialised by the
            // context itself.
            UserModelServices.Clipboard.SetData(ClipboardData.GetClipboardTypeName(ClipboardDataType.MeasurementContext),
                ContextRecord.GetClipboardData());
        }

        #endregion Public Methods and Properties

        //---------------------------------------------------------------------------------------------

        #region Private Methods and Properties

        // ---------------------------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            // The try/finally makes `base.Dispose` run even if cleaning up the measurement or
            // proxies throws.
            try
            {
                if (disposing)
                {
                    if (_measurement != null)
                    {
                        // The handler is removed and the field cleared before disposing.
                        // Visibility changes raised during disposal then no longer reach this
                        // proxy, and `IsVisible` already reads false.
                        _measurement.IsVisibleChanged -= measurement_VisibleChanged;
                        var measurement = _measurement;
                        _measurement = null;
                        measurement.Dispose();
                    }

                    // Result proxies and the step proxy are disposed only on the explicit
                    // disposing path.
                    foreach (var result in _results)
                    {
                        result.Dispose();
                    }

                    _results.Clear();
                    SequenceStepsProxy.Dispose();

                    if (ContextRecord != null)
                    {
                        ContextRecord.ValidFlags.ValueChanged -= IsValid_ValueChanged;
                        ContextRecord.Name.ValueChanged -= Name_ValueChanged;
                        ContextRecord.CachedSequenceResults.ValueChanged -= CachedSequenceResults_ValueChanged;
                        ContextRecord.ResultList.ResultsInsertedOrMoved -= ResultList_ItemInsertedOrMoved;
                        ContextRecord.ResultList.ResultRemoved -= ResultListItemsRemoved;
                        // After this, members that read `ContextRecord` no longer work. `Show`
                        // checks for null; most other members do not.
                        ContextRecord = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public override HelpContextId HelpId
        {
            get
            {
                // IMD and IMD level-sweep contexts cast `ContextRecord` to their concrete context
                // class to read the generator's IMD type. The cast assumes `ContextType` matches
                // that class. All other types use the generic lookup.
                switch (MeasurementType)
                {
                    case MeasurementType.Imd:
                        return UserModelMeasurements.ImdMeasurement.GetHelpId(((StateConcrete.ImdContext)ContextRecord).Generator.ImdType.Value);
                    case MeasurementType.ImdSweepLevel:
                        return UserModelMeasurements.ImdLevelSweepMeasurement.GetHelpId(((StateConcrete.SteppedImdSweepContext)ContextRecord).Generator.ImdType.Value);
                    default:
                        return UserModelMeasurements.BaseMeasurement.GetHelpId(ContextRecord);
                }
            }    
        }

        /// <summary>
        /// Returns the signal path the measurement belongs to
        /// </summary>
        public override StateConcrete.SignalPathKind SignalPath => ContextRecord.SignalPath;

        /// <summary>
        /// Tool tip text: the measurement name, followed by the error message if the
        /// measurement is not valid.
        /// </summary>
        public string ToolTip
        {
            get
            {
                // Starts from `BaseName`, not `Name`. An invalid measurement gets a new line and
                // an error text built from its validity flags and required option.
                var text = new System.Text.StringBuilder(ContextRecord.BaseName);
                if (!IsValid)
                {
                    text.AppendLine();
                    text.Append(Om.OmUtils.ComposeErrorMessage(ValidFlags, RequiredOption));
                }

                return text.ToString();
            }
        }

        /// <summary>
        /// Moves this measurement before or after the target measurement.
        /// </summary>
        /// <param name="target">The measurement to move next to.</param>
        /// <param name="before">True to move before the target, false to move after it.</param>
        public void Move(MeasurementContextItemProxy target, bool before)
        {
            // Reorders within this measurement's own signal path, using the target's state
            // variable as the anchor.
            ContextRecord.SignalPath.Contexts.Move(ContextRecord, target.ContextRecord, before);
        }

        #endregion Private Methods and Properties

        //---------------------------------------------------------------------------------------------

        #region Private Fields

        private UserModelMeasurements.BaseMeasurement _measurement;
        /// <summary>
        /// Readonly, so the list instance is fixed. Its contents are replaced on insert or move and
        /// shrunk on removal.
        /// </summary>
        private readonly System.Collections.Generic.List<ResultItemProxy> _results;
        /// <summary>
        /// Static, so a single factory serves every proxy. `CreateMeasurement` asks it for an
        /// object by `ContextType`.
        /// </summary>
        private static readonly MeasurementContextFactory ViewFactory
            = new MeasurementContextFactory();

        #endregion Private Fields

        //---------------------------------------------------------------------------------------------

        #region State Variable Callbacks

        /// <summary>
        /// Class encapsulate a SequenceResultGraphCollection GraphList State Variable
        /// </summary>
        private class SequenceResultGraphCollection : MarshalByRefObject, ISequenceResultGraphCollection
        {
            // ---------------------------------------------------------------------------------------------

            #region Public Methods and Properties

            /// <summary>
            /// Constructs a SequenceResultGraphCollection encapsulating a State Variable
            /// GraphList
            /// </summary>
            /// <param name="contextItemProxy">MeasurementContextItemProxy object</param>
            public SequenceResultGraphCollection(MeasurementContextItemProxy contextItemProxy)
            {
                // Keeps the proxy itself, not a copy of its results, so `Count` and the indexer
                // always reflect the current `_results`.
                _contextItemProxy = contextItemProxy;
            }

            /// <summary>
            /// IEnumerable override.
            /// </summary>
            /// <returns>IEnumerator for the list.</returns>
            public System.Collections.IEnumerator GetEnumerator()
            {
                // Each call returns a new enumerator starting before the first result.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    {return new SequenceEnumerator(_contextItemProxy);});
            }

            /// <summary>
            /// Gets the number of ResultGraph items in the GraphList.
            /// </summary>
            public int Count
            {
                get
                {
                    // Counts proxies, so secondary results are not included.
                    return CommonScripting.InvokeServices.DoInvoke(delegate
                        { return _contextItemProxy._results.Count; });
                }
            }

            /// <summary>
            /// Returns a specific ResultGraph item in the GraphList.
            /// </summary>
            /// <param name="index">Zero-based index.</param>
            public ISequenceResultGraph this[int index]
            {
                get
                {
                    return CommonScripting.InvokeServices.DoInvoke(delegate
                    {
                        // The index is checked against the current count before it is used; valid
                        // indexes run from 0 to Count − 1.
                        UserModelUtils.CheckRange(index, _contextItemProxy._results.Count);
                        return _contextItemProxy._results[index];
                    });
                }
            }

            #endregion Public Methods and Properties

            //---------------------------------------------------------------------------------------------

            #region Nested Classes

            /// <summary>
            /// Private inner class providing () functionality for the ResultGraph items inside of
            /// an SequenceResultGraph collection.
            /// </summary>
            private class SequenceEnumerator : MarshalByRefObject, System.Collections.IEnumerator
            {
                // ---------------------------------------------------------------------------------------------

                #region Public Methods and Properties

                /// <summary>
                /// Constructs Class providing () functionality for the ResultGraph items inside
                /// of a ResultGraph collection as a private inner class.
                /// </summary>
                /// <param name="collection">Collection</param>
                public SequenceEnumerator(MeasurementContextItemProxy collection)
                {
                    // Reads the live list on each call, with no snapshot. A change to `_results`
                    // during enumeration changes what later `MoveNext` and `Current` calls see.
                    _collection = collection;
                }

                /// <summary>
                /// IEnumerator override.
                /// </summary>
                public void Reset()
                {
                    // Returns to the position before the first element, so the next `MoveNext`
                    // lands on index 0.
                    _index = -1;
                }

                /// <summary>
                /// IEnumerator override.
                /// </summary>
                /// <returns>Current element.</returns>
                public object Current
                {
                    get
                    {
                        // Before the first `MoveNext`, or after `MoveNext` returned false,
                        // `_index` is out of range, and the range check is given that value.
                        UserModelUtils.CheckRange(_index, _collection._results.Count);
                        return _collection._results[_index];
                    }
                }

                /// <summary>
                /// IEnumerator override.
                /// </summary>
                /// <returns>True if successful.</returns>
                public bool MoveNext()
                {
                    // With two results, successive calls move to indexes 0 and 1 and return true,
                    // then move to 2 and return false.
                    _index++;
                    return _index < _collection._results.Count;
                }

                #endregion Public Methods and Properties

                //---------------------------------------------------------------------------------------------

                #region Private Fields

                private readonly MeasurementContextItemProxy _collection;
                /// <summary>
                /// Starts at -1, one position before the first element, as `IEnumerator` requires.
                /// </summary>
                private int _index = -1;

                #endregion Private Fields
            }

            #endregion Nested Classes

            //---------------------------------------------------------------------------------------------

            #region Private Fields

            private readonly MeasurementContextItemProxy _contextItemProxy;

            #endregion Private Fields
        }

        #endregion State Variable Callbacks

        //---------------------------------------------------------------------------------------------

        #region Event Callbacks

        /// <summary>
        /// Events are fired when underlying measurement is created
        /// </summary>
        public event EventHandler MeasurementCreated;

        private void CreateMeasurement()
        {
            // Shows a waiting cursor for the whole creation and releases it on every exit path,
            // including the early return and the rethrow.
            using (new CommonScripting.InvokeServices.WaitingCursor())
            {
                // When we run on the main UI thread to create the measurement
                // appear inside an active invoke statement so we need to check
                // to be sure another thread didn't beat us to the creation

                if (_measurement != null)
                {
                    // Creation is skipped if the measurement already exists.
                    return;
                }

                try
                {
                    _measurement = ViewFactory.CreateObject(ContextRecord.ContextType,
                        ContextRecord);
                }
                catch (KeyNotFoundException e)
                {
                    // A missing factory entry for this context type is reported as
                    // `ImmfCreateFailed`, keeping the original message.
                    throw new APException(e.Message, APError.ImmfCreateFailed);
                }

                // If the factory returns null, there is no subscription and no event.
                // `_measurement` stays null, so a later `GetMeasurement(true)` tries again.
                if (_measurement != null)
                {
                    _measurement.IsVisibleChanged += measurement_VisibleChanged;

                    // Subscribers are notified under the lock on this object. A handler that waits
                    // on another thread that needs the same lock can stall here.
                    lock (this)
                    {
                        if (MeasurementCreated != null)
                        {
                            MeasurementCreated(this, EventArgs.Empty);
                        }
                    }
                }
            }
        }

        private void measurement_VisibleChanged(object sender, EventArgs e)
        {
            // Forwards the measurement's visibility change, so listeners re-read `IsVisible`.
            FireIsVisibleChanged();
        }

        private void IsValid_ValueChanged(object sender, EventArgs e)
        {
            FireIsValidChanged();
        }

        private void Name_ValueChanged(object sender, EventArgs e)
        {
            // The name-change event is raised first. The sequence-step proxy is then given the new
            // name, if it exists.
            FireNameChanged();
            if (SequenceStepsProxy != null)
                SequenceStepsProxy.OnMeasurementNameChanged(Name);
        }

        #endregion Event Callbacks

        //---------------------------------------------------------------------------------------------

        #region Virtual Properties

        /// <summary>
        /// Checks if contained results and sequence steps are valid
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Valid means no validity flag bits are set; any set bit, such as a missing
                // option, makes it invalid.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.ValidFlags.Value == 0; });
            }
        }

        /// <summary>
        /// State of validity of measurement
        /// </summary>
        public Om.ContextValidityFlags ValidFlags
        {
            get
            {
                // Read directly, not through `DoInvoke`, unlike `IsValid`.
                return ContextRecord.ValidFlags.Value;
            }
        }

        /// <summary>
        /// Required module option if any.
        /// </summary>
        public string RequiredOption
        {
            get
            {
                return ContextRecord.RequiredContextOption.Value;
            }
        }

        /// <summary>
        /// Returns true if the measurement can be copied to the clip board
        /// </summary>
        public override bool CanCopy
        {
            get
            {
                return ContextRecord.ContextType != MeasurementType.Undefined;
            }
        }

        /// <summary>
        /// Name of the measurement.
        /// </summary>
        public override string Name
        {
            get
            {
                // The getter reads `Name` while the setter writes `CustomName`. The value read
                // back is whatever `Name` then reports, not necessarily the string that was set.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.Name.Value; });
            }

            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.CustomName.Value = value; });
            }
        }

        /// <summary>
        /// Shows the measurement tab in the user interface
        /// </summary>
        public override void Show()
        {
            // Switches the active context only when this one is not already current, so repeated
            // calls do nothing. It also does nothing after disposal, when `ContextRecord` is null.
            CommonScripting.InvokeServices.DoInvoke(delegate
            {
                using (new CommonScripting.InvokeServices.WaitingCursor())
                {
                    if (ContextRecord != null)
                    {
                        if (ContextRecord !=
                            OmManager.Instance.Statebase.CurrentContextRecord.Value)
                        {
                            OmManager.Instance.ChangeActiveContext(ContextRecord);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns the statevar that drives the checked state of the shortcut to the
        /// measurement
        /// </summary>
        public override OmCommon.IBoolKind_ReadWrite CheckedStateVar
        {
            get
            {
                // Returns the read-write state variable itself, so writes through it change the
                // checked state directly.
                return ContextRecord.CheckedState.CurrentState;
            }
        }

        /// <summary>
        /// Gets a collection of result items underneath the Measurement parent element.
        /// </summary>
        public ResultItemProxy[] Results
        {
            get
            {
                // Returns a copy, so callers cannot change `_results`. Later inserts, moves and
                // removals do not affect an array already handed out.
                return _results.ToArray();
            }
        }

        /// <summary>
        /// IsVisible is true if the measurement is active otherwise false
        /// </summary>
        public override bool IsVisible
        {
            get
            {
                // False until the measurement has been created, even if the context exists.
                return _measurement != null && _measurement.IsActive;
            }
        }

        #endregion Virtual Properties

        //---------------------------------------------------------------------------------------------

        #region Other Properties

        public UserModelMeasurements.BaseMeasurement GetMeasurement(bool createIfNotExist)
        {
            // With `createIfNotExist` false, this returns null when the measurement has not been
            // created yet.
            return CommonScripting.InvokeServices.DoInvoke(delegate
            {
                if (createIfNotExist && _measurement == null)
                {
                    CreateMeasurement();
                }

                return _measurement;
            });
        }

        /// <summary>
        /// Returns the measurement type of this object.
        /// </summary>
        public MeasurementType MeasurementType => ContextRecord.ContextType;

        /// <summary>
        /// The Om tree state variable of this measurement.
        /// </summary>
        public StateConcrete.MeasurementContextKind ContextRecord
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns true if this MeasurementContextItemProxy can be deleted.
        /// </summary>
        public override bool CanDelete
        {
            get
            {
                return ContextRecord.ContextType != MeasurementType.Undefined;
            }
        }

        /// <summary>
        /// Zero based index of the measurement
        /// </summary>
        public int Index
        {
            get
            {
                // Position within the signal path's context collection.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.SignalPath.Contexts.IndexOf(ContextRecord); });
            }
        }

        public bool Checked
        {
            get
            {
                // Reads and writes the same state variable that `CheckedStateVar` exposes.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.CheckedState.CurrentState.Value; });
            }
            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.CheckedState.CurrentState.Value = value; });
            }
        }

        /// <summary>
        /// Returns the list of sequence steps for this measurement.
        /// </summary>
        public ISequenceStepCollection SequenceSteps
        {
            get
            {
                // Builds a new wrapper over the step state variables on each call.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                { return new SequenceStepCollection(ContextRecord.SequenceSteps); });
            }
        }

        /// <summary>
        /// Runs the measurement.
        /// </summary>
        public void Run()
        {
            CommonScripting.InvokeServices.DoInvoke(delegate
            {
                // Creates the measurement first if it does not exist yet.
                GetMeasurement(true).Run();
            });
        }

        /// <summary>
        /// Indicates if this measurement has Sequence results
        /// </summary>
        public bool HasSequenceResults
        {
            get
            {
                // Returns false without creating the measurement. When `_measurement` exists,
                // `GetMeasurement(true)` returns it without creating another.
                if (_measurement == null)
                {
                    return false;
                }

                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return GetMeasurement(true).HasSequenceResults; });
            }
        }

        /// <summary>
        /// Gets a collection of all the sequence results from this measurement.
        /// </summary>
        public ISequenceResultCollection SequenceResults
        {
            get
            {
                // Unlike `HasSequenceResults`, this creates the measurement if needed.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return GetMeasurement(true).SequenceResults; });
            }
        }

        public MeasurementFailureBehavior FailureBehavior
        {
            get
            {
                // The three failure and retry properties pass straight through to the context's
                // state variables, inside `DoInvoke`.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.FailureBehavior.Value; });
            }

            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                   { return ContextRecord.FailureBehavior.Value = value; });
            }
        }

        public AutoRetryMeasurementFailureBehavior AutoRetryFailureBehavior
        {
            get
            {
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.AutoRetryFailureBehavior.Value; });
            }

            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                   { return ContextRecord.AutoRetryFailureBehavior.Value = value; });
            }
        }

        public int AutoRetryMaxAttempts
        {
            get
            {
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return ContextRecord.AutoRetryMaxAttempts.Value; });
            }

            set
            {
                CommonScripting.InvokeServices.DoInvoke(delegate
                   { return ContextRecord.AutoRetryMaxAttempts.Value = value; });
            }
        }

        public ISequenceResultGraphCollection ResultGraphs
        {
            get
            {
                // A new wrapper on each call, reading the live `_results` list, so counts and
                // items reflect later changes.
                return CommonScripting.InvokeServices.DoInvoke(delegate
                    { return new SequenceResultGraphCollection(this); });
            }
        }
        #endregion Other Properties
    }
}
