/*
 * Exposes the running application, its active project and its instrument hardware status through
 * one remotable object built on the host application and the shared state manager. Almost every
 * member passes its body to InvokeServices.DoInvoke and hands back what that call returns. The
 * members either forward to the host (window geometry, visibility, project close and exit), to the
 * project read fresh from ProjectFile.ActiveProject on each access, or to the statebase under
 * OmManager.Instance. Structural edits such as adding or deleting signal paths, measurements and
 * results locate items by index or by name before changing them. DeleteUncheckedItems instead
 * gathers every removal first and commits them as one batch. Nested classes expose fault flags and
 * EEPROM data, and each reads the current values every time a member is read.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API.Attributes;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.HwPrimitives.CoronaDown;
using DalleVex.Om.PpcLib.Modules;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Common;
using SignalPathKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathKind;
using ApplicationEnumExtensions = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ApplicationEnumExtensions;

#endregion

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Because this derives from MarshalByRefObject, a caller in another application domain gets a
    /// proxy to this instance rather than a copy. Each member call therefore runs here, against
    /// this process's host and statebase.
    /// </summary>
    internal class ApplicationObject : MarshalByRefObject, IApplication
    {

        // Declare a member variable to keep track of the application host object.
        // We expect to only ever have one instance of this object, but keep track
        // of it here.
        private readonly IAPxHostApplication _appHost;
        /// <summary>
        /// Kept only so the Version property can pass it to VersionInfo; no other member here reads
        /// it.
        /// </summary>
        private readonly IAPxAppUiServices _uiServices;

        /// <summary>
        /// Static, so it is shared by every caller in the application domain. Once set by
        /// Initialize it is never cleared or replaced anywhere in this class.
        /// </summary>
        private static ApplicationObject _appInstance;

        /// <summary>
        /// Created lazily by the SignalProcessing getter and then reused by every later read, for
        /// as long as the application domain lives.
        /// </summary>
        private static SignalProcessingApiLib _signalProcessing;

        /// <summary>
        /// Overriding InitializeLifetimeService with these attributes requires infrastructure
        /// permission from whoever triggers the lifetime setup.
        /// </summary>
        [SecurityCritical]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // In .NET remoting a null lease means the lifetime never expires, so the remote proxy
            // to this object stays usable for as long as the process runs.
            return null;
        }

        /// <summary>
        /// Private, so Initialize is the only way to build an instance, and it builds at most one.
        /// </summary>
        private ApplicationObject(IAPxHostApplication appHost, IAPxAppUiServices uiServices)
        {
            _appHost = appHost;

            // The handler is attached once, for the life of the instance, and it is never detached
            // in this class. It is how the host's closing request reaches remote AppClosing
            // subscribers.
            _appHost.OnAppClosing += AppHostOnOnAppClosing;

            _uiServices = uiServices;
        }

        /// <summary>
        /// Returns the single shared instance. Only the first call's appHost is used. A later call
        /// with a different host still returns the object built for the first host and ignores its
        /// argument.
        /// </summary>
        public static ApplicationObject Initialize(IAPxHostApplication appHost)
        {
            // A null field means no instance has been built yet. Every later call skips the
            // construction and returns the existing object.
            if (_appInstance == null)
            {
                _appInstance = new ApplicationObject(appHost, appHost.UiServices);
            }
            return _appInstance;
        }

        public void Maximize()
        {
            // The host method is passed as a method group, so InvokeServices.DoInvoke makes the
            // call itself rather than receiving its result.
            InvokeServices.DoInvoke(_appHost.Maximize);
        }

        public void Minimize()
        {
            InvokeServices.DoInvoke(_appHost.Minimize);
        }

        public void Restore()
        {
            InvokeServices.DoInvoke(_appHost.Restore);
        }

        /// <summary>
        /// The getter reads _appHost without a null test, while the setter skips the assignment
        /// when _appHost is null. Height, Left and Top below follow the same pattern.
        /// </summary>
        public int Width
        {
            get => InvokeServices.DoInvoke(() => _appHost.Width);
            set => InvokeServices.DoInvoke(() =>
            {
                if (_appHost != null)
                    _appHost.Width = value;
            });
        }

        public int Height
        {
            get => InvokeServices.DoInvoke(() => _appHost.Height);
            set => InvokeServices.DoInvoke(() =>
            {
                if (_appHost != null)
                    _appHost.Height = value;
            });
        }

        public int Left
        {
            get => InvokeServices.DoInvoke(() => _appHost.Left);
            set => InvokeServices.DoInvoke(() =>
            {
                if (_appHost != null)
                    _appHost.Left = value;
            });
        }

        public int Top
        {
            get => InvokeServices.DoInvoke(() => _appHost.Top);
            set => InvokeServices.DoInvoke(() =>
            {
                if (_appHost != null)
                    _appHost.Top = value;
            });
        }

        /// <summary>
        /// Reads and writes the host's UserVisibleValue, not a separate flag kept here.
        /// </summary>
        public bool Visible
        {
            get => InvokeServices.DoInvoke(() => _appHost.UserVisibleValue);
            set => InvokeServices.DoInvoke(() => _appHost.UserVisibleValue = value);
        }

        public void Exit()
        {
            InvokeServices.DoInvoke(_appHost.Exit);
        }

        public bool NavigatorVisible
        {
            get => InvokeServices.DoInvoke(() => _appHost.IsNavigatorVisible);
            set => InvokeServices.DoInvoke(() => _appHost.IsNavigatorVisible = value);
        }

        /// <summary>
        /// The password goes straight to the statebase. Whether it is accepted, and what a wrong
        /// one does, is decided there.
        /// </summary>
        public void UnlockProject(string password)
        {
            InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.UnlockProject(password));
        }

        public void LockProject(string password, bool productionTest, bool showApplicationWindow)
        {
            InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.LockProject(password, productionTest, showApplicationWindow));
        }

        /// <summary>
        /// Reads the statebase's ProjectLocked value when called, so it reflects locks and unlocks
        /// made through any path, not only LockProject above.
        /// </summary>
        public bool IsProjectLocked => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.ProjectLocked.Value);

        /// <summary>
        /// This is evaluated on every access, so each member sees whatever project is active at the
        /// moment of the call. Most members dereference it without a null test. Only
        /// ProjectFileName, GetActiveMeasurement and GetActiveSignalPathSetup check it for null.
        /// </summary>
        private ProjectFile Project => ProjectFile.ActiveProject;

        /// <summary>
        /// Each monitor getter returns the monitor object held by the current project. After a
        /// project switch, a later read returns the new project's monitor.
        /// </summary>
        public IScopeSignalMonitorWindow ScopeSignalMonitor => InvokeServices.DoInvoke(() => Project.ScopeMonitor);

        public IFFTSpectrumSignalMonitorWindow FftSpectrumSignalMonitor => InvokeServices.DoInvoke(() => Project.FftMonitor);

        public ISignalMetersWindow SignalMeters => InvokeServices.DoInvoke(() => Project.SignalMeters);

        public IStatusBitsMonitor StatusBitsMonitor => InvokeServices.DoInvoke(() => Project.StatusBitsMonitor);

        public IHdmiMonitor HdmiAudioInfoFramesMonitor => InvokeServices.DoInvoke(() => Project.HdmiMonitor);

        public IAuxControlMonitor AuxControlMonitor => InvokeServices.DoInvoke(() => Project.AuxControlMonitor);

        public IBluetoothMonitor BluetoothMonitor => InvokeServices.DoInvoke(() => Project.BluetoothMonitor);

        public IPdmMonitor PdmMonitor => InvokeServices.DoInvoke(() => Project.PdmMonitor);

        public IPdm16Monitor Pdm16Monitor => InvokeServices.DoInvoke(() => Project.Pdm16Monitor);

        public IPsioMonitor PsioMonitor => InvokeServices.DoInvoke(() => Project.PsioMonitor);

        public IBluetooth5Monitor Bluetooth5Monitor => InvokeServices.DoInvoke(() => Project.BluetoothLeMonitor);

        /// <summary>
        /// The new project is created only when the host agrees to close the current one. A refused
        /// close leaves the current project in place and returns silently.
        /// </summary>
        public void CreateNewProject()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_appHost.TryCloseProject())
                    UserModel.Instance.CreateNewProject();
            });
        }

        /// <summary>
        /// A missing file fails first, before the current project is touched. After that, a refused
        /// close returns silently, a cancelled open is swallowed, and every other failure surfaces
        /// as an APException.
        /// </summary>
        public void OpenProject(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The file check comes before TryCloseProject, so a bad path never closes the
                // user's open project.
                if (!File.Exists(fileName))
                    throw ApiExtensions.MakeException(APError.FileNotFound, null, fileName);

                // TryCloseProject returning false means the close was declined, for example by the
                // user. OpenProject then returns without opening anything and without raising an
                // error.
                if (!_appHost.TryCloseProject())
                    return;

                try
                {
                    UserModel.Instance.OpenProjectFile(fileName, false);
                }
                catch (Exception ex)
                {
                    // APExceptions pass through unchanged, so their codes reach the client as they
                    // are. Other exceptions, except a cancel, are wrapped as FileOpenFailed,
                    // keeping the original as the inner exception and the file name as an
                    // argument.
                    if (ex is APException)
                        throw;
                    //A cancelled open is not reported
                    if (!(ex is Om.Common.CancelException))
                        throw ApiExtensions.MakeException(APError.FileOpenFailed, ex, fileName);
                }
            });
        }

        public void PasteFromClipboard()
        {
            InvokeServices.DoInvoke(_appHost.PasteFromClipboard);
        }

        /// <summary>
        /// Like the monitor getters, this hands back the bench-mode object owned by the active
        /// project.
        /// </summary>
        public IBenchMode BenchMode => InvokeServices.DoInvoke(() => Project.BenchMode);

        /// <summary>
        /// Scans the status-bar entries and returns the text of the first one whose field is
        /// DigitalInputStreamType. When no entry matches, the result is an empty string, not null.
        /// </summary>
        public string DigitalInputStreamType => InvokeServices.DoInvoke(() =>
        {
            foreach (StatusBarInfo info in OmManager.Instance.Statebase.StatusBarInfo.Value)
            {
                if (info.Field == StatusBarField.DigitalInputStreamType)
                    return info.Text;
            }
            return string.Empty;
        });

        /// <summary>
        /// Same search as DigitalInputStreamType, but over ExtraStatusInfo and for the
        /// metadata-format field. It also yields an empty string when nothing matches.
        /// </summary>
        public string DigitalInputStreamMetadata => InvokeServices.DoInvoke(() =>
        {
            foreach (StatusBarInfo info in OmManager.Instance.Statebase.ExtraStatusInfo.Value)
            {
                if (info.Field == StatusBarField.DigitalInputMetadataFormat)
                    return info.Text;
            }
            return string.Empty;
        });

        // Hook into AppHostOnOnAppClosing and handle the event appropriately
        public event ApplicationClosingEventHandler AppClosing;

        /// <summary>
        /// Runs when the host is about to close. With at least one AppClosing subscriber, they are
        /// told, along with the last API error message, and the host's close is cancelled. With no
        /// subscribers, the close is allowed to proceed.
        /// </summary>
        private void AppHostOnOnAppClosing(object sender, CancelEventArgs e)
        {
            // Pass the message of the last API exception on to the client
            var lastErr = LastException;

            // The null test is what chooses between the two outcomes. For example, a remote client
            // that subscribed gets the event and the host stays open; if nobody subscribed,
            // e.Cancel is false and the host shuts down.
            if (AppClosing != null)
            {
                try
                {
                    // An empty string is passed when no API exception has been recorded, so
                    // subscribers always receive a non-null message. A SocketException from a
                    // subscriber is swallowed, but any other exception leaves this handler before
                    // e.Cancel is set.
                    AppClosing(this,
                        new ApplicationClosingEventArgs((lastErr != null) ? lastErr.Message : string.Empty));
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // Ignored; the client is handling the close itself
                }
                
                // Always cancel, return to client
                e.Cancel = true;
            }
            else
                e.Cancel = false;
        }

        /// <summary>
        /// Processing is paused by writing false to the project statebase's ProcessingEnabled flag.
        /// ResumeProcessing writes true, and IsProcessingSuspended reports the inverse of the same
        /// flag.
        /// </summary>
        public void SuspendProcessing()
        {
            InvokeServices.DoInvoke(() => Project.Statebase.ProcessingEnabled.Value = false);
        }

        public void ResumeProcessing()
        {
            InvokeServices.DoInvoke(() => Project.Statebase.ProcessingEnabled.Value = true);
        }

        public bool IsProcessingSuspended
        {
            // Inverts ProcessingEnabled, so a freshly enabled project reports false here.
            get => InvokeServices.DoInvoke(() => !Project.Statebase.ProcessingEnabled.Value);
        }

        public IDigitalSerialMonitor DigitalSerialMonitor => InvokeServices.DoInvoke(() => Project.DigitalSerialMonitor);

        public IAnalogOutputMonitor AnalogOutputMonitor => InvokeServices.DoInvoke(() => Project.AnalogOutputMonitor);

        /// <summary>
        /// This is one of the few members that tolerate having no active project: it returns an
        /// empty string instead of dereferencing null.
        /// </summary>
        public string ProjectFileName => InvokeServices.DoInvoke(() => (Project != null) ? Project.FileName : string.Empty);

        public bool IsProjectModified => InvokeServices.DoInvoke(() => Project.IsModified);

        /// <summary>
        /// Streaming is switched off for the duration of Project.Save. The finally block runs even
        /// when Save throws, so streaming is turned back on in both cases.
        /// </summary>
        public void SaveProject(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                try
                {
                    //Never send open meters while executing automation code
                    OmManager.Instance.EnableStreaming(false);
                    // The caller's fileName goes to the project's Save method unchanged. Path
                    // handling and any overwrite rules are decided there.
                    Project.Save(fileName);
                }
                finally
                {
                    //Returns streaming to its initial state
                    OmManager.Instance.EnableStreaming(true);
                }
            });
        }

        /// <summary>
        /// The new signal path is created by the project's SignalPaths collection and returned to
        /// the caller.
        /// </summary>
        public ISignalPath AddSignalPath() => InvokeServices.DoInvoke(() => Project.SignalPaths.Add());

        /// <summary>
        /// Looks the path up in the collection by index and asks that path to delete itself. The
        /// name overload below does the same by name.
        /// </summary>
        public void DeleteSignalPath(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                Project.SignalPaths[index].Delete();
            });
        }

        public void DeleteSignalPath(string name)
        {
            InvokeServices.DoInvoke(() =>
            {
                Project.SignalPaths[name].Delete();
            });
        }

        /// <summary>
        /// Appends at the end of the signal path. The insert position is the path's current count
        /// in Sequence; for example, with 3 measurements already present the new one goes in at
        /// position 3.
        /// </summary>
        public IMeasurement AddMeasurement(int signalPath, MeasurementType measurementType) =>
            InvokeServices.DoInvoke(() => AddMeasurement(signalPath, Sequence[signalPath].Count, measurementType));

        public IMeasurement AddMeasurement(string signalPathName, MeasurementType measurementType) =>
            InvokeServices.DoInvoke(() => AddMeasurement(signalPathName, Sequence[signalPathName].Count, measurementType));

        /// <summary>
        /// Measurement types whose enum field carries an obsolete marker are refused with
        /// ObsoleteMeasurement before anything is inserted. The field is found by reflection from
        /// the value's name.
        /// </summary>
        public IMeasurement AddMeasurement(int signalPath, int insertPosition, MeasurementType measurementType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                // The check runs inside the DoInvoke body, so the thrown APException surfaces
                // through the same call as any insert error.
                if (CoreUtils.IsObsolete(typeof(MeasurementType).GetField(measurementType.ToString())))
                {
                    throw ApiExtensions.MakeException(APError.ObsoleteMeasurement);
                }

                // Insert returns the new measurement directly, unlike the name-based overloads,
                // which return ActiveMeasurement.
                return Project.SignalPaths[signalPath].Insert(insertPosition, measurementType);
            });
        }

        public IMeasurement AddMeasurement(string signalPathName, int insertPosition, MeasurementType measurementType)
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (CoreUtils.IsObsolete(typeof(MeasurementType).GetField(measurementType.ToString())))
                {
                    throw ApiExtensions.MakeException(APError.ObsoleteMeasurement);
                }

                return Project.SignalPaths[signalPathName].Insert(insertPosition, measurementType);
            });
        }

        /// <summary>
        /// Adds a measurement chosen by display name from the BasicMeasurement group and appends it
        /// after the path's existing contexts. The returned value is the project's active
        /// measurement, read after the insert.
        /// </summary>
        public IMeasurement AddMeasurement(int signalPathIndex, string measurementName) =>
            InvokeServices.DoInvoke(() =>
            {
                SignalPathKind signalpathRecord = Project.SignalPaths[signalPathIndex].SignalPathRecord;
                List<AddMeasurementParams> toAdd = new List<AddMeasurementParams>();

                // The list is walked in order and the loop stops at the first hit. Only one entry
                // is ever added, even when several names match.
                foreach (AddMeasurementParams val in UserModelExtensions.GetAvailableMeasurements(MeasurementGroup.BasicMeasurement))
                {
                    // The match is culture-invariant and ignores case, so both "thd+n" and "THD+N"
                    // would select an entry named "THD+N".
                    if (string.Compare(val.Name, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        toAdd.Add(val);
                        break;
                    }
                }

                // An empty list means no name matched. MeasurementNotFound is thrown before the
                // signal path is touched.
                if (toAdd.Count == 0)
                {
                    throw ApiExtensions.MakeException(APError.MeasurementNotFound);
                }

                // Inserting at Contexts.Count appends; for example, with four contexts the new
                // record goes at index 4.
                int insertIndex = signalpathRecord.Contexts.Count;
                signalpathRecord.Contexts.AddRange(toAdd, insertIndex);

                // This is a read of the project's active measurement, not a handle to the inserted
                // record.
                return ActiveMeasurement;
            });

        /// <summary>
        /// Same steps as the index overload above; only the lookup of the signal path, by name,
        /// differs.
        /// </summary>
        public IMeasurement AddMeasurement(string signalPathName, string measurementName) =>
            InvokeServices.DoInvoke(() =>
            {
                SignalPathKind signalpathRecord = Project.SignalPaths[signalPathName].SignalPathRecord;
                List<AddMeasurementParams> toAdd = new List<AddMeasurementParams>();

                foreach (AddMeasurementParams val in UserModelExtensions.GetAvailableMeasurements(MeasurementGroup.BasicMeasurement))
                {
                    if (string.Compare(val.Name, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        toAdd.Add(val);
                        break;
                    }
                }

                if (toAdd.Count == 0)
                {
                    throw ApiExtensions.MakeException(APError.MeasurementNotFound);
                }

                int insertIndex = signalpathRecord.Contexts.Count;
                signalpathRecord.Contexts.AddRange(toAdd, insertIndex);

                return ActiveMeasurement;
            });

        /// <summary>
        /// Same name search as above, but the record goes in at the caller's insertPosition instead
        /// of at the end.
        /// </summary>
        public IMeasurement AddMeasurement(int signalPathIndex, int insertPosition, string measurementName) =>
            InvokeServices.DoInvoke(() =>
            {
                SignalPathKind signalpathRecord = Project.SignalPaths[signalPathIndex].SignalPathRecord;
                List<AddMeasurementParams> toAdd = new List<AddMeasurementParams>();

                foreach (AddMeasurementParams val in UserModelExtensions.GetAvailableMeasurements(MeasurementGroup.BasicMeasurement))
                {
                    if (string.Compare(val.Name, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        toAdd.Add(val);
                        break;
                    }
                }

                if (toAdd.Count == 0)
                {
                    throw ApiExtensions.MakeException(APError.MeasurementNotFound);
                }

                // insertPosition is passed to AddRange unchecked here. Any range handling is left
                // to the contexts collection.
                signalpathRecord.Contexts.AddRange(toAdd, insertPosition);

                return ActiveMeasurement;
            });

        public IMeasurement AddMeasurement(string signalPathName, int insertPosition, string measurementName) =>
            InvokeServices.DoInvoke(() =>
            {
                SignalPathKind signalpathRecord = Project.SignalPaths[signalPathName].SignalPathRecord;
                List<AddMeasurementParams> toAdd = new List<AddMeasurementParams>();

                foreach (AddMeasurementParams val in UserModelExtensions.GetAvailableMeasurements(MeasurementGroup.BasicMeasurement))
                {
                    if (string.Compare(val.Name, measurementName, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        toAdd.Add(val);
                        break;
                    }
                }

                if (toAdd.Count == 0)
                {
                    throw ApiExtensions.MakeException(APError.MeasurementNotFound);
                }

                signalpathRecord.Contexts.AddRange(toAdd, insertPosition);

                return ActiveMeasurement;
            });

        /// <summary>
        /// Returns the same BasicMeasurement list that the name-based AddMeasurement overloads
        /// search, so every string returned here is accepted by them, in any letter case. Unlike
        /// most members, this one does not pass through InvokeServices.DoInvoke.
        /// </summary>
        public string[] GetAllMeasurementNames()
        {
            return UserModelExtensions.GetAvailableMeasurements(MeasurementGroup.BasicMeasurement).Select(info => info.Name).ToArray();
        }

        /// <summary>
        /// All four DeleteMeasurement overloads find the signal path by index or name and leave the
        /// index or name lookup of the measurement to its MeasurementCollection.
        /// </summary>
        public void DeleteMeasurement(int signalPath, int index)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPath].MeasurementCollection.DeleteMeasurement(index));
        }

        public void DeleteMeasurement(int signalPathIndex, string measurementName)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPathIndex].MeasurementCollection.DeleteMeasurement(measurementName));
        }

        public void DeleteMeasurement(string signalPathName, int measurementIndex)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPathName].MeasurementCollection.DeleteMeasurement(measurementIndex));
        }

        public void DeleteMeasurement(string signalPathName, string measurementName)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPathName].MeasurementCollection.DeleteMeasurement(measurementName));
        }

        /// <summary>
        /// Adds a result of the given type on the given input of the measurement's record, then
        /// rebuilds the measurement and returns its last graph. This only works as intended if the
        /// new result shows up as the final entry in Graphs.
        /// </summary>
        private static IGraph AddResult(MeasurementContextItemProxy measProxy, MeasurementResultType resultType, int inputIndex)
        {
            // The result is added to the record's result list; the graph list on the measurement
            // object is read only afterwards.
            measProxy.ContextRecord.ResultList.AddResultOnInput(inputIndex, resultType);
            // Passing true gets a fresh view of the measurement, so its Graphs collection includes
            // the result just added.
            IMeasurement measurement = measProxy.GetMeasurement(true);
            // For example, with two graphs before the add and three after, this returns Graphs[2].
            // The as cast yields null if that entry is not an IGraph.
            return measurement.Graphs[measurement.Graphs.Count - 1] as IGraph;
        }

        /// <summary>
        /// Each public AddResult overload first shows the target measurement, then adds the result.
        /// Overloads without an inputIndex use input 0.
        /// </summary>
        public IGraph AddResult(int signalPath, int measurement, MeasurementResultType resultType) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPath, measurement);
                return AddResult(Project.SignalPaths[signalPath].GetMeasurementProxy(measurement), resultType, 0);
            });

        /// <summary>
        /// The measurement is shown before its proxy is fetched, so the result is added to the
        /// measurement now on display.
        /// </summary>
        public IGraph AddResult(int signalPathIndex, int measurementIndex, MeasurementResultType resultType, int inputIndex) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathIndex, measurementIndex);
                return AddResult(Project.SignalPaths[signalPathIndex].GetMeasurementProxy(measurementIndex), resultType, inputIndex);
            });

        public IGraph AddResult(int signalPathIndex, string measurementName, MeasurementResultType resultType) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathIndex, measurementName);
                return AddResult(Project.SignalPaths[signalPathIndex].GetMeasurementProxy(measurementName), resultType, 0);
            });

        public IGraph AddResult(int signalPathIndex, string measurementName, MeasurementResultType resultType, int inputIndex) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathIndex, measurementName);
                return AddResult(Project.SignalPaths[signalPathIndex].GetMeasurementProxy(measurementName), resultType, inputIndex);
            });

        public IGraph AddResult(string signalPathName, int measurementIndex, MeasurementResultType resultType) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathName, measurementIndex);
                return AddResult(Project.SignalPaths[signalPathName].GetMeasurementProxy(measurementIndex), resultType, 0);
            });

        public IGraph AddResult(string signalPathName, int measurementIndex, MeasurementResultType resultType, int inputIndex) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathName, measurementIndex);
                return AddResult(Project.SignalPaths[signalPathName].GetMeasurementProxy(measurementIndex), resultType, inputIndex);
            });

        public IGraph AddResult(string signalPathName, string measurementName, MeasurementResultType resultType) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathName, measurementName);
                return AddResult(Project.SignalPaths[signalPathName].GetMeasurementProxy(measurementName), resultType, 0);
            });

        public IGraph AddResult(string signalPathName, string measurementName, MeasurementResultType resultType, int inputIndex) =>
            InvokeServices.DoInvoke(() =>
            {
                ShowMeasurement(signalPathName, measurementName);
                return AddResult(Project.SignalPaths[signalPathName].GetMeasurementProxy(measurementName), resultType, inputIndex);
            });

        /// <summary>
        /// Removes the result at resultIndex. When the measurement does not support dynamic
        /// results, the call returns silently and removes nothing.
        /// </summary>
        public void DeleteResult(int signalPath, int measurement, int resultIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                // The capability check comes before ShowMeasurement, so a refused delete does not
                // switch the view.
                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                // The view is switched only when the delete is going ahead.
                ShowMeasurement(signalPath, measurement);

                // The index is checked against the list's Length before Items is indexed. For
                // example, with 3 results, 3 is rejected and 2 selects the last one.
                UserModelUtils.CheckRange(resultIndex, proxy.ContextRecord.ResultList.Length);

                var item = proxy.ContextRecord.ResultList.Items[resultIndex];

                proxy.ContextRecord.ResultList.Remove(item);
            });
        }

        /// <summary>
        /// The result is found by name through the context record's GetResult and then removed as
        /// an item.
        /// </summary>
        public void DeleteResult(string signalPath, string measurement, string resultName)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                // What GetResult returns for an unknown name is decided by the context record;
                // this code passes it on to Remove unchanged.
                var item = proxy.ContextRecord.GetResult(resultName);

                proxy.ContextRecord.ResultList.Remove(item);
            });
        }

        /// <summary>
        /// Unlike the other index overloads, this one removes by position directly rather than
        /// fetching the item first.
        /// </summary>
        public void DeleteResult(string signalPath, string measurement, int resultIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                UserModelUtils.CheckRange(resultIndex, proxy.ContextRecord.ResultList.Length);
                // Removal uses the index only after the range check has passed.
                proxy.ContextRecord.ResultList.Remove(resultIndex);
            });
        }

        /// <summary>
        /// Index-based removal again, here with the signal path given by index and the measurement
        /// by name.
        /// </summary>
        public void DeleteResult(int signalPath, string measurement, int resultIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                UserModelUtils.CheckRange(resultIndex, proxy.ContextRecord.ResultList.Length);

                var result = proxy.ContextRecord.ResultList.Items[resultIndex];

                proxy.ContextRecord.ResultList.Remove(result);
            });
        }

        /// <summary>
        /// Name-based removal, with the signal path given by index.
        /// </summary>
        public void DeleteResult(int signalPath, string measurement, string resultName)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                var result = proxy.ContextRecord.GetResult(resultName);

                proxy.ContextRecord.ResultList.Remove(result);
            });
        }

        /// <summary>
        /// Index-based removal, with the signal path given by name and the measurement by index.
        /// </summary>
        public void DeleteResult(string signalPath, int measurement, int resultIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                UserModelUtils.CheckRange(resultIndex, proxy.ContextRecord.ResultList.Length);

                var result = proxy.ContextRecord.ResultList.Items[resultIndex];
                proxy.ContextRecord.ResultList.Remove(result);
            });
        }

        /// <summary>
        /// Name-based removal, with the signal path given by name and the measurement by index.
        /// </summary>
        public void DeleteResult(string signalPath, int measurement, string resultName)
        {
            InvokeServices.DoInvoke(() =>
            {
                var proxy = Project.SignalPaths[signalPath].GetMeasurementProxy(measurement);

                if (!proxy.ContextRecord.SupportsDynamicResults)
                    return;

                ShowMeasurement(signalPath, measurement);

                var item = proxy.ContextRecord.GetResult(resultName);

                proxy.ContextRecord.ResultList.Remove(item);
            });
        }

        /// <summary>
        /// Returns a new, empty collection on each call. It does not pass through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public IStateChangeCollection CreateStateChangeCollection()
        {
            return new StateChangeCollection();
        }

        /// <summary>
        /// Runs in two phases. First it walks every signal path and measurement and asks each
        /// collection to prepare its removals, gathering the changes and post-removal handlers.
        /// Then it commits all changes at once and runs the handlers. Nothing is removed until
        /// CommitMultipleChanges.
        /// </summary>
        public void DeleteUncheckedItems(bool deleteSignalPaths, bool deleteMeasurements, bool deleteResults, bool deleteSequenceSteps)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The changes from all levels (steps, results, measurements, paths) go into this
                // one list, so they are committed together.
                List<StatebaseChange> statebaseChanges = new List<StatebaseChange>();
                List<PostRemovedHandler> postRemovedHandlers = new List<PostRemovedHandler>();
                // A single handler variable is shared by reference across every measurement's
                // result removal, unlike the other levels, which receive a fresh out handler each
                // time.
                PostRemovedHandler resultsRemovedHandler = null;

                // Signal paths are only collected during the loop and prepared after it, so the
                // outer collection is not changed while it is being enumerated.
                List<SignalPathKind> signalPathsToDelete = new List<SignalPathKind>();
                foreach (SignalPathKind signalPath in OmManager.Instance.Statebase.SignalPaths.Items)
                {
                    //Clear out the ones that are marked for deletion
                    List<MeasurementContextKind> measurementsToDelete = new List<MeasurementContextKind>();
                    foreach (MeasurementContextKind measurement in signalPath.Contexts.Items)
                    {
                        List<SequenceStepKind> stepsToDelete = new List<SequenceStepKind>();
                        // A step qualifies when it is disabled and not fixed; a fixed step is kept
                        // even when disabled.
                        if (deleteSequenceSteps)
                        {
                            foreach (var sequenceSetp in measurement.SequenceSteps.Items)
                            {
                                if ((!sequenceSetp.StepEnabled) && (!sequenceSetp.IsFixedStep))
                                    stepsToDelete.Add(sequenceSetp);
                            }
                            if (stepsToDelete.Count > 0)
                            {
                                PostRemovedHandler postRemovedHandler;

                                // PrepareForRemove returns the changes to commit and hands back,
                                // through out, a handler that is kept for after the commit.
                                statebaseChanges.AddRange(measurement.SequenceSteps.PrepareForRemove(stepsToDelete, out postRemovedHandler));
                                postRemovedHandlers.Add(postRemovedHandler);
                            }
                        }

                        // Results are considered only when the measurement supports dynamic
                        // results and the result is marked DeleteIfUnchecked.
                        if (deleteResults)
                        {
                            var resultsToDelete = new List<ResultKindBase>();
                            var resultsList = measurement.ResultList;
                            foreach (ResultKindBase val in resultsList.Items)
                            {
                                // SupportsDynamicResults is tested per item although it belongs to
                                // the measurement, so a measurement without it contributes no
                                // results at all.
                                if (measurement.SupportsDynamicResults && val.DeleteIfUnchecked)
                                    resultsToDelete.Add(val);
                            }

                            if (resultsToDelete.Count > 0)
                            {
                                // resultsRemovedHandler goes in by ref with whatever value earlier
                                // measurements left in it. The value after the call is appended
                                // each time, so the same handler can appear more than once in
                                // postRemovedHandlers.
                                statebaseChanges.AddRange(resultsList.PrepareForRemove(resultsToDelete, ref resultsRemovedHandler));
                                postRemovedHandlers.Add(resultsRemovedHandler);
                            }
                        }

                        // Setup measurements are never deleted, even when unchecked. A measurement
                        // is queued only if it is unchecked and is some other type.
                        if (deleteMeasurements && (!measurement.CheckedState.CurrentState.Value) && (measurement.ContextType != MeasurementType.Setup))
                            measurementsToDelete.Add(measurement);
                    }
                    // Measurements are prepared for removal after their own steps and results, all
                    // from the same signal path.
                    if (measurementsToDelete.Count > 0)
                    {
                        statebaseChanges.AddRange(signalPath.Contexts.PrepareForRemove(measurementsToDelete, out PostRemovedHandler postRemovedHandler));
                        postRemovedHandlers.Add(postRemovedHandler);
                    }

                    //If the signal path is unchecked, then save it for possible deletion after we are through with the measurements
                    if (deleteSignalPaths && (!signalPath.CheckedState.CurrentState.Value) && (OmManager.Instance.Statebase.SignalPaths.Length > 1))
                        signalPathsToDelete.Add(signalPath);
                }

                // The Length test is against the whole collection, which nothing in the gathering
                // loop changes. A lone signal path is never queued, while with two or more paths
                // every unchecked one is.
                if (signalPathsToDelete.Count > 0)
                {
                    statebaseChanges.AddRange(OmManager.Instance.Statebase.SignalPaths.PrepareForRemove(signalPathsToDelete, out PostRemovedHandler postRemovedHandler));
                    postRemovedHandlers.Add(postRemovedHandler);
                }

                // With nothing gathered, the method returns without committing anything.
                if (statebaseChanges.Count > 0)
                {
                    try
                    {
                        // All gathered changes go through one CommitMultipleChanges call, so the
                        // removals are applied as a single batch.
                        OmManager.Instance.CommitMultipleChanges(statebaseChanges, false);
                        // Handlers run only after the commit succeeds, in the order they were
                        // gathered: steps, results and measurements path by path, then signal
                        // paths last.
                        foreach (PostRemovedHandler handler in postRemovedHandlers)
                        {
                            handler();
                        }
                    }
                    catch (APException ex)
                    {
                        // An APException from the commit or from a handler is reported through
                        // ErrorService and not re-thrown, so the caller sees no error. Other
                        // exception types are not caught here.
                        ErrorService.ReportError(ex, false);
                    }
                }
            });
        }

        /// <summary>
        /// Both active signal path members read the project's SignalPaths collection at call time.
        /// </summary>
        public int ActiveSignalPathIndex => InvokeServices.DoInvoke(() => Project.SignalPaths.ActiveSignalPathIndex);

        public string ActiveSignalPathName => InvokeServices.DoInvoke(() => Project.SignalPaths.ActiveSignalPath.Name);

        public void CopySignalPathToClipboard(string signalPath)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPath].CopyToClipboard());
        }

        public void CopySignalPathToClipboard(int signalPath)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPath].CopyToClipboard());
        }

        /// <summary>
        /// Copies the first measurement on the named path whose name matches, ignoring case. If
        /// none matches, the loop ends and nothing is copied, with no error.
        /// </summary>
        public void CopyMeasurementToClipboard(string signalPath, string measurement)
        {
            InvokeServices.DoInvoke(() =>
            {
                foreach (var proxy in Project.SignalPaths[signalPath].MeasurementContextItems)
                {
                    // string.Compare with true ignores case using the current culture, so "Level"
                    // matches "level".
                    if (string.Compare(proxy.Name, measurement, true) == 0)
                    {
                        proxy.CopyToClipboard();
                        // The return after copying stops the search, so only the first match is
                        // copied even when names repeat.
                        return;
                    }
                }
            });
        }

        public void CopyMeasurementToClipboard(int signalPath, string measurement)
        {
            InvokeServices.DoInvoke(() =>
            {
                foreach (var proxy in Project.SignalPaths[signalPath].MeasurementContextItems)
                {
                    if (string.Compare(proxy.Name, measurement, true) == 0)
                    {
                        proxy.CopyToClipboard();
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// The integer overloads index MeasurementContextItems directly, so an out-of-range index
        /// fails in that collection instead of being ignored.
        /// </summary>
        public void CopyMeasurementToClipboard(string signalPath, int measurement)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPath].MeasurementContextItems[measurement].CopyToClipboard());
        }

        public void CopyMeasurementToClipboard(int signalPath, int measurement)
        {
            InvokeServices.DoInvoke(() => Project.SignalPaths[signalPath].MeasurementContextItems[measurement].CopyToClipboard());
        }

        /// <summary>
        /// The project's active measurement is cast to IMeasurement to read its type.
        /// </summary>
        public MeasurementType ActiveMeasurementType => InvokeServices.DoInvoke(() => ((IMeasurement)(Project.ActiveMeasurement)).MeasurementType);

        public int ActiveMeasurementIndex => InvokeServices.DoInvoke(() => Project.ActiveMeasurementIndex);

        public string ActiveMeasurementName => InvokeServices.DoInvoke(() => Project.ActiveMeasurement.Name);

        public IMeasurement ActiveMeasurement => InvokeServices.DoInvoke(() => Project.ActiveMeasurement);

        /// <summary>
        /// Returns a new collection object on each read. It does not pass through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public IProjectItemCollection AttachedProjectItems => new AttachedProjectItemCollection();

        /// <summary>
        /// Each read builds a new AudibleSignalMonitor object.
        /// </summary>
        public IAudibleSignalMonitor AudibleSignalMonitor => InvokeServices.DoInvoke(() => new AudibleSignalMonitor());

        public APException LastException => InvokeServices.DoInvoke(() => APException.LastException);

        /// <summary>
        /// Builds an APException with an empty message and APError.None and then drops it without
        /// throwing. Any effect on LastException comes from that constructor.
        /// </summary>
        public void ClearLastException()
        {
            InvokeServices.DoInvoke(() => new APException("", APError.None));
        }

        public IBluetoothSettings BluetoothSettings => InvokeServices.DoInvoke(() => Project.BluetoothSettings);

        /// <summary>
        /// This request goes to the host directly, without passing through InvokeServices.DoInvoke.
        /// </summary>
        public void CancelOperation()
        {
             _appHost.RequestCancelCurrentOperation();
        }

        public IProjectSettings ProjectSettings => InvokeServices.DoInvoke(() => Project.ProjectSettingsInternal);

        /// <summary>
        /// Returns the active project itself, typed as ISequence. The AddMeasurement overloads use
        /// its indexers to count measurements on a path.
        /// </summary>
        public ISequence Sequence => InvokeServices.DoInvoke(() => Project);

        /// <summary>
        /// IsDemoMode and the three sample-rate members below are read directly rather than through
        /// InvokeServices.DoInvoke.
        /// </summary>
        public bool IsDemoMode => OmManager.Instance.IsDemoMode;

        public IVersionInfo Version => InvokeServices.DoInvoke(() => new VersionInfo(this, _uiServices));

        /// <summary>
        /// Shorthand for GetInputSampleRate with Input1.
        /// </summary>
        public double InputSampleRate => UserModel.ReadMeasuredInputRate(TelviRixInputSelection.Input1);

        public double GetInputSampleRate(TelviRixInputSelection input) => UserModel.ReadMeasuredInputRate(input);

        public double OutputSampleRate => UserModel.ReadMeasuredOutputRate();

        /// <summary>
        /// Returns the voltages from the current real-time status. If the status or its array is
        /// null, an empty array is returned, never null.
        /// </summary>
        public double[] AnalogInputRange => InvokeServices.DoInvoke(() =>
        {
            double[] result = null;
            if (OmManager.Instance.Statebase.RealTimeStatus.Value != null)
            {
                result = OmManager.Instance.Statebase.RealTimeStatus.Value.AnalogRangeVoltages;
            }
            // The null-coalescing covers both a missing status and a status whose array is null.
            return result ?? new double[0];
        });

        public double[] AnalogOutputRange => InvokeServices.DoInvoke(() =>
        {
            double[] result = null;
            if (OmManager.Instance.Statebase.RealTimeStatus.Value != null)
            {
                result = OmManager.Instance.Statebase.RealTimeStatus.Value.AnalogOutputRangeVoltages;
            }
            return result ?? new double[0];
        });

        /// <summary>
        /// The setter does nothing when the value is unchanged, and in that case the run state is
        /// not checked either.
        /// </summary>
        public bool SignalMonitorsEnabled
        {
            get => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.SignalMonitorsEnabled.Value);
            set => InvokeServices.DoInvoke(() =>
            {
                if (OmManager.Instance.Statebase.SignalMonitorsEnabled.Value != value)
                {
                    // The run state is checked before the flag is written, so a state that
                    // CheckApplicationState rejects leaves SignalMonitorsEnabled unchanged.
                    ApplicationEnumExtensions.CheckApplicationState(OmManager.Instance.Statebase.RunState.Value);
                    OmManager.Instance.Statebase.SignalMonitorsEnabled.Value = value;
                }
            });
        }

        /// <summary>
        /// The output value is stored in the statebase's GpoData. The getter casts what is stored
        /// there to byte.
        /// </summary>
        public byte AuxControlOutputValue
        {
            get => (byte)InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.GpoData.Value);
            set => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.GpoData.Value = value);
        }

        /// <summary>
        /// Reads OmManager's GpiValue when called and casts it to byte.
        /// </summary>
        public byte AuxControlInputValue => (byte)InvokeServices.DoInvoke(() => OmManager.Instance.GpiValue);

        /// <summary>
        /// All four ShowMeasurement overloads go through the ISignalPath indexer and require the
        /// item to be a MeasurementContextItemProxy, since the cast throws otherwise. The AddResult
        /// and DeleteResult overloads call these first to bring the target measurement into view.
        /// </summary>
        public void ShowMeasurement(string signalPath, string measurement) =>
            InvokeServices.DoInvoke(() => ((MeasurementContextItemProxy)((ISignalPath)Project.SignalPaths[signalPath])[measurement]).Show());

        public void ShowMeasurement(int signalPath, int measurement) =>
            InvokeServices.DoInvoke(() => ((MeasurementContextItemProxy)((ISignalPath)Project.SignalPaths[signalPath])[measurement]).Show());

        public void ShowMeasurement(string signalPath, int measurement) =>
            InvokeServices.DoInvoke(() => ((MeasurementContextItemProxy)((ISignalPath)Project.SignalPaths[signalPath])[measurement]).Show());

        public void ShowMeasurement(int signalPath, string measurement) =>
            InvokeServices.DoInvoke(() => ((MeasurementContextItemProxy)((ISignalPath)Project.SignalPaths[signalPath])[measurement]).Show());

        /// <summary>
        /// Finds the measurement whose context record is the statebase's current one, searching
        /// only the active signal path. Returns null when there is no project or no item matches.
        /// </summary>
        private BaseMeasurement GetActiveMeasurement()
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (Project != null)
                {
                    // Only the active signal path is scanned, so a current record on another path
                    // yields null.
                    foreach (var item in Project.SignalPaths.ActiveSignalPath.MeasurementContextItems)
                    {
                        // The records are compared with ==. On a match the measurement is built
                        // with GetMeasurement(false), unlike AddResult, which passes true.
                        if (OmManager.Instance.Statebase.CurrentContextRecord.Value == item.ContextRecord)
                            return item.GetMeasurement(false);
                    }
                }
                // A null result is turned into a MeasurementNotActive error by
                // GetActiveMeasurementAs.
                return null;
            });
        }

        /// <summary>
        /// Returns the setup measurement of the active signal path, or null when there is no
        /// project or the path has no Setup item.
        /// </summary>
        private ISignalPathSetup GetActiveSignalPathSetup()
        {
            return InvokeServices.DoInvoke(() =>
            {
                if (Project != null)
                {
                    foreach (var item in Project.SignalPaths.ActiveSignalPath.MeasurementContextItems)
                    {
                        // The first Setup item found is returned, cast to ISignalPathSetup.
                        if (item.MeasurementType == MeasurementType.Setup)
                            return (ISignalPathSetup)item.GetMeasurement(true);
                    }
                }
                return null;
            });
        }

        /// <summary>
        /// Returns the active measurement when it is of the requested kind, otherwise throws
        /// </summary>
        private T GetActiveMeasurementAs<T>() where T : class
        {
            // This call passes through InvokeServices.DoInvoke. The type test and throw after it
            // do not.
            BaseMeasurement measurement = GetActiveMeasurement();
            T typed = measurement as T;
            if (typed != null)
                return typed;

            // The inner exception carries the name of whatever measurement is active. For example,
            // asking for ThdN while a level measurement named "Level and Gain" is active gives an
            // inner message of "Active Measurement: Level and Gain". With no active measurement
            // there is no inner exception.
            Exception inner = null;
            if (measurement != null)
                inner = new Exception(string.Format("Active Measurement: {0}", measurement.Name));
            // The same error code is used whether nothing is active or the wrong kind is active.
            // Only the inner exception tells them apart.
            throw ApiExtensions.MakeException(APError.MeasurementNotActive, inner);
        }

        /// <summary>
        /// As with SignalMonitorsEnabled, an unchanged value is a no-op. A change is made through
        /// SetOperatingMode only after the run state passes CheckApplicationState.
        /// </summary>
        public TelviRixOperatingMode OperatingMode
        {
            get => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.OperatingMode.Value);
            set => InvokeServices.DoInvoke(() =>
            {
                // Comparing first avoids both the state check and the mode set when the mode would
                // not change.
                if (OmManager.Instance.Statebase.OperatingMode.Value != value)
                {
                    ApplicationEnumExtensions.CheckApplicationState(OmManager.Instance.Statebase.RunState.Value);
                    OmManager.Instance.Statebase.SetOperatingMode(value);
                }
            });
        }

        /// <summary>
        /// Reference to the variables collection containing the collection variables that get resolved in the properties of the measurements
        /// </summary>
        public IVariables Variables => InvokeServices.DoInvoke(() => Project.Variables);

        /// <summary>
        /// Reference to the backend signal processing library
        /// </summary>
        public ISignalProcessing SignalProcessing => InvokeServices.DoInvoke(() =>
        {
            // The first read creates the library and stores it in the static field. Every later
            // read, from any instance, returns that same object.
            if (_signalProcessing == null)
                _signalProcessing = new SignalProcessingApiLib();
            return _signalProcessing;
        });

        /// <summary>
        /// Get a string containing information about un-activated, activated but locked, and expired licensing and options status
        /// </summary>
        public string AuthorizationMessage => InvokeServices.DoInvoke(() => OmManager.Instance.HardwareInfo.AuthStatusMessage);

        /// <summary>
        /// The method group is passed, so InvokeServices.DoInvoke performs the call and returns its
        /// string.
        /// </summary>
        public string ExpirationMessages => InvokeServices.DoInvoke(OmManager.Instance.GetExpirationMessages);

        /// <summary>
        /// Apply the Software Options license file to unlock and/or add optional instrumentation software
        /// </summary>
        /// <param name="fileName">The license file to apply</param>
        public void ApplyLicenseFile(string fileName)
        {
            InvokeServices.DoInvoke(() =>
            {
                // A missing source file is rejected before the license folder is created or
                // anything is copied.
                if (!File.Exists(fileName))
                    throw ApiExtensions.MakeException(APError.FileNotFound);

                // The Licenses folder under the application data path is created on demand.
                // CreateDirectory is reached only when it is absent.
                var destFolder = FilePath.GetApplicationDataPath("Licenses");
                if (!Directory.Exists(destFolder))
                    Directory.CreateDirectory(destFolder);

                // Only the file name is kept, so the copy lands directly in the Licenses folder
                // whatever folder it came from.
                var destFileName = Path.Combine(destFolder, Path.GetFileName(fileName));
                // Overwrite is true, so a license with the same file name already in the folder is
                // replaced. If verification then fails, the replaced copy is deleted as well.
                File.Copy(fileName, destFileName, true);
                
                //Verify the license file is valid
                try
                {
                    // Verification runs on the copy in the Licenses folder, not on the caller's
                    // file. A non-empty message means the license was rejected.
                    var errorMessage = OmManager.Instance.VerifyLicenseFileInfo(destFileName);
                    // The APException thrown here is caught by the catch just below. That catch
                    // deletes the copied file and then re-throws the APException unchanged.
                    if (!string.IsNullOrEmpty(errorMessage))
                        throw ApiExtensions.MakeException(APError.UnableToApplyLicenseFile, null, errorMessage);
                }
                catch (Exception ex)
                {
                    //Delete the license file that was being verified
                    if (File.Exists(destFileName))
                    {
                        // Deleting the copy on any failure keeps a rejected or unreadable license
                        // out of the Licenses folder.
                        File.Delete(destFileName);
                    }
                    // Non-API exceptions, such as IO errors, are wrapped as
                    // UnableToApplyLicenseFile with the original as inner. APExceptions, including
                    // the one raised above, are re-thrown as they are.
                    if (!(ex is APException))
                        throw ApiExtensions.MakeException(APError.UnableToApplyLicenseFile, ex);
                    throw;
                }
            });
        }

        /// <summary>
        /// Each read of these three members builds a new status or fault object. The objects hold
        /// no data of their own and query OmManager whenever a member is read.
        /// </summary>
        public IAPx1701 TelviRix1701 => InvokeServices.DoInvoke(() => new TelviRix1701Status());

        public IAPx517Faults TelviRix517Fault => InvokeServices.DoInvoke(() => new TelviRix517Faults());

        public IAPx516Faults TelviRix516Fault => InvokeServices.DoInvoke(() => new TelviRix516Faults());

        /// <summary>
        /// Not wrapped here, because GetActiveSignalPathSetup already runs its own body through
        /// InvokeServices.DoInvoke. It may return null.
        /// </summary>
        public ISignalPathSetup SignalPathSetup => GetActiveSignalPathSetup();

        /// <summary>
        /// Obsolete with error set to true makes any compiled reference to this property a build
        /// error, and EditorBrowsable Never hides it from code completion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This measurement is obsolete.", true)]
        [ObsoleteInVersion("4.0")]
        public IReferenceLevelsMeasurement ReferenceLevels => GetActiveMeasurementAs<IReferenceLevelsMeasurement>();

        /// <summary>
        /// Each typed measurement property returns the active measurement when it implements the
        /// requested interface and throws MeasurementNotActive otherwise. No measurement is created
        /// or switched.
        /// </summary>
        public ILevelAndGainMeasurement LevelAndGain => GetActiveMeasurementAs<ILevelAndGainMeasurement>();

        public IThdNMeasurement ThdN => GetActiveMeasurementAs<IThdNMeasurement>();

        public IFrequencyResponseMeasurement FrequencyResponse => GetActiveMeasurementAs<IFrequencyResponseMeasurement>();

        public ISignalToNoiseRatioMeasurement SignalToNoiseRatio => GetActiveMeasurementAs<ISignalToNoiseRatioMeasurement>();

        public ICrosstalkOneChannelDrivenMeasurement CrosstalkOneChannelDriven => GetActiveMeasurementAs<ICrosstalkOneChannelDrivenMeasurement>();

        public ICrosstalkOneChannelUndrivenMeasurement CrosstalkOneChannelUndriven => GetActiveMeasurementAs<ICrosstalkOneChannelUndrivenMeasurement>();

        public ICrosstalkCustomMeasurement CrosstalkCustom => GetActiveMeasurementAs<ICrosstalkCustomMeasurement>();

        public IInterchannelPhaseMeasurement InterchannelPhase => GetActiveMeasurementAs<IInterchannelPhaseMeasurement>();

        public IDCLevelMeasurement DCLevel => GetActiveMeasurementAs<IDCLevelMeasurement>();

        public IContinuousSweepMeasurement ContinuousSweep => GetActiveMeasurementAs<IContinuousSweepMeasurement>();

        public IBandpassFrequencySweepMeasurement BandpassFrequencySweep => GetActiveMeasurementAs<IBandpassFrequencySweepMeasurement>();

        public ISteppedFrequencySweepMeasurement SteppedFrequencySweep => GetActiveMeasurementAs<ISteppedFrequencySweepMeasurement>();

        public ISteppedLevelSweepMeasurement SteppedLevelSweep => GetActiveMeasurementAs<ISteppedLevelSweepMeasurement>();

        public IBandpassLevelSweepMeasurement BandpassLevelSweep => GetActiveMeasurementAs<IBandpassLevelSweepMeasurement>();

        public ISignalAnalyzerMeasurement SignalAnalyzer => GetActiveMeasurementAs<ISignalAnalyzerMeasurement>();

        public IMeasurementRecorderMeasurement MeasurementRecorder => GetActiveMeasurementAs<IMeasurementRecorderMeasurement>();

        public IMetadataRecorderMeasurement MetadataRecorder => GetActiveMeasurementAs<IMetadataRecorderMeasurement>();

        public IMultitoneAnalyzerMeasurement MultitoneAnalyzer => GetActiveMeasurementAs<IMultitoneAnalyzerMeasurement>();

        public IRegulatedFrequencySweepMeasurement RegulatedFrequencySweep => GetActiveMeasurementAs<IRegulatedFrequencySweepMeasurement>();

        public IMaxOutputMeasurement MaxOutput => GetActiveMeasurementAs<IMaxOutputMeasurement>();

        public IMaxOutputBurstMeasurement MaxOutputBurst => GetActiveMeasurementAs<IMaxOutputBurstMeasurement>();

        public ICmrrMeasurement Cmrr => GetActiveMeasurementAs<ICmrrMeasurement>();

        public ICmrrIecMeasurement CmrrIec => GetActiveMeasurementAs<ICmrrIecMeasurement>();

        public INoiseMeasurement Noise => GetActiveMeasurementAs<INoiseMeasurement>();

        public IFrequencyMeasurement Frequency => GetActiveMeasurementAs<IFrequencyMeasurement>();

        public IDigitalErrorRateMeasurement DigitalErrorRate => GetActiveMeasurementAs<IDigitalErrorRateMeasurement>();

        public IDynamicRangeMeasurement DynamicRange => GetActiveMeasurementAs<IDynamicRangeMeasurement>();

        public IAcousticResponseMeasurement AcousticResponse => GetActiveMeasurementAs<IAcousticResponseMeasurement>();

        public IDimImdMeasurement DimImd => GetActiveMeasurementAs<IDimImdMeasurement>();

        public IImdMeasurement Imd => GetActiveMeasurementAs<IImdMeasurement>();

        public IImdLevelSweepMeasurement ImdLevelSweep => GetActiveMeasurementAs<IImdLevelSweepMeasurement>();

        public IDimLevelSweepMeasurement DimLevelSweep => GetActiveMeasurementAs<IDimLevelSweepMeasurement>();

        public IBandpassLevelMeasurement BandpassLevel => GetActiveMeasurementAs<IBandpassLevelMeasurement>();

        public IPassFailMeasurement PassFail => GetActiveMeasurementAs<IPassFailMeasurement>();

        public ISinadMeasurement Sinad => GetActiveMeasurementAs<ISinadMeasurement>();

        public IQpeakNoiseMeasurement QpeakNoise => GetActiveMeasurementAs<IQpeakNoiseMeasurement>();

        public INoiseRecorderMeasurement NoiseRecorder => GetActiveMeasurementAs<INoiseRecorderMeasurement>();

        public IImdFrequencySweepMeasurement ImdFrequencySweep => GetActiveMeasurementAs<IImdFrequencySweepMeasurement>();

        public ICrosstalkFrequencySweepOneChannelUndrivenMeasurement CrosstalkFrequencySweepOneChannelUndriven => GetActiveMeasurementAs<ICrosstalkFrequencySweepOneChannelUndrivenMeasurement>();

        public ICrosstalkFrequencySweepOneChannelDrivenMeasurement CrosstalkFrequencySweepOneChannelDriven => GetActiveMeasurementAs<ICrosstalkFrequencySweepOneChannelDrivenMeasurement>();

        public ICrosstalkFrequencySweepCustomMeasurement CrosstalkFrequencySweepCustom => GetActiveMeasurementAs<ICrosstalkFrequencySweepCustomMeasurement>();

        public IPsrMeasurement Psr => GetActiveMeasurementAs<IPsrMeasurement>();

        public IPsrSweepMeasurement PsrSweep => GetActiveMeasurementAs<IPsrSweepMeasurement>();

        public IPesqMeasurement Pesq => GetActiveMeasurementAs<IPesqMeasurement>();

        public IPesqAverageMeasurement PesqAverage => GetActiveMeasurementAs<IPesqAverageMeasurement>();

        public IPolqaMeasurement Polqa => GetActiveMeasurementAs<IPolqaMeasurement>();

        public IPolqaAverageMeasurement PolqaAverage => GetActiveMeasurementAs<IPolqaAverageMeasurement>();

        public ICompareEncodedBitstreamMeasurement CompareEncodedBitstream => GetActiveMeasurementAs<ICompareEncodedBitstreamMeasurement>();

        public IDcLevelSweepMeasurement DcLevelSweep => GetActiveMeasurementAs<IDcLevelSweepMeasurement>();

        public IVddRampMeasurement VddRamp => GetActiveMeasurementAs<IVddRampMeasurement>();

        public IModulatedNoiseMeasurement ModulatedNoise => GetActiveMeasurementAs<IModulatedNoiseMeasurement>();

        public IImpedanceThieleSmallMeasurement ImpedanceThieleSmall => GetActiveMeasurementAs<IImpedanceThieleSmallMeasurement>();

        public ILoudspeakerProductionTestMeasurement LoudspeakerProductionTest => GetActiveMeasurementAs<ILoudspeakerProductionTestMeasurement>();

        public IDcLevelDcxMeasurement DcLevelDcx => GetActiveMeasurementAs<IDcLevelDcxMeasurement>();

        public IResistanceDcxMeasurement ResistanceDcx => GetActiveMeasurementAs<IResistanceDcxMeasurement>();

        public IJitterFrequencySweepMeasurement JitterFrequencySweep => GetActiveMeasurementAs<IJitterFrequencySweepMeasurement>();

        public IJitterLevelSweepMeasurement JitterLevelSweep => GetActiveMeasurementAs<IJitterLevelSweepMeasurement>();

        public ILevelRatioMeasurement LevelRatio => GetActiveMeasurementAs<ILevelRatioMeasurement>();

        public ISampleRateMeasurement SampleRate => GetActiveMeasurementAs<ISampleRateMeasurement>();

        public ITedsDataMeasurement TedsData => GetActiveMeasurementAs<ITedsDataMeasurement>();

        public ISignalAcquisitionMeasurement SignalAcquisition => GetActiveMeasurementAs<ISignalAcquisitionMeasurement>();

        public IDutDelayMeasurement DutDelay => GetActiveMeasurementAs<IDutDelayMeasurement>();

        public ITransferFunctionMeasurement TransferFunction => GetActiveMeasurementAs<ITransferFunctionMeasurement>();

        public IAnsiS322ImdFrequencySweepMeasurement AnsiS322ImdFrequencySweep => GetActiveMeasurementAs<IAnsiS322ImdFrequencySweepMeasurement>();

        public IIec60118ImdFrequencySweepMeasurement Iec60118ImdFrequencySweep => GetActiveMeasurementAs<IIec60118ImdFrequencySweepMeasurement>();

        /// <summary>
        /// Hidden from code completion by EditorBrowsable Never, but still callable, and it behaves
        /// like the other typed properties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IDelayCalibrationMeasurement DelayCalibration => GetActiveMeasurementAs<IDelayCalibrationMeasurement>();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public IDelayChirpCalibrationMeasurement DelayChirpCalibration => GetActiveMeasurementAs<IDelayChirpCalibrationMeasurement>();

        /// <summary>
        /// Status of the TelviRix1701 read from the ATA EEPROM. Every member fetches the data afresh,
        /// and a missing or offline EEPROM gives an empty string, false, or the short-date form of
        /// DateTime.MinValue.
        /// </summary>
        internal class TelviRix1701Status : MarshalByRefObject, IAPx1701
        {
            /// <summary>
            /// The class holds no state, so constructing it reads nothing.
            /// </summary>
            public TelviRix1701Status() { }

            /// <summary>
            /// Null status counts as offline, so this returns false rather than throwing.
            /// </summary>
            public bool Online => InvokeServices.DoInvoke(() => (OmManager.Instance.ATAStatus != null) && OmManager.Instance.ATAStatus.OnLine);

            /// <summary>
            /// Each read returns a new faults object that queries ATAStatus when its members are
            /// read.
            /// </summary>
            public IAPx1701Faults Faults => new TelviRix1701Faults();

            public string ID => InvokeServices.DoInvoke(() =>
            {
                // The EEPROM data is fetched again on every property read, always with the
                // argument false. A null result or an offline flag gives the empty fallback.
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.ID;
            });

            public string SerialNumber => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.InstrumentSerialNumber;
            });

            public string CalibrationDate => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                // The date fallback is DateTime.MinValue formatted by ToShortDateString, so its
                // text, like that of a real date, follows the current culture.
                if ((eepromData == null) || !eepromData.Online)
                    return DateTime.MinValue.ToShortDateString();
                return eepromData.InstrumentCalDate.ToShortDateString();
            });

            public string SaturnId => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.SaturnID;
            });

            public string SaturnSerialNumber => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.SaturnSerialNumber;
            });

            public string SaturnManufactureDate => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return DateTime.MinValue.ToShortDateString();
                return eepromData.SaturnManufactureDate.ToShortDateString();
            });

            public string SaturnHwRevision => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.SaturnHardwareRev;
            });

            public string SaturnAdjDate => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return DateTime.MinValue.ToShortDateString();
                return eepromData.SaturnCalDate.ToShortDateString();
            });

            public string SaturnTechID => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.SaturnCalTechInitials;
            });

            public string TitanId => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.TitanID;
            });

            public string TitanSerialNumber => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.TitanSerialNumber;
            });

            public string TitanManufactureDate => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return DateTime.MinValue.ToShortDateString();
                return eepromData.TitanManufactureDate.ToShortDateString();
            });

            public string TitanHwRevision => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.TitanHardwareRev;
            });

            public string TitanAdjDate => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return DateTime.MinValue.ToShortDateString();
                return eepromData.TitanCalDate.ToShortDateString();
            });

            public string TitanTechID => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                return eepromData.TitanCalTechInitials;
            });
            
            /// <summary>
            /// The one boolean property here; it falls back to false when the data is missing or
            /// offline.
            /// </summary>
            public bool FactoryAdjust => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return false;
                return eepromData.FactoryAdjusted;
            });

            public string Signature => InvokeServices.DoInvoke(() =>
            {
                AtaEepromStruct eepromData = OmManager.Instance.GetAtaEepromData(false);
                if ((eepromData == null) || !eepromData.Online)
                    return string.Empty;
                // BitConverter lays out the bytes in machine order, which is little-endian on most
                // Windows hardware, so the least significant byte comes first.
                var signatureBytes = BitConverter.GetBytes(eepromData.Signature);
                // The whole byte array, from offset 0 to its full length, is turned into a hex
                // string.
                return CoreUtils.ByteArrayToHexString(signatureBytes, 0, signatureBytes.Length, false);
            });
        }

        /// <summary>
        /// Each flag reads ATAStatus when called and reports false when that status is null.
        /// </summary>
        public class TelviRix1701Faults : MarshalByRefObject, IAPx1701Faults
        {
            /// <summary>
            /// The null test comes before the member read, so a missing status reads as no fault.
            /// </summary>
            public bool Temp => InvokeServices.DoInvoke(() => (OmManager.Instance.ATAStatus != null) && OmManager.Instance.ATAStatus.OverHeated);

            public bool Power => InvokeServices.DoInvoke(() => (OmManager.Instance.ATAStatus != null) && OmManager.Instance.ATAStatus.VoltageFault);

            public bool Current1 => InvokeServices.DoInvoke(() => (OmManager.Instance.ATAStatus != null) && OmManager.Instance.ATAStatus.OverloadA);

            public bool Current2 => InvokeServices.DoInvoke(() => (OmManager.Instance.ATAStatus != null) && OmManager.Instance.ATAStatus.OverloadB);
        }

        /// <summary>
        /// Each flag reads the generator or input fault status when called and reports false when
        /// that status is null. The mic channel flags use TorusInputFaultStatus, the others
        /// TorusGenGetFaultsStatus.
        /// </summary>
        public class TelviRix517Faults : MarshalByRefObject, IAPx517Faults
        {
            /// <summary>
            /// The status is read twice, once for the null test and once for the flag, so each
            /// check goes back to OmManager.
            /// </summary>
            public bool PowerAmplifierOverload => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null) &&
                                                                                (OmManager.Instance.TorusGenGetFaultsStatus.DriverOverload));

            public bool PowerAmplifierProtect => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null) &&
                                                                                (OmManager.Instance.TorusGenGetFaultsStatus.DriverProtect));

            public bool PowerAmplifierTemperature => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null) &&
                                                                                (OmManager.Instance.TorusGenGetFaultsStatus.DriverOverTemperature));

            public bool HeadphoneAmplifierOverload => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null) &&
                                                                                (OmManager.Instance.TorusGenGetFaultsStatus.HeadphoneOverload));

            public bool HeadphoneAmplifierProtect => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null
                                                                                && OmManager.Instance.TorusGenGetFaultsStatus.HeadphoneProtect));

            public bool HeadphoneAmplifierLeftTemperature => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null)
                                                                                && OmManager.Instance.TorusGenGetFaultsStatus.HeadphoneLeftOverTemperature);

            public bool HeadphoneAmplifierRightTemperature => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusGenGetFaultsStatus != null)
                                                                                && OmManager.Instance.TorusGenGetFaultsStatus.HeadphoneRightOverTemperature);

            /// <summary>
            /// Input protection is read from a status object separate from the generator faults
            /// above.
            /// </summary>
            public bool MicInputCh1Protect => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusInputFaultStatus != null)
                                                                                && OmManager.Instance.TorusInputFaultStatus.MicInputCh1Fault);

            public bool MicInputCh2Protect => InvokeServices.DoInvoke(() => (OmManager.Instance.TorusInputFaultStatus != null)
                                                                                && OmManager.Instance.TorusInputFaultStatus.MicInputCh2Fault);
        }

        /// <summary>
        /// Output overload flags come from the generator status and input protection from the input
        /// status. Either can be null independently, and a null one reads as no fault.
        /// </summary>
        public class TelviRix516Faults : MarshalByRefObject, IAPx516Faults
        {
            public bool Ch1OutputOvl => InvokeServices.DoInvoke(() => (OmManager.Instance.VelesGenGetFaultsStatus != null) &&
                                                                                OmManager.Instance.VelesGenGetFaultsStatus.Ch1OutputOvl);

            public bool Ch2OutputOvl => InvokeServices.DoInvoke(() => (OmManager.Instance.VelesGenGetFaultsStatus != null) &&
                                                                                OmManager.Instance.VelesGenGetFaultsStatus.Ch2OutputOvl);

            /// <summary>
            /// A channel is protected when either its BNC or its XLR input reports protection. For
            /// example, Ch1 XLR set and Ch1 BNC clear gives true.
            /// </summary>
            public bool Ch1InputProtect => InvokeServices.DoInvoke(() =>
            {
                var velesAnlGetFaultsStatusEventArgs = OmManager.Instance.VelesInputFaultStatus;
                if (velesAnlGetFaultsStatusEventArgs != null
                    && (velesAnlGetFaultsStatusEventArgs.Ch1BncInputProtect || velesAnlGetFaultsStatusEventArgs.Ch1XlrInputProtect))
                    return true;

                return false;
            });

            public bool Ch2InputProtect => InvokeServices.DoInvoke(() =>
            {
                var velesAnlGetFaultsStatusEventArgs = OmManager.Instance.VelesInputFaultStatus;
                if (velesAnlGetFaultsStatusEventArgs != null
                    && (velesAnlGetFaultsStatusEventArgs.Ch2BncInputProtect || velesAnlGetFaultsStatusEventArgs.Ch2XlrInputProtect))
                    return true;

                return false;
            });

            /// <summary>
            /// True when any of the six flags is set: two output overloads and four input
            /// protections. Each status object is tested on its own.
            /// </summary>
            public bool Get516FaultStatus => InvokeServices.DoInvoke(() =>
            {
                bool result = false;
                VelesGenGetFaultsStatusEventArgs status = OmManager.Instance.VelesGenGetFaultsStatus;
                VelesAnlGetFaultsStatusEventArgs status2 = OmManager.Instance.VelesInputFaultStatus;

                // A null generator status leaves result false at this step, without stopping the
                // input check below.
                if (status != null)
                {
                    if (status.Ch1OutputOvl || status.Ch2OutputOvl)
                    {
                        result = true;
                    }
                }

                // This check can only raise result to true, never clear it. An output overload
                // found above stays reported.
                if (status2 != null)
                {
                    if (status2.Ch1BncInputProtect || status2.Ch2BncInputProtect || status2.Ch1XlrInputProtect || status2.Ch2XlrInputProtect)
                    {
                        result = true;
                    }
                }

                // For example, no output overload and only Ch2 BNC protection still returns true.
                return result;
            });
        }
    }
}
