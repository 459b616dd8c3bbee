/*
 * Wraps a state-base signal path record as the API signal path, exposing its measurements,
 * activation, deletion, run and clipboard operations. The constructor builds a measurement
 * collection over the same record and forwards the record's Name and IsValid change events. The
 * owning SignalPathManager decides which path is active and how many exist, and it carries out
 * activation and deletion. Most public reads and writes go through InvokeServices.DoInvoke.
 * Dispose releases the collection, detaches both handlers and clears the manager and record
 * references, so members that read them would find null afterwards.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeasurementContextDynamicCollection = DalleVex.FenmeVio.UserModel.Application.DynamicMeasurementCollection;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// SignalPathProxy implements ISignalPath interface.
    /// It is a simple wrapper for statebase.SignalPath object.
    /// </summary>
    public class SignalPathProxy : ProjectItemProxy, API.ISignalPath, IEnumerable
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">manager of this signalPath for context tracking</param>
        /// <param name="sigPathRecord">State base signal path.</param>
        internal SignalPathProxy(SignalPathManager mgr, SignalPathKind sigPathRecord)
        {
            SignalPathRecord = sigPathRecord;
            MeasurementCollection = new MeasurementContextDynamicCollection(sigPathRecord);
            // Both subscriptions use SignalPathRecord, so it must be set first; Dispose detaches
            // the same two handlers, otherwise the record's events would keep holding this proxy.
            SignalPathRecord.IsValid.ValueChanged += OnIsValidChanged;
            SignalPathRecord.Name.ValueChanged += OnNameChanged;
            SignalPathManager = mgr;
        }

        /// <summary>
        /// Re-raises a name change on the record as this proxy's own name-changed notification.
        /// </summary>
        private void OnNameChanged(object sender, EventArgs e)
        {
            FireNameChanged();
        }

        /// <summary>
        /// Re-raises a validity change on the record as this proxy's own validity notification.
        /// </summary>
        private void OnIsValidChanged(object sender, EventArgs e)
        {
            FireIsValidChanged();
        }
        #endregion

        #region Properties
        public SignalPathManager SignalPathManager { get; private set; }

        public override SignalPathKind SignalPath
        {
            get { return SignalPathRecord; }
        }

        /// <summary>
        /// Is this signal path active?		
        /// </summary>
        public bool IsActive
        {
            // True only when the manager currently reports this proxy as its active signal path.
            get { return SignalPathManager.ActiveSignalPath == this; }
        }

        /// <summary>
        /// Is this signal path setup valid?
        /// </summary>
        public override bool IsValid
        {
            get { return SignalPathRecord.IsValid.Value; }
        }

        /// <summary>
        /// This is the same CheckedState.CurrentState variable that the Checked property reads and
        /// writes.
        /// </summary>
        public override IBoolKind_ReadWrite CheckedStateVar
        {
            get { return SignalPathRecord.CheckedState.CurrentState; }
        }

        /// <summary>
        /// Measurement context items.
        /// </summary>
        public MeasurementContextItemProxy[] MeasurementContextItems
        {
            get { return MeasurementCollection.MeasurementContextItems; }
        }

        /// <summary>
        /// The index is checked by UserModelUtils.CheckRange against Count, the collection size,
        /// before the array is indexed.
        /// </summary>
        public MeasurementContextItemProxy GetMeasurementProxy(int index)
        {
            UserModelUtils.CheckRange(index, Count);
            return MeasurementCollection.MeasurementContextItems[index];
        }
        
        /// <summary>
        /// Names are matched ordinally with case ignored, so "Level" and "LEVEL" find the same
        /// item; the first match in list order wins, and no match throws MeasureNodeNotFound
        /// instead of returning null.
        /// </summary>
        public MeasurementContextItemProxy GetMeasurementProxy(string name)
        {
            foreach (MeasurementContextItemProxy measProxy in MeasurementCollection.MeasurementContextItems)
            {
                if (string.Compare(measProxy.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return measProxy;
                }
            }
            throw ApiExtensions.MakeException(APError.MeasureNodeNotFound);
        }

        /// <summary>
        /// Unlike the name lookup, this returns null when no proxy's ContextRecord equals the given
        /// context.
        /// </summary>
        public MeasurementContextItemProxy FindMeasurement(MeasurementContextKind context)
        {
            return MeasurementCollection.MeasurementContextItems.FirstOrDefault(measProxy => measProxy.ContextRecord == context);
        }
        
        public MeasurementContextItemProxy ActiveMeasurementProxy
        {
            get
            {
                // The record's stored active measurement index is used directly as the position in
                // MeasurementContextItems.
                return MeasurementContextItems[SignalPathRecord.Contexts.ActiveMeasurementIndex.Value];
            }
        }

        public override bool CanCopy
        {
            get
            {
                return true;
            }
        }

        public override bool CanDelete
        {
            get
            {
                // Deletion is allowed only while the manager holds more than one signal path, so
                // the last path is never deletable: a Count of 1 gives false and 2 gives true.
                return InvokeServices.DoInvoke(() => SignalPathManager.Count > 1);
            }
        }

        /// <summary>
        /// Gets the name of a signalPath.
        /// </summary>
        public override string Name
        {
            get { return InvokeServices.DoInvoke(() => SignalPathRecord.Name.Value); }
            set { InvokeServices.DoInvoke(() => SignalPathRecord.Name.Value = value); }
        }

        public int Count
        {
            get { return MeasurementCollection.Count; }
        }
        
        /// <summary>
        /// Gets the index of this signal path.
        /// </summary>
        public int Index
        {
            // This is the position of this record within the manager's list of signal path
            // records.
            get { return InvokeServices.DoInvoke(() => SignalPathManager.SignalPathsRecord.IndexOf(SignalPathRecord)); }
        }
        
        /// <summary>
        /// Gets a IMeasurement object that wraps the current measurement. By index.
        /// </summary>
        public ISequenceMeasurement GetMeasurement(int index)
        {
            return InvokeServices.DoInvoke(() => MeasurementCollection.GetSequenceMeasurement(index));
        }
        
        /// <summary>
        /// Get a IMeasurement object that wraps the current measurement. By name.
        /// </summary>
        public ISequenceMeasurement GetMeasurement(string measurementName)
        {
            return InvokeServices.DoInvoke(() => MeasurementCollection.GetSequenceMeasurement(measurementName));
        }

        /// <summary>
        /// Gets a IMeasurement object that wraps the current measurement. By index.
        /// </summary>
        public ISequenceMeasurement this[int index]
        {
            get { return GetMeasurement(index); }
        }

        /// <summary>
        /// Get a IMeasurement object that wraps the current measurement. By name.
        /// </summary>
        public ISequenceMeasurement this[string index]
        {
            get { return GetMeasurement(index); }
        }

        public bool Contains(string measurement)
        {
            return MeasurementCollection.Contains(measurement);
        }

        public bool Contains(MeasurementType measurementType)
        {
            return MeasurementCollection.Contains(measurementType);
        }

        /// <summary>
        /// Enumeration yields what the collection's sequence enumerator provides, not the
        /// MeasurementContextItemProxy items.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return MeasurementCollection.GetSequenceEnumerator();
        }

        /// <summary>
        /// Activates this signalPath.
        /// </summary>
        public void Activate()
        {
            InvokeServices.DoInvoke(() =>
                                            {
                                                // Activation is requested from the manager only when
                                                // this path isn't already active, so repeated calls
                                                // don't reactivate it.
                                                if (SignalPathManager.ActiveSignalPath != this)
                                                {
                                                    SignalPathManager.ActivateSignalPath(this);
                                                }
                                            });
        }

        /// <summary>
        /// Deletes this signalPath
        /// </summary>
        public void Delete()
        {
            // Removal is handed to the manager, which owns the list of signal paths.
            InvokeServices.DoInvoke(() => SignalPathManager.DeleteSignalPath(this));
        }

        /// <summary>
        /// Retrieve the SignalPathSetupMeasurement
        /// </summary>
        public ISignalPathSetup SignalPathSetup
        {
            get { return InvokeServices.DoInvoke(() => MeasurementCollection.SignalPathSetup); }
        }

        /// <summary>
        /// Determines whether signalPath gets executed if runtime.sequence.enabled is true.
        /// </summary>
        public bool Checked
        {
            // Reads and writes the same state variable that CheckedStateVar exposes.
            get { return InvokeServices.DoInvoke(() => SignalPathRecord.CheckedState.CurrentState.Value); }
            set { InvokeServices.DoInvoke(() => SignalPathRecord.CheckedState.CurrentState.Value = value); }
        }

        private void StartSequence(SignalPathKind signalPath, MeasurementProgressEventHandler progress, Func<bool> cancelRequested)
        {
            // Starts the global sequencer for this one signal path, passing the progress handler
            // and the cancel callback and leaving the other options null or false.
            OmManager.Instance.Statebase.Sequencer.Start(null, signalPath, false, null, null, false, null, progress, cancelRequested);
        }
        
        public void Run()
        {
            InvokeServices.DoInvoke(() =>
            {
                // The blocker is disposed even when Start throws, because both catches sit inside
                // the using block. The run reads the blocker's cancel (its window's Cancel) before each step.
                BlockingAction blocker = null;
                // The lambda captures the blocker variable rather than its value at this point, so
                // the cancel callback sees the assigned instance when the run calls it.
                using (blocker = BlockingActionFactory.CreateBlockingSequenceAction(progress => StartSequence(SignalPathRecord, progress, () => blocker.CancelRequested)))
                {
                    try
                    {
                        // Cancel is enabled before Start so that cancelling is possible for the
                        // whole run.
                        blocker.CancelEnabled = true;
                        blocker.Start();
                        // An exception captured by the blocker during the run is rethrown here so
                        // that it reaches the catches below.
                        if (blocker.Exception != null)
                            throw blocker.Exception;
                    }
                    catch (APException e)
                    {
                        // API errors are reported as they are, and nothing is rethrown, so Run
                        // returns normally after a failure.
                        Services.ErrorService.ReportError(e);
                    }
                    catch (Exception)
                    {
                        // Any other exception is replaced by a generic SequencerError, so its own
                        // message is not reported.
                        Services.ErrorService.ReportError(new APException(ResourceService.GetString(APError.SequencerError), APError.SequencerError));
                    }
                }
            });
        }

        public SignalPathKind SignalPathRecord { get; private set; }

        protected override void Dispose(bool disposing)
        {
            // Cleanup happens only when disposing is true, and the null checks let a second
            // Dispose call run without failing.
            if (disposing)
            {
                SignalPathManager = null;
                if (MeasurementCollection != null)
                {
                    MeasurementCollection.Dispose();
                    MeasurementCollection = null;
                }

                if (SignalPathRecord != null)
                {
                    // Detaching uses the same handler methods attached in the constructor, so the
                    // record no longer calls into this proxy.
                    SignalPathRecord.IsValid.ValueChanged -= OnIsValidChanged;
                    SignalPathRecord.Name.ValueChanged -= OnNameChanged;
                }
                SignalPathRecord = null;
            }
        }
        #endregion

        #region Measurements

        public MeasurementContextDynamicCollection MeasurementCollection { get; private set; }

        /// <summary>
        /// Insert a measurement type at the specified position
        /// </summary>
        /// <param name="insertPos">Zero based insert Position</param>
        /// <param name="measType">Type of measurement to insert</param>
        public IMeasurement Insert(int insertPos, MeasurementType measType)
        {
            // Invalid is rejected first; otherwise reflection finds the enum field with the
            // value's name and rejects the type if CoreUtils.IsObsolete reports that field
            // obsolete.
            if (measType == MeasurementType.Invalid)
            {
                throw ApiExtensions.MakeException(APError.MeasurementNotSupported);
            }
            else if (CoreUtils.IsObsolete(typeof(MeasurementType).GetField(measType.ToString())))
            {
                throw ApiExtensions.MakeException(APError.MeasurementObsolete);
            }

            return InvokeServices.DoInvoke(() =>
                                                {
                                                    // Inserting first makes this path the active one,
                                                    // then inserts at insertPos in its collection.
                                                    Activate();
                                                    return MeasurementCollection.Insert(insertPos, measType);
                                                });
        }

        public void AddRange(IEnumerable<AddMeasurementParams> measurements, int insertPos)
        {
            // Unlike Insert, this neither validates the measurement types nor activates the path.
            InvokeServices.DoInvoke(() => MeasurementCollection.AddRange(measurements, insertPos));
        }

        public void CopyToClipboard()
        {
            // Stores the record's clipboard data under the clipboard type name for signal paths.
            UserModelServices.Clipboard.SetData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath), SignalPathRecord.GetClipboardData());
        }

        public bool HasUnusedResults
        {
            // True if at least one measurement reports unused results, and false for a path with
            // no measurements.
            get { return MeasurementContextItems.Any(measProxy => measProxy.HasUnusedResults); }
        }

        public bool HasUnusedSequenceSteps
        {
            get { return MeasurementContextItems.Any(measProxy => measProxy.HasUnusedSequenceSteps); }
        }

        public IEnumerable<SequenceStepKind> GetUnusedSequenceSteps()
        {
            // Collects every measurement's unused steps into one new list, in measurement order.
            List<SequenceStepKind> list = new List<SequenceStepKind>();
            foreach (var measProxy in MeasurementContextItems)
            {
                list.AddRange(measProxy.GetUnusedSequenceSteps());
            }
            return list;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, adding one pair per measurement that
        /// has unused results, keyed by that measurement's result list; measurements with none add
        /// nothing.
        /// </summary>
        public void GetUnusedResults(List<KeyValuePair<IResultsList, List<ResultKindBase>>> list)
        {
            foreach (var measProxy in MeasurementContextItems)
            {
                List<ResultKindBase> measResults = new List<ResultKindBase>();
                measProxy.GetUnusedResults(measResults);
                if (measResults.Count > 0)
                {
                    list.Add(new KeyValuePair<IResultsList, List<ResultKindBase>>(measProxy.ContextRecord.ResultList, measResults));
                }
            }
        }

        public int UncheckedMeasurementCount
        {
            // Counts measurements that are both unchecked and deletable; one unchecked deletable,
            // one unchecked non-deletable and one checked measurement give 1.
            get { return MeasurementContextItems.Count(sigPathMeasProxy => !sigPathMeasProxy.CheckedState && sigPathMeasProxy.CanDelete); }
        }

        #endregion

        public override void Show()
        {
            // Showing a path means making it the active one, and an already active path is left as
            // it is.
            if (!IsActive)
            {
                Activate();
            }
        }
    
        public override bool IsVisible
        {
            get { return true; }
        }

        public override HelpContextId HelpId
        {
            get { return HelpContextId.SignalPathNode; }
        }
    }
}
