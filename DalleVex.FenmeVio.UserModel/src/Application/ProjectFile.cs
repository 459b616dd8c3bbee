/*
 * Holds one measurement project on top of the single statebase owned by OmManager. One constructor
 * starts an empty project on a scratch package; the other loads a file, after which the SaveFile
 * base calls back into the overrides here to check versions, transform, deserialize and later
 * save. InitializeSequencer attaches statebase events and builds the monitor and setting wrappers.
 * Signal paths, bench mode and sequence collections are built there for a new project and in
 * DeserializeFromXml for a loaded one. Runs go through RunWithErrorReporting, RunSequence and
 * StartSequence to Sequencer.Start, which calls back into DoAppendDataToTable and
 * WriteStatsLogFile. The static ActiveProject refers to the most recently initialized instance
 * until Close or a failed load clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Xml;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Schema;
using DalleVex.FenmeVio.UserModel.Serialization;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.Application
{
   /// <summary>
   /// Represents a measurement project in FenmeVio.
   /// </summary>
   public sealed class ProjectFile : SaveFile, IDisposable, ISequence
   {
      /// <summary>
      /// Receives false while Bluetooth5 reports that it is connecting and true once it stops, from
      /// OnBluetooth5IsConnectingChanged. A plain Subject replays nothing, so a subscriber sees
      /// only changes made after it subscribes.
      /// </summary>
      private readonly Subject<bool> _enableSubject = new Subject<bool>();
      public IObservable<bool> EnableObservable => _enableSubject;

      #region SubSchema related stuff

      /// <summary>
      /// Describes one sub-schema configuration stored in a project. The three fields are written
      /// as the Config, Version and LastMajorVersion attributes of a SubSchema element in
      /// SerializeDetails, and are read back in CheckFileVersionIsCompatible and
      /// DeserializeFromXml.
      /// </summary>
      public class SubSchema
      {
         public readonly string ConfigName;
         public readonly int Version;
         public readonly int LastMajorVersion;

         public SubSchema(string configName,
            int version,
            int lastMajorVersion)
         {
            ConfigName = configName;
            Version = version;
            LastMajorVersion = lastMajorVersion;
         }
      }

      /// <summary>
      /// Holds at most one entry per configuration name. InitializeSequencer adds the built-in
      /// configuration, matching names while ignoring case. DeserializeFromXml adds entries from
      /// the file, matching names exactly, so an entry already present is never replaced by the
      /// file's version.
      /// </summary>
      private readonly List<SubSchema> _subSchemas = new List<SubSchema>();

      public IEnumerable<SubSchema> SubSchemas => _subSchemas;

      #endregion

      #region File Version related stuff

      /// <summary>
      /// The same number is returned from FileVersion, stored in the saved package's Version
      /// property, given to XmlTransformer as the target version, and recorded as LastMajorVersion
      /// for the built-in sub-schema.
      /// </summary>
      internal const int fileVersion = 5074;

      #endregion

      private string name;
      private BlobStore blobStore;
      /// <summary>
      /// Written by SequencerOnSequenceStarting and Sequencer_SequenceStopping, and read under
      /// lock(this) through Status.
      /// </summary>
      private SequenceCompletedStatus sequencerStatus;
      /// <summary>
      /// Set by LoadAborted; once true, IsModified reports false for the rest of this instance's
      /// life.
      /// </summary>
      private bool abortedLoad;
      private StringSetting passMessageSetting;
      private StringSetting failMessageSetting;
      private BoolSetting passFailSetting;
      private DoubleSetting digitalInterfaceSyncDelaySetting;
      private DoubleSetting sampleRateChangeDelaySetting;
      private DoubleSetting openScoDelaySetting;
      private DoubleSetting closeScoDelaySetting;
      /// <summary>
      /// Points at the scratch package of a new project, or at the package opened from the
      /// temporary copy of a loaded file. Dispose closes it, and GetXmlStreamForDeserialize closes
      /// it before copying a file in.
      /// </summary>
      private Package filePackage;
      /// <summary>
      /// Non-empty only when the temporary copy of a loaded file was read-only. IsReadOnly and
      /// RequiresSaveAs depend on it, and a successful WriteXmlDocument clears it.
      /// </summary>
      private string readOnlyFilePath;
      /// <summary>
      /// True only for the length of SaveAsTemplate. It switches FileExtension to the template type
      /// and stops FileSaved from treating the save as the project's own.
      /// </summary>
      private bool savingAsTemplate;

      public bool Exiting;

      #region Static Stuff

      private static readonly SubSchemaTransformerBase SubSchemaTransformer;

      /// <summary>
      /// When SubSchemaTransformer is null this gives 0, and SubSchemaConfigName gives an empty
      /// string, so InitializeSequencer adds no built-in sub-schema entry.
      /// </summary>
      internal static int SubSchemaVersion => SubSchemaTransformer?.MaxVer ?? 0;

      internal static string SubSchemaConfigName => SubSchemaTransformer == null ? string.Empty : SubSchemaTransformer.ConfigName;

      /// <summary>
      /// The base check runs first, and a false result from it ends the check. After that, every
      /// SubSchema node must carry a version that SchemaTransformer knows for its configuration,
      /// and one unknown version rejects the whole file. A node without the Config, Version or
      /// LastMajorVersion attribute throws rather than returning false, because the indexer returns
      /// null and .Value is then read from it.
      /// </summary>
      protected override bool CheckFileVersionIsCompatible(XmlDocument doc, int incomingFileVersion)
      {
         if (!base.CheckFileVersionIsCompatible(doc, incomingFileVersion))
            return false;

         //
         // This checks if the sub-schema versions that are stored in the file are compatible with the 
         // current sub-schema definitions built into FenmeVio. It involves checking that we know about a
         // specific minor version
         //

         foreach (XmlNode subSchemaNode in doc.SelectNodes("//SubSchemas/SubSchema"))
         {
            var ss = new SubSchema(subSchemaNode.Attributes["Config"].Value, XmlProtectedDocument.ParseInt(subSchemaNode.Attributes["Version"].Value), XmlProtectedDocument.ParseInt(subSchemaNode.Attributes["LastMajorVersion"].Value));
            if (!SchemaTransformer.HasSubSchemaVersion(ss.ConfigName, ss.Version))
               return false;
         }

         return true;
      }

      protected override string SchemaName => "DalleVex.FenmeVio.UserModel.Schema.CurrentVersion.xsd";

      public string FileName { get; private set; }

      /// <summary>
      /// Read through Statebase, so after Dispose has cleared Statebase this throws a
      /// NullReferenceException.
      /// </summary>
      public SequencerKind Sequencer => Statebase.Sequencer;

      public ProjectSettings ProjectSettingsInternal { get; private set; }

      public DataOutputSettings DataOutputSettings { get; private set; }

      public SequenceGroupCollection SequenceCollection { get; private set; }

      public BoolSetting ProductionTestSetting { get; private set; }

      public BoolSetting ShowApplicationWindowSetting { get; private set; }

      public ProductionTestSettings ProductionTestSettingsInternal { get; private set; }

      public SequenceAuxControlInputSettings AuxControlInputSettings { get; private set; }

      public BluetoothSettings bluetoothSettings { get; private set; }

      public ScopeMonitorModel ScopeMonitor { get; private set; }

      public FftMonitorModel FftMonitor { get; private set; }

      public PdmMonitorModel PdmMonitor { get; private set; }

      public Pdm16MonitorModel Pdm16Monitor { get; private set; }

      public SignalMetersMonitor SignalMeters { get; private set; }

      public AuxControlMonitorModel AuxControlMonitor { get; private set; }

      public StatusBitsMonitorModel StatusBitsMonitor { get; private set; }

      public HdmiMonitorModel HdmiMonitor { get; private set; }

      public BluetoothMonitorModel BluetoothMonitor { get; private set; }

      public DigitalSerialMonitorModel DigitalSerialMonitor { get; private set; }

      public AnalogOutputMonitorModel AnalogOutputMonitor { get; private set; }

      public PsioMonitorSetting PsioMonitor { get; private set; }

      public BluetoothLeMonitorSettings BluetoothLeMonitor { get; private set; }

      const int MinMinorVersion = 27;          // Minor Version 1.2 implemented the conversion from the 1.0/1.1 StatusBits file version numbers to the new scheme

      /// <summary>
      /// The static constructor runs once per application domain, before the first instance or
      /// static member of ProjectFile is used, so every project loaded in the process shares the
      /// same transformer chain. The transformers are passed in the order listed, with
      /// SchemaTransformerMain last.
      /// </summary>
      static ProjectFile()
      {
         SchemaTransformer.Initialize(MinMinorVersion,
            new SchemaTransformer_Version_1_0_to_2_2(),
            new SchemaTransformer_Version_2_3(),
            new SchemaTransformer_Version_2_4(),
            new SchemaTransformer_Version_2_5(),
            new SchemaTransformer_Version_2_6(),
            new SchemaTransformer_Version_2_7(),
            new SchemaTransformer_Version_2_8(),
            new SchemaTransformer_Version_2_9(),
            new SchemaTransformer_Version_3_0(),
            new SchemaTransformer_Version_3_1(),
            new SchemaTransformer_Version_3_2(),
            new SchemaTransformer_Version_3_3(),
            new SchemaTransformer_Version_3_4(),
            new SchemaTransformer_Version_4_0(),
            new SchemaTransformer_Version_4_2(),
            new SchemaTransformer_Version_4_3(),
            new SchemaTransformer_Version_4_4(),
            new SchemaTransformer_Version_4_5(),
            new SchemaTransformer_Version_4_6(),
            new SchemaTransformerMain());

      }

      /// <summary>
      /// Set at the end of InitializeSequencer, which comes before a file is loaded. Close and the
      /// loading constructor's failure path set it back to null; Dispose alone leaves it pointing
      /// at the disposed instance.
      /// </summary>
      public static ProjectFile ActiveProject
      {
         get; private set;
      }

      #endregion

      #region Construction/Disposing ********************************************

      public IApplication TelviRix { get; }

      /// <summary>
      /// Builds an empty project. Streaming is switched off, then the scratch package and its blob
      /// store are created before the statebase is optionally reset. InitializeSequencer receives
      /// true because no file will be deserialized to supply the signal paths, bench mode and
      /// sequence collections.
      /// </summary>
      internal ProjectFile(IApplication telvirix, bool isBeta, bool resetStatebase)
         : base(isBeta)
      {
         TelviRix = telvirix;
         disposed = false;
         OmManager.Instance.EnableStreaming(false);

         FileName = "";
         Description = "";

         // First we'll have to create our temporary file, blob store, package, store
         filePackage = CreateTempPackage();

         blobStore = new BlobStore(filePackage);

         if (resetStatebase)
            OmManager.Instance.ResetStatebase();

         InitializeSequencer(true);
      }

      /// <summary>
      /// First deletes leftover .approjx files in the application data folder, clearing ReadOnly so
      /// that Delete is allowed. A file another process still holds makes Delete throw, and that
      /// file is left for a later pass. It then picks the first name that is not taken, appending
      /// the counter to the previous candidate's name: if project.approjx exists the next try is
      /// project1.approjx, and if that also exists it is project12.approjx, then
      /// project123.approjx.
      /// </summary>
      private static string PrepareTempPackageFilePath()
      {
         string appDataPath = FilePath.GetApplicationDataPath(string.Empty);

         foreach (string delPath in Directory.GetFiles(appDataPath, "*.approjx"))
         {
            var fileInfo = new FileInfo(delPath);
            if (fileInfo.Exists)
            {
               if (fileInfo.IsReadOnly)
                  fileInfo.Attributes &= ~FileAttributes.ReadOnly;
               try
               {
                  fileInfo.Delete();
               }
               catch (Exception)
               {
                  //
                  // on the next clean up pass, other projects may have opened us and we won't get to delete ourselves.
                  // We're not too concerned about this. Just postpone cleanup until next time
                  //
               }
            }
         }

         string fpath = Path.Combine(appDataPath, "project.approjx");

         int count = 1;
         while (File.Exists(fpath))
         {
            fpath = Path.Combine(appDataPath, Path.GetFileNameWithoutExtension(fpath) + count + Path.GetExtension(fpath));
            ++count;
         }

         return fpath;
      }

      /// <summary>
      /// FileMode.Create replaces any file at that path, although PrepareTempPackageFilePath has
      /// already picked a name that does not exist.
      /// </summary>
      private static Package CreateTempPackage() => Package.Open(PrepareTempPackageFilePath(), FileMode.Create, FileAccess.ReadWrite);

      private ISystemPreferences SystemPreferences => DalleVex.FenmeVio.UserModel.UserModelServices.SystemPreferences;

      /// <summary>
      /// Filled from the list that Load returns in the loading constructor, and drained by
      /// ConversionMessages.
      /// </summary>
      private readonly List<string> _conversionMessages = new List<string>();

      /// <summary>
      /// Reading this empties the list, but only once the enumeration has run to the end. A second
      /// full pass yields nothing, and a loop that breaks early leaves the messages in place.
      /// </summary>
      public IEnumerable<string> ConversionMessages
      {
         get
         {
            foreach (string m in _conversionMessages)
               yield return m;
            _conversionMessages.Clear();
         }
      }

      /// <summary>
      /// Loads a project from fileName. InitializeSequencer receives false because
      /// DeserializeFromXml builds the signal paths and sequence wrappers only after the statebase
      /// has been filled. When fromTemplate is set, FileName stays empty, so the project is unnamed
      /// and a later save does not overwrite the template. Any failure disposes the instance and
      /// clears ActiveProject, which InitializeSequencer has already set, before the exception is
      /// rethrown.
      /// </summary>
      internal ProjectFile(IApplication telvirix, bool isBeta, string fileName, bool fromTemplate)
         : base(isBeta)
      {
         TelviRix = telvirix;
         disposed = false;
         try
         {
            OmManager.Instance.EnableStreaming(false);

            InitializeSequencer(false);

            FileName = fromTemplate ? "" : fileName;

            // Load is provided by the SaveFile base. It calls back into
            // GetXmlStreamForDeserialize, CheckFileVersionIsCompatible, TransformToLatestVersion
            // and DeserializeFromXml, and the conversion messages it returns are kept for
            // ConversionMessages.
            _conversionMessages.AddRange(Load(fileName));

            // turn on signal monitors if they were on before last save
            SystemPreferences.StoreNamedItemPreferenceBool("SignalMonitors", "Enabled", Statebase.SignalMonitorsEnabled.Value, PreferencesType.Preferences);
         }
         catch
         {
            Dispose();
            ActiveProject = null;
            throw;
         }
      }

      /// <summary>
      /// Handed to UserVariables as a delegate, so the directory is worked out from FileName at
      /// each call. An unsaved project, or one loaded from a template, gives an empty string.
      /// </summary>
      private string GetProjectDir()
      {
         if (!string.IsNullOrEmpty(FileName))
            return Path.GetDirectoryName(FileName);
         return string.Empty;
      }

      /// <summary>
      /// Registering a null preferences stream first puts default preferences in place; a loaded
      /// file may replace them with its own prefs.xml later. Statebase is taken from OmManager
      /// before any wrapper is built, because every wrapper below reads from it. ActiveProject is
      /// assigned last, once the wrappers exist.
      /// </summary>
      private void InitializeSequencer(bool createSignalPaths)
      {
         //
         // We don't have a project file, but we do have default preferences
         //
         SystemPreferences.RegisterProject((Stream)null);

         if (!string.IsNullOrEmpty(SubSchemaConfigName))
         {
            bool configExists = false;
            foreach (SubSchema ss in SubSchemas)
            {
               // Names are compared without regard to case here, while DeserializeFromXml compares
               // them exactly.
               if (string.Compare(SubSchemaConfigName, ss.ConfigName, StringComparison.InvariantCultureIgnoreCase) == 0)
               {
                  configExists = true;
                  break;
               }
            }
            if (!configExists)
               _subSchemas.Add(new SubSchema(SubSchemaConfigName, SubSchemaVersion, fileVersion));
         }

         sequencerStatus = SequenceCompletedStatus.NotCompleted;
         LastErrorMessage = string.Empty;

         Statebase = OmManager.Instance.Statebase;
         // Each of the five handlers attached here and on the following lines is detached in
         // Dispose from the same Statebase. A handler added here needs a matching removal there.
         Statebase.Sequencer.SequenceStarting += SequencerOnSequenceStarting;
         Statebase.Sequencer.SequenceStopping += Sequencer_SequenceStopping;
         Statebase.CurrentContextRecord.ValueChanged += CurrentContextRecordOnValueChanged;
         Statebase.GpiData.ValueChanged += GpiData_ValueChanged;

         Statebase.UserVariables.SetProjectDirLookup(GetProjectDir);
         Statebase.Bluetooth5.IsConnecting.ValueChanged += OnBluetooth5IsConnectingChanged;

         // The monitor models are built on both the new and the loading path, because Dispose
         // disposes them without checking for null.
         ScopeMonitor = new ScopeMonitorModel(Statebase.ScopeMonitor);
         FftMonitor = new FftMonitorModel(Statebase.FftSpectrumMonitor);
         PdmMonitor = new PdmMonitorModel(Statebase.PdmMonitor, Statebase.UnitReferences);
         Pdm16Monitor = new Pdm16MonitorModel(Statebase.Pdm16Monitor, Statebase.UnitReferences);
         SignalMeters = new SignalMetersMonitor(Statebase.ScopeMonitor);
         AuxControlMonitor = new AuxControlMonitorModel(Statebase.GpoData);
         StatusBitsMonitor = new StatusBitsMonitorModel(Statebase.DigitalMetadata);
         HdmiMonitor = new HdmiMonitorModel(Statebase.DigitalMetadata, Statebase.CecMessageTarget, Statebase.CecMessageSendFrom, Statebase.CecMessageType, Statebase.CecMessageId, Statebase.CecMessageBytes);
         BluetoothMonitor = new BluetoothMonitorModel(Statebase.Bluetooth);
         DigitalSerialMonitor = new DigitalSerialMonitorModel(Statebase.OutputSerialRxFrameClock, Statebase.SerialRxFrameClockFreq, Statebase.UnitReferences);
         PsioMonitor = new PsioMonitorSetting(Statebase.PsioMonitor);
         BluetoothLeMonitor = new BluetoothLeMonitorSettings(Statebase.Bluetooth5);
         AnalogOutputMonitor = new AnalogOutputMonitorModel(Statebase.AnalogOutputMonitor, Statebase.UnitReferences);

         // Only the new-project path builds these here. On the loading path the statebase
         // collections they wrap are filled during deserialization, so DeserializeFromXml builds
         // them after that.
         if (createSignalPaths)
         {
            SignalPaths = new SignalPathManager(Statebase.SignalPaths);
            BenchMode = new BenchMode.BenchMode(Statebase.BenchMode,
                                         Statebase.SignalMonitorsEnabled,
                                         ScopeMonitor,
                                         FftMonitor,
                                         Statebase.AtaFaultMessage,
                                         Statebase.TorusInputFaultMessage,
                                         Statebase.TorusGenFaultMessage,
                                         Statebase.VelesFaultMessage,
                                         Statebase.VelesInputFaultMessage);

            SequenceCollection = new SequenceGroupCollection(Statebase.SequenceGroups);
            PreSequenceStepsProxy = new SequenceStepCollectionProxy(Statebase.Sequencer.PreSequenceSteps, UserModelResources.PreSequenceSteps, HelpContextId.PreSequenceSteps);
            PostSequenceStepsProxy = new SequenceStepCollectionProxy(Statebase.Sequencer.PostSequenceSteps, UserModelResources.PostSequenceSteps, HelpContextId.PostSequenceSteps);
         }
         ProjectSettingsInternal = new ProjectSettings(Statebase);
         ReportSettings = new SequenceReportModel(Statebase.Report, UserModelResources.SequenceReportTitle);


         // This is the same statebase as Statebase, read again from OmManager.
         var sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
         passFailSetting = new BoolSetting(sequenceProperties.ShowPassFailIndicator);
         passMessageSetting = new StringSetting(sequenceProperties.PassMessage, null);
         failMessageSetting = new StringSetting(sequenceProperties.FailMessage, null);
         AuxControlInputSettings = new SequenceAuxControlInputSettings(sequenceProperties);

         digitalInterfaceSyncDelaySetting = new DoubleSetting(Statebase.Sequencer.SequenceProperties.HdmiSyncDelay,
                                                              Statebase.Sequencer.SequenceProperties.UnitReferences);
         sampleRateChangeDelaySetting = new DoubleSetting(Statebase.Sequencer.SequenceProperties.OutputSampleRateChangeDelay,
                                                          Statebase.Sequencer.SequenceProperties.UnitReferences);
         openScoDelaySetting = new DoubleSetting(Statebase.Sequencer.SequenceProperties.OpenScoDelay,
                                                 Statebase.Sequencer.SequenceProperties.UnitReferences);
         closeScoDelaySetting = new DoubleSetting(Statebase.Sequencer.SequenceProperties.CloseScoDelay,
                                                  Statebase.Sequencer.SequenceProperties.UnitReferences);

         bluetoothSettings = new BluetoothSettings(Statebase.Bluetooth, Statebase.UnitReferences);

         DataOutputSettings = new DataOutputSettings(Statebase.Sequencer);
         ProductionTestSetting = new BoolSetting(Statebase.Sequencer.ProductionTestMode);
         ShowApplicationWindowSetting = new BoolSetting(Statebase.Sequencer.ShowAppWindow);
         ProductionTestSettingsInternal = new ProductionTestSettings(Statebase.Sequencer);
         Variables = new TelviRixVariables(Statebase);

         ActiveProject = this;
      }

      private void OnBluetooth5IsConnectingChanged(object sender, EventArgs e)
      {
         _enableSubject.OnNext(Statebase.Bluetooth5.IsConnecting.Value == false);
      }

      /// <summary>
      /// Clears the previous outcome when a run begins, so Status and Passed do not report the last
      /// run while the new one is in progress.
      /// </summary>
      private void SequencerOnSequenceStarting(bool startFromTopOfSequence)
      {
         sequencerStatus = SequenceCompletedStatus.NotCompleted;
      }

      public event EventHandler ActiveContextChanged;

      private void CurrentContextRecordOnValueChanged(object sender, EventArgs eventArgs)
      {
         ActiveContextChanged?.Invoke(this, eventArgs);
      }

      private void GpiData_ValueChanged(object sender, EventArgs e)
      {
         MaybeStartSequenceOnGpiReading();
      }

      public event CancelEventHandler OnStartSequenceFromGpi;

      /// <summary>
      /// Called when the GPI input value changes, and queued after each successful RunSequence. A
      /// sequence group starts only when demo mode is off, no sequence is running, the operating
      /// mode is Production and the group is set to start on aux control input. A handler of
      /// OnStartSequenceFromGpi that sets Cancel stops the scan for every remaining group. A true
      /// result from CallFunctionOnGpiReading also ends the scan, so at most one group starts per
      /// call.
      /// </summary>
      public void MaybeStartSequenceOnGpiReading()
      {
         if (Sequences == null)
            return;

         foreach (SequenceGroup sequenceGroup in Sequences)
         {
            // see if any of the property sheets have requested a start
            if (!OmManager.Instance.IsDemoMode &&
                sequenceGroup.StartAuxControlSettings.StartSequenceOnAuxControlIn &&
                !Statebase.Sequencer.SequenceRunning.Value &&
                Statebase.OperatingMode.Value == TelviRixOperatingMode.Production)
            {
               CancelEventArgs cancelEventArgs = new CancelEventArgs(false);
               OnStartSequenceFromGpi?.Invoke(this, cancelEventArgs);
               if (cancelEventArgs.Cancel)
                  break;

               var temp = sequenceGroup;
               // The current GPI value is narrowed to a byte for the comparison. The callback
               // activates this group and then runs with a null context and signal path, which is
               // the same call that Run makes.
               if (sequenceGroup.StartSettings.AuxInSettings.CallFunctionOnGpiReading(() =>
               {
                  temp.Activate();
                  RunWithErrorReporting(null, null, false, null);
               }, (byte)OmManager.Instance.GpiValue))
                  break;
            }
         }
      }

      #endregion

      #region SaveFile overrides ************************************************

      /// <summary>A project is saved under the project extension, a template (SaveAsTemplate) under the template extension.</summary>
      public override string FileExtension => FilePath.GetFileExtension(savingAsTemplate ? FilePath.FileType.ProjectTemplate : FilePath.FileType.ProjectFile);

      /// <summary>
      /// Reports false after an aborted load and while the project is locked, whatever OmManager's
      /// modified flag says.
      /// </summary>
      public bool IsModified => !abortedLoad && !OmManager.Instance.Statebase.ProjectLocked.Value && OmManager.Instance.IsProjectModified;

      public bool IsLocked => OmManager.Instance.Statebase.ProjectLocked.Value;

      public event EventHandler IsLockedChanged
      {
         add { Statebase.ProjectLocked.ValueChanged += value; }
         remove { Statebase.ProjectLocked.ValueChanged -= value; }
      }

      public bool IsNavigatorVisible => Statebase.NavigatorVisible.Value;

      public event EventHandler IsNavigatorVisibleChanged
      {
         add { Statebase.NavigatorVisible.ValueChanged += value; }
         remove { Statebase.NavigatorVisible.ValueChanged -= value; }
      }

      /// <summary>
      /// True only after a read-only source file has been loaded and has not yet been saved.
      /// </summary>
      public bool IsReadOnly => !string.IsNullOrEmpty(readOnlyFilePath);

      /// <summary>
      /// Resolves to &lt;Documents&gt;\DalleVex\FenmeVio Templates for the current user.
      /// </summary>
      public static string TemplatesDirectory => $@"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}{Path.DirectorySeparatorChar}DalleVex{Path.DirectorySeparatorChar}FenmeVio Templates";

      /// <summary>
      /// Built the same way as TemplatesDirectory, under the user's Personal folder, with Custom
      /// Layouts as the last segment.
      /// </summary>
      public static string CustomLayoutsDirectory => $@"{Environment.GetFolderPath(Environment.SpecialFolder.Personal)}{Path.DirectorySeparatorChar}DalleVex{Path.DirectorySeparatorChar}Custom Layouts";

      /// <summary>
      /// The flag stays set only while Save runs, and the finally block clears it even when Save
      /// throws. A template save therefore never changes FileName, the recent project list or the
      /// modified flag.
      /// </summary>
      public void SaveAsTemplate(string templateFileName)
      {
         savingAsTemplate = true;
         try
         {
            Save(templateFileName);
         }
         finally
         {
            savingAsTemplate = false;
         }
      }

      /// <summary>
      /// For a normal save this adds the file to the recent projects, clears OmManager's modified
      /// flag, adopts the new file name and raises NameChanged. NameChanged is raised under
      /// lock(this), the same lock that Close and Status take.
      /// </summary>
      protected override void FileSaved(string newFileName)
      {
         if (!savingAsTemplate)
         {
            SystemPreferences.AddRecentProject(newFileName);
            OmManager.Instance.ClearProjectModifiedFlag();
            FileName = newFileName;
            lock (this)
            {
               if (NameChanged != null)
                  NameChanged(this, EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// True if the project is read-only, or the file type is .approjt
      /// </summary>
      public bool RequiresSaveAs => IsReadOnly || string.Compare(Path.GetExtension(FileName), "." + FilePath.GetFileExtension(FilePath.FileType.ProjectTemplate), true) == 0;

      protected override int FileVersion => fileVersion;

      protected override string RootElementName => "Project";

      /// <summary>
      /// GetTemplateDescription later reads the Description attribute straight from the root
      /// element, in the form that StringToXmlString wrote it.
      /// </summary>
      protected override void SetRootElementAttributes(XmlElement root)
      {
         root.SetAttribute("Name", SerializerHelper.StringToXmlString(name));
         root.SetAttribute("Description", SerializerHelper.StringToXmlString(Description));
         root.SetAttribute("HwModel", OmManager.Instance.HardwareInfo.Model.ToString());

         base.SetRootElementAttributes(root);
      }

      protected override string FileComment => "DalleVex FenmeVio Project File";

      /// <summary>
      /// The blob store is handed to the document only when SaveGraphData is set. The sections are
      /// appended in the order SubSchemas, OmEnvelope, CustomDataEnvelope. On load,
      /// DeserializeFromXml looks for a StateBaseEnvelope child inside OmEnvelope and for
      /// CustomDataEnvelope anywhere in the document.
      /// </summary>
      protected override void SerializeDetails(XmlDocument projectDoc, XmlNode root)
      {
         //
         // If the user says so, we'll store the blobs along with the project
         //
         var xpd = new XmlProtectedDocument(projectDoc, ProjectSettingsInternal.SaveGraphData ? blobStore : null);

         // just the sub schemas
         var subSchemasElement = xpd.CreateElement("SubSchemas");
         foreach (SubSchema sci in SubSchemas)
         {
            var element = xpd.CreateElement("SubSchema");
            element.SetAttribute("Config", sci.ConfigName);
            element.SetAttribute("Version", sci.Version.ToString());
            element.SetAttribute("LastMajorVersion", sci.LastMajorVersion.ToString());
            subSchemasElement.AppendChild(element);
         }
         root.AppendChild(subSchemasElement);

         XmlNode omNode = xpd.CreateElement("OmEnvelope");
         root.AppendChild(omNode);
         OmManager.Instance.SerializeToXml(omNode, xpd);

         XmlNode customNode = xpd.CreateElement("CustomDataEnvelope");
         root.AppendChild(customNode);
         UnitServices.SerializeToXml(customNode, xpd);
      }

      private static Uri GetProjectUri() => new Uri("/project.xml", UriKind.Relative);

      private static Uri GetPreferencesUri() => new Uri("/prefs.xml", UriKind.Relative);

      /// <summary>
      /// Writes a package with three kinds of content: the project XML at /project.xml under the
      /// relationship "project", the blob parts added by blobStore.SaveToPackage, and the
      /// preferences at /prefs.xml under the relationship "prefs". GetXmlStreamForDeserialize reads
      /// the same URIs back. If any step fails, the partly written file is closed and deleted
      /// before the exception is rethrown.
      /// </summary>
      protected override void WriteXmlDocument(string savedFileName, XmlDocument projectDoc, MeasurementProgressEventHandler progressEventHandler, string progressMessage)
      {
         Package container = null;
         try
         {
            container = Package.Open(savedFileName, FileMode.Create, FileAccess.ReadWrite);
            // Records the file version in the package's core Version property as well as in the
            // XML.
            container.PackageProperties.Version = fileVersion.ToString();

            Uri partUriDocument = GetProjectUri();

            PackagePart newProjectPart = container.CreatePart(PackUriHelper.CreatePartUri(partUriDocument), "text/xml", CompressionOption.Maximum);
            container.CreateRelationship(newProjectPart.Uri, TargetMode.Internal, "project");

            using (Stream s = newProjectPart.GetStream())
            {
               WriteXmlDocumentToStream(s, projectDoc, progressEventHandler, progressMessage);
            }

            progressEventHandler?.Invoke(0, string.Empty);

            // progressMessage must contain at least one '.', because the blob progress text uses
            // the first two pieces. For example, "Saving project. Please wait" becomes "Saving
            // project. Please wait [name]..." for a blob called name.
            string[] progressMessageParts = progressMessage.Split('.');

            BlobStore.ProgressDelegate blobStoreProgressMsgDelegate =
               (blobName, progress) =>
               {
                  string msg = $"{progressMessageParts[0]}.{progressMessageParts[1]} [{blobName}]...";
                  progressEventHandler?.Invoke(progress, msg);
               };

            //
            // We need to update our blob map with the latest information in the statebase
            // on what wfm handles are still in use
            //
            OmManager.RemoveUnusedDataFromBlobStore();

            blobStore.SaveToPackage(container, blobStoreProgressMsgDelegate);

            progressEventHandler?.Invoke(0, string.Empty);
            // Reports 99 percent before the preferences part is written and the package is
            // flushed.
            progressEventHandler?.Invoke(99, $"{progressMessageParts[0]}.{progressMessageParts[1]} [{UserModelResources.SaveProgressCompressingFile}]...");

            PackagePart newPrefsPart = container.CreatePart(PackUriHelper.CreatePartUri(GetPreferencesUri()), "text/xml", CompressionOption.Maximum);
            container.CreateRelationship(newPrefsPart.Uri, TargetMode.Internal, "prefs");

            using (Stream s = newPrefsPart.GetStream())
            {
               SystemPreferences.SaveProjectSettingsToStream(s);
            }

            container.Flush();

            //
            // We've written our read/only project file
            // Clearing this now persists us to safe our changes if the user chooses
            //
            readOnlyFilePath = string.Empty;
            return;
         }
         catch (Exception)
         {
            // zip does not release the file handle until the object is at peace with the universe (GC'ed)
            container?.Close();

            // SaveBlobs might have opened and closed the file, but left an empty file behind. Delete it if we can.
            if (File.Exists(savedFileName))
               File.Delete(savedFileName);

            throw;
         }
         finally
         {
            container?.Close();
         }
      }

      /// <summary>
      /// Returns the blobs in the store that the current statebase does not reference.
      /// </summary>
      public List<BlobHandle> GetUnusedBlobs() => blobStore.GetUnusedBlobs(OmManager.GetReferencedBlobHandles(OmManager.Instance.Statebase));

      /// <summary>
      /// BlobData elements are not copied into the XML. BlobStore.ReadBlobDataFromXml writes each
      /// one to a file, and its path is queued in document order for DeserializeFromXml, which
      /// feeds the queue to the blob store when the file is raw XML. The progress callback swaps
      /// the argument order from (message, percent) to (percent, message).
      /// </summary>
      protected override void MoveXmlContentFromReaderToWriter(string elementName, XmlReader reader, XmlWriter writer, MeasurementProgressEventHandler progressEventHandler, string documentFileName)
      {
         if (elementName == "BlobData")
         {
            string blobDataFilePath = BlobStore.ReadBlobDataFromXml(reader, (msg, percent) => progressEventHandler(percent, msg), documentFileName);
            blobDataFilePaths.Enqueue(blobDataFilePath);
         }
         else
            base.MoveXmlContentFromReaderToWriter(elementName, reader, writer, progressEventHandler, documentFileName);
      }

      /// <summary>
      /// Filled by MoveXmlContentFromReaderToWriter, used by blobStore.DeserializeFromXml, and
      /// cleared by LoadAborted.
      /// </summary>
      private readonly Queue<string> blobDataFilePaths = new Queue<string>();

      protected override void PreTransformXmlDocument(XmlDocument doc)
      {
         //
         // The waveforms used to be stored in the StateBase OM.
         // Since they are stored in SbServices, we know what waveforms
         // are still alive. We need to convert all but our BlobHandle
         // types back into VariantWfms so they can deserialize properly.
         //
         foreach (XmlNode wfmHandleNode in doc.SelectNodes("//ArbWfmSettings/WfmHandle/BlobHandle"))
         {
            // Handles inside a Multitone element are left out and are not queued for
            // PostDeserialize.
            if (wfmHandleNode.SelectSingleNode("ancestor::Multitone") == null)
               AddXmlNodeToPostDeserializeList(wfmHandleNode);
         }
      }

      /// <summary>
      /// First collects the blobs in the store that the statebase does not reference. For each
      /// queued BlobHandle node, the first such blob whose Base64 digest equals the node's Digest
      /// attribute is removed, but only when it is the only handle in the store carrying that
      /// digest. Nodes with any other name are ignored.
      /// </summary>
      protected override void PostDeserialize(IEnumerable<XmlNode> nodeList)
      {
         List<BlobHandle> allReferencedBlobs = blobStore.GetUnusedBlobs(OmManager.GetReferencedBlobHandles(Statebase));

         foreach (XmlNode node in nodeList)
         {
            if (node.Name == "BlobHandle")
            {
               string digestText = node.Attributes["Digest"].InnerText;
               foreach (BlobHandle bh in allReferencedBlobs)
               {
                  if (Convert.ToBase64String(bh.Digest) == digestText)
                  {
                     if (blobStore.GetHandleCountByDigestValue(bh.Digest) == 1)
                        blobStore.RemoveBlob(bh);
                     break;
                  }
               }
            }
         }
      }

      protected override Stream GetXmlStreamForDeserialize(string projectFileName)
      {
         // The scratch package is closed first, so the cleanup in PrepareTempPackageFilePath can
         // delete its file.
         filePackage?.Close(); // close our scratch package before we open an annother file

         //
         // We want to open the file and create a stream that points
         // at the project data. If the project file is read/only
         // we'll need to set a flag telling us to save it under a different name
         //

         //
         // Let's make a copy of the project file so we can leave it as-is. We'll
         // use the actual temp file we're generating to save our work.
         //
         string tempFilePath = PrepareTempPackageFilePath();

         // The source file is never opened directly; the package and streams work on this
         // temporary copy. File.Copy does not overwrite, and PrepareTempPackageFilePath has
         // returned a path that does not exist yet.
         File.Copy(projectFileName, tempFilePath);
         projectFileName = tempFilePath;

         var fileInfo = new FileInfo(projectFileName);

         // The ReadOnly attribute is removed so the copy can be opened for writing, and the path
         // is recorded so that a later save is sent to Save As.
         if (fileInfo.IsReadOnly)
         {
            readOnlyFilePath = projectFileName;
            fileInfo.Attributes &= ~FileAttributes.ReadOnly;
         }

         //
         // We'll try to open the file as an OpenXml file first.
         // If that fails, we'll assume it's the raw XML version
         //
         try
         {
            //
            // We're reading the file
            //
            filePackage = Package.Open(projectFileName, FileMode.Open);

            // load the project file into a memory stream
            PackagePart projectPart = filePackage.GetPart(GetProjectUri());

            Uri u = GetPreferencesUri();
            // Preferences are registered from the file only when the part exists. Otherwise the
            // defaults registered in InitializeSequencer stay in place.
            if (filePackage.PartExists(u))
            {
               PackagePart prefsPart = filePackage.GetPart(GetPreferencesUri());
               SystemPreferences.RegisterProject(prefsPart.GetStream());
            }

            // The package stays open in filePackage after this returns, because DeserializeFromXml
            // loads blobs from it.
            return projectPart.GetStream();
         }
         catch
         {
            // A file that cannot be opened as a package, or has no project part, is read as plain
            // XML from the temporary copy. Failing both ways gives BadFileFormat, with the second
            // exception as the inner one.
            try
            {
               return new FileStream(projectFileName, FileMode.Open);
            }
            catch (Exception ex)
            {
               throw ApiExtensions.MakeException(APError.BadFileFormat, ex);
            }
         }
      }

      /// <summary>
      /// The log handler is attached only while this runs and is detached in the finally block.
      /// ReportSettings.Reset runs there too, even after a failure. Blobs are loaded before the
      /// statebase so that BlobHandle references can resolve. After the statebase is filled, the
      /// signal path, bench mode and sequence wrappers are built, duplicates in older files are
      /// removed, references are fixed up and custom report blobs are converted.
      /// </summary>
      protected override void DeserializeFromXml(OmManager.ProjectConversionLogMessageHandler logMsgHandler, XmlDocument projectDoc, int incomingFileVersion,
                                                 Action<int> progressDel)
      {
         OmManager.Instance.ProjectConversionLogMessage += logMsgHandler;
         try
         {
            // ParseString undoes the StringToXmlString encoding that SetRootElementAttributes
            // applied when the file was saved.
            Description = SerializerHelper.ParseString(projectDoc.DocumentElement.Attributes["Description"].Value);

            // Raw XML file: a new scratch package and blob store are created, and the store is
            // filled from the BlobData files queued while the XML was read.
            if (filePackage == null)
            {
               filePackage = CreateTempPackage();

               blobStore = new BlobStore(filePackage);

               // make a dictionary to map dupes' digests to their single waveform copies
               blobStore.DeserializeFromXml(projectDoc.DocumentElement, blobDataFilePaths, true, out var bhDuplicateMap);

               // A BlobHandle element that names a duplicate, by both name and Base64 digest, is
               // renamed to the copy that was kept, before the statebase reads those elements. For
               // example, an element with Name a and digest X, where the map sends a to a copy
               // named b, ends up with Name b.
               foreach (var bh in bhDuplicateMap.Keys)
               {
                  foreach (XmlElement blobHandleElement in projectDoc.SelectNodes(string.Format("//{4}[@{0}='{1}' and @{2}='{3}']", "Name", bh.Name, "Digest", Convert.ToBase64String(bh.Digest), "BlobHandle")))
                     blobHandleElement.Attributes["Name"].InnerText = bhDuplicateMap[bh].Name;
               }
            }
            else
            {
               // Normal project file, the blob store is created here
               var blobHandlesInXml = new List<BlobHandle>();
               foreach (XmlElement blobHandleElement in projectDoc.SelectNodes("//BlobHandle"))
                  blobHandlesInXml.Add(BlobHandle.DeserializeFromXml(blobHandleElement));

               blobStore = new BlobStore(filePackage);

               BlobStore.ProgressDelegate blobStoreProgressMsgDelegate =
                  (blobName, progress) =>
                  {
                     progressDel(progress);
                  };

               blobStore.LoadFromPackage(filePackage, blobStoreProgressMsgDelegate, null, blobName => blobHandlesInXml.Any(bh => bh.MatchesName(blobName)));
            }
            // Progress is fixed at 15 once blob loading has finished.
            progressDel(15);

            UnitServices.DeserializeFromXml(projectDoc.SelectSingleNode(".//CustomDataEnvelope"));

            //
            // Check if there are any sub-schema versions
            //
            foreach (XmlNode subSchemaNode in projectDoc.SelectNodes("//SubSchemas/SubSchema"))
            {
               var ss = new SubSchema(subSchemaNode.Attributes["Config"].Value,
                  XmlProtectedDocument.ParseInt(subSchemaNode.Attributes["Version"].Value),
                  XmlProtectedDocument.ParseInt(subSchemaNode.Attributes["LastMajorVersion"].Value));
               bool configExists = false;
               foreach (SubSchema ss2 in _subSchemas)
               {
                  if (ss2.ConfigName == ss.ConfigName)
                  {
                     configExists = true;
                     break;
                  }
               }
               if (!configExists)
                  _subSchemas.Add(ss);
            }

            // A file without an OmEnvelope element fails here with a NullReferenceException,
            // because SelectSingleNode returns null.
            XmlNode omNode = projectDoc.SelectSingleNode(".//OmEnvelope").SelectSingleNode("StateBaseEnvelope");
            OmManager.Instance.DeserializeFromXml(omNode, incomingFileVersion, OmManager.Instance.Statebase);

            // These wrappers are built only now, over the statebase collections that the previous
            // call has just filled.
            SignalPaths = new SignalPathManager(Statebase.SignalPaths);
            BenchMode = new BenchMode.BenchMode(Statebase.BenchMode,
                                         Statebase.SignalMonitorsEnabled,
                                         ScopeMonitor,
                                         FftMonitor,
                                         Statebase.AtaFaultMessage,
                                         Statebase.TorusInputFaultMessage,
                                         Statebase.TorusGenFaultMessage,
                                         Statebase.VelesFaultMessage,
                                         Statebase.VelesInputFaultMessage);
            SequenceCollection = new SequenceGroupCollection(Statebase.SequenceGroups);
            PreSequenceStepsProxy = new SequenceStepCollectionProxy(Statebase.Sequencer.PreSequenceSteps, UserModelResources.PreSequenceSteps, HelpContextId.PreSequenceSteps);
            PostSequenceStepsProxy = new SequenceStepCollectionProxy(Statebase.Sequencer.PostSequenceSteps, UserModelResources.PostSequenceSteps, HelpContextId.PostSequenceSteps);

            // An unreferenced blob is removed only when another blob with the same digest is still
            // referenced, that is, when it is not in the list. For example, with a referenced C
            // and an unreferenced A of the same digest, A is removed and logged. Two unreferenced
            // copies with no referenced twin are both kept.
            if (incomingFileVersion < (new SchemaTransformer_Version_3_0()).MinVer)
            {
               // Remove duplicate waveforms. Prior to version 3.0 waveforms could be saved to project files
               // more than one time. This had to do with waveforms converting from VariantWfms to the new
               // WfmHandle structure in a manner where the same WfmData could be converted multiple times
               // depending on which class referenced it first.

               // The Waveform re-organiztion started in TelviRix4.1 The primary change was that the ArbWfmSettingsKind class no
               // longer contained the actual waveform data. Prior to the re-org, two ArbWfmSetttings classes could
               // refer to the same waveform (reference equality) resulting in no wasted storage. After the re-org,
               // two ArbWfmSettings classes could still refer to the same waveform data, but via the normal object
               // semantics. When the 3.0 file version was developed, the BlobHandle class was introduced. At this
               // time, we could create a WfmHandle (which contained the blob) only once for each waveform data object
               // of a given name and digest. While this may result in slightly more memory usage since separate copies
               // of the same wfm data could be required, the existing model for how waveform data was shared was not
               // 100% functional.

               // There's no need to fix this moving forward, but this should have fixes upgraded projects from dupes that
               // sprung up while upgrading between 4.x projects and pre-3.0 projects.

               //
               // We have to do 2 passes because the initial list may not contain the elements in the
               // order they really need to be removed (e.g. we want to remove A and B, but not both. A
               // may be in our initial list, but B may not be (it may have been deserialized after we built the list)
               //
               var list = new List<BlobHandle>();

               //
               // We create the list of blobs to remove
               //
               foreach (var candidate in BlobStore.Instance.GetAllBlobHandles())
               {
                  if (OmManager.Instance.GetBlobReferences(candidate).Count == 0)  // ignores itself (see GetBlobReferences() method)
                     list.Add(candidate);
               }

               //
               // We do the removal
               //
               foreach (var removeBh in list)
               {
                  //
                  // If we have another equal blob, also in our removal list, then let one of yall live
                  //
                  foreach (var survivingBh in BlobStore.Instance.GetAllBlobHandles())
                  {
                     //
                     // We are not currently using the blob (or we wouldn't be in the list), but let's
                     // hang on to the latest copy, since any new code might use it. The name and the
                     // digest have to match. The digest is unique (it's really a unique identifier, not
                     // just an identifier for equal objects), so we could just test the digest, or just
                     // the name, but let's be completely monogomous.
                     //
                     if (removeBh != survivingBh && removeBh.MatchesDigest(survivingBh.Digest) && !list.Contains(survivingBh))
                     {
                        BlobStore.Instance.RemoveBlob(removeBh);
                        logMsgHandler(string.Format(UserModelResources.ProjectConversionMessage_RemovedDuplicateFile, removeBh.Name));
                        break;
                     }
                  }
               }
            }

            // Runs after any duplicate removal, so references are fixed against the blobs that
            // remain.
            OmManager.FixupBlobHandleReferences();

            // convertTags is true for files older than the 2.8 transformer's MaxVer.
            // ConvertDocxFile must be assigned before a project containing CustomReport blobs is
            // loaded, because it is called without a null check.
            bool convertTags = incomingFileVersion < (new SchemaTransformer_Version_2_8()).MaxVer;
            //Check waveforms for xml we need to upgrade to use Tags
            foreach (var blobHandle in blobStore.GetBlobsOfType(BlobType.CustomReport))
            {
               ConvertDocxFile(this, blobHandle, logMsgHandler, incomingFileVersion, convertTags);
            }

         }
         finally
         {
            OmManager.Instance.ProjectConversionLogMessage -= logMsgHandler;
            ReportSettings.Reset();
         }
      }

      internal delegate void ConvertDocXDelegate(ProjectFile project, BlobHandle custReport, OmManager.ProjectConversionLogMessageHandler logMsgs, int projectFileVersion, bool convertTags);

      /// <summary>
      /// Assigned from outside this class and called once per CustomReport blob during
      /// DeserializeFromXml.
      /// </summary>
      internal static ConvertDocXDelegate ConvertDocxFile { get; set; }

      /// <summary>
      /// Only the queued file paths are forgotten here; the files they point to are not deleted.
      /// </summary>
      protected override void LoadAborted()
      {
         // Get rid of any blobs that might have stuck around
         blobDataFilePaths.Clear();

         abortedLoad = true;
      }

      #endregion

      #region Close *************************************************************

      /// <summary>
      /// A Closing handler that sets Cancel leaves the project open and unchanged. Closed is raised
      /// before Dispose, so its handlers can still read the project. Both events are raised under
      /// lock(this).
      /// </summary>
      public void Close()
      {
         lock (this)
         {
            var cancelEventArgs = new CancelEventArgs(false);
            Closing?.Invoke(this, cancelEventArgs);
            if (cancelEventArgs.Cancel)
               return;
         }

         lock (this)
         {
            Closed?.Invoke(this, EventArgs.Empty);
         }

         Dispose();
         ActiveProject = null;
      }

      #endregion  Close

      public TelviRixOperatingMode OperatingMode => Statebase.OperatingMode.Value;

      /// <summary>
      /// Only BenchMode and Production are handled, and any other operating mode throws
      /// ArgumentOutOfRangeException. Production needs SignalPaths, which exists only after
      /// InitializeSequencer(true) or a completed load.
      /// </summary>
      public SignalPathProxy GetActiveSignalPath()
      {
         switch (OperatingMode)
         {
            case TelviRixOperatingMode.BenchMode: return BenchMode.ActiveSignalPath;
            case TelviRixOperatingMode.Production: return SignalPaths.ActiveSignalPath;
            default: throw new ArgumentOutOfRangeException();
         }
      }

      public SignalPathManager SignalPaths { get; private set; }

      /// <summary>
      /// SuppressFinalize stops the finalizer from running once Dispose has been called explicitly.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      private bool disposed;

      /// <summary>
      /// Runs its body once; a second call does nothing. The finalizer passes false, which only
      /// sets the flag. Wrappers built only on one path are checked for null first. The rest are
      /// always created by InitializeSequencer and are disposed directly. Statebase is detached
      /// before anything else is released.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!disposed)
         {
            if (disposing)
            {
               if (Statebase != null)
               {
                  Statebase.Sequencer.SequenceStarting -= SequencerOnSequenceStarting;
                  Statebase.Sequencer.SequenceStopping -= Sequencer_SequenceStopping;
                  Statebase.CurrentContextRecord.ValueChanged -= CurrentContextRecordOnValueChanged;
                  Statebase.GpiData.ValueChanged -= GpiData_ValueChanged;
                  Statebase.Bluetooth5.IsConnecting.ValueChanged -= OnBluetooth5IsConnectingChanged;
                  Statebase = null;
               }
               ReportSettings?.Dispose();
               ReportSettings = null;
               if (SignalPaths != null)
               {
                  SignalPaths.Dispose();
                  SignalPaths = null;
               }
               if (BenchMode != null)
               {
                  BenchMode.Dispose();
                  BenchMode = null;
               }
               if (blobStore != null)
               {
                  blobStore.Dispose();
                  blobStore = null;
               }
               passFailSetting.Dispose();
               passFailSetting = null;
               passMessageSetting.Dispose();
               passMessageSetting = null;
               failMessageSetting.Dispose();
               failMessageSetting = null;
               AuxControlInputSettings.Dispose();
               AuxControlInputSettings = null;
               digitalInterfaceSyncDelaySetting.Dispose();
               digitalInterfaceSyncDelaySetting = null;
               sampleRateChangeDelaySetting.Dispose();
               sampleRateChangeDelaySetting = null;
               openScoDelaySetting.Dispose();
               openScoDelaySetting = null;
               closeScoDelaySetting.Dispose();
               closeScoDelaySetting = null;
               bluetoothSettings.Dispose();
               bluetoothSettings = null;
               DataOutputSettings.Dispose();
               DataOutputSettings = null;
               ScopeMonitor.Dispose();
               ScopeMonitor = null;
               FftMonitor.Dispose();
               FftMonitor = null;
               PdmMonitor.Dispose();
               PdmMonitor = null;
               Pdm16Monitor.Dispose();
               Pdm16Monitor = null;
               SignalMeters.Dispose();
               SignalMeters = null;
               AuxControlMonitor.Dispose();
               AuxControlMonitor = null;
               StatusBitsMonitor.Dispose();
               StatusBitsMonitor = null;
               HdmiMonitor.Dispose();
               HdmiMonitor = null;
               BluetoothMonitor.Dispose();
               BluetoothMonitor = null;
               DigitalSerialMonitor.Dispose();
               DigitalSerialMonitor = null;
               AnalogOutputMonitor.Dispose();
               AnalogOutputMonitor = null;
               if (SequenceCollection != null)
                  SequenceCollection.Dispose();
               SequenceCollection = null;
               if (PreSequenceStepsProxy != null)
                  PreSequenceStepsProxy.Dispose();
               PreSequenceStepsProxy = null;
               if (PostSequenceStepsProxy != null)
                  PostSequenceStepsProxy.Dispose();
               PostSequenceStepsProxy = null;
               ProductionTestSetting.Dispose();
               ProductionTestSetting = null;
               ProjectSettingsInternal.Dispose();
               ProjectSettingsInternal = null;
               ShowApplicationWindowSetting.Dispose();
               ShowApplicationWindowSetting = null;
               name = null;
               Description = null;
               FileName = null;
               if (filePackage != null)
               {
                  filePackage.Close();
                  filePackage = null;
               }

               ProductionTestSettingsInternal = null;
               Variables = null;

               GCUtil.Collect("ProjectFile.Dispose");
            }
         }

         // Set outside the disposing branch, so a finalizer run also marks the instance as
         // disposed.
         disposed = true;
      }

      ~ProjectFile()
      {
         Dispose(false);
      }

      /// <summary>
      /// Project name
      /// </summary>
      public string Name => FileName.Length > 0 ? Path.GetFileNameWithoutExtension(FileName) : UserModelResources.Project;

      public event EventHandler NameChanged;

      public string Description { get; set; }

      public BenchMode.BenchMode BenchMode { get; private set; }

      /// <summary>
      /// Looks up the item at ActiveMeasurementIndex in the active signal path. createIfNotExist is
      /// passed on unchanged, and ActiveMeasurement always passes true.
      /// </summary>
      internal Measurements.BaseMeasurement GetActiveMeasurement(bool createIfNotExist) => GetActiveSignalPath().MeasurementContextItems[ActiveMeasurementIndex].GetMeasurement(createIfNotExist);

      public BaseMeasurement ActiveMeasurement => GetActiveMeasurement(true);

      public int ActiveMeasurementIndex => GetActiveSignalPath().SignalPathRecord.Contexts.ActiveMeasurementIndex.Value;

      /// <summary>
      /// Occurs when the project is being closed;  Can be cancelled.
      /// </summary>
      public event CancelEventHandler Closing;

      /// <summary>
      /// Occurs when the project is closed
      /// </summary>
      public event EventHandler Closed;

      /// <summary>
      /// Matches on reference identity with the context record. Production signal paths are
      /// searched first, then bench mode's active signal path; null means no proxy wraps that
      /// record.
      /// </summary>
      public MeasurementContextItemProxy GetTestProxy(MeasurementContextKind context)
      {
         foreach (SignalPathProxy sp in SignalPaths.SignalPaths)
         {
            foreach (MeasurementContextItemProxy test in sp.MeasurementContextItems)
            {
               if (ReferenceEquals(test.ContextRecord, context))
                  return test;
            }
         }
         foreach (MeasurementContextItemProxy test in BenchMode.ActiveSignalPath.MeasurementContextItems)
         {
            if (ReferenceEquals(test.ContextRecord, context))
               return test;
         }
         return null;
      }

      public SequenceReportModel ReportSettings { get; private set; }

      public ISequenceReport Report => ReportSettings;

      public event EventHandler<ProductionTestStartingEventArgs> ProductionTestSequenceStarting;

      public event EventHandler<APException> OnSequenceError;

      public event EventHandler OnShowActiveMeasurement;

      /// <summary>
      /// When production test mode is on and the project is locked, no run starts here.
      /// ProductionTestSequenceStarting receives a callback that starts the run with a null
      /// context, and nothing runs if no handler is attached. Otherwise the run happens inside a
      /// blocking action that can be cancelled, and an exception it caught is rethrown.
      /// OnShowActiveMeasurement is raised in both cases, even after a failure.
      /// </summary>
      private void RunSequence(MeasurementContextKind context, SignalPathKind signalPath, ISequenceSettings sequenceToRun, bool runFromStartingObject, string deviceId)
      {
         try
         {
            if (ProductionTest && IsLocked)
               ProductionTestSequenceStarting?.Invoke(this,
                  new ProductionTestStartingEventArgs
                  {
                     StartSequence = (retry, progress) => StartSequence(null, null, false, retry, deviceId, progress),
                     SequenceToRun = sequenceToRun
                  });
            else
            {
               // The run reads the action's cancel (its window's Cancel, the API's cancel request) before each step.
               BlockingAction blockingAction = null;
               // The lambda reads blockingAction only when the run starts, after the using
               // statement has assigned it.
               using (blockingAction = BlockingActionFactory.CreateBlockingSequenceAction(progress => StartSequence(context, signalPath, runFromStartingObject, false, deviceId, progress, () => blockingAction.CancelRequested)))
               {
                  blockingAction.CancelEnabled = true;
                  blockingAction.Start();
                  if (blockingAction.Exception != null)
                     throw blockingAction.Exception;
               }
            }
         }
         finally
         {
            OnShowActiveMeasurement?.Invoke(this, EventArgs.Empty);
         }
         // Queued only after a run that did not throw, so a GPI level that is still present can
         // start the next run.
         InvokeServices.BeginInvoke(MaybeStartSequenceOnGpiReading);
      }

      /// <summary>
      /// StartSequence takes a retry flag and a progress handler, and calls StartSequence in this
      /// class with the captured device id.
      /// </summary>
      public struct ProductionTestStartingEventArgs
      {
         public Action<bool, MeasurementProgressEventHandler> StartSequence;
         public ISequenceSettings SequenceToRun;
      }

      private void StartSequence(MeasurementContextKind context, SignalPathKind signalPath, bool runFromStartingObject, bool isRetry, string deviceId, MeasurementProgressEventHandler progress, Func<bool> cancelRequested = null)
      {
         // A run started while another is running returns silently instead of queueing.
         if (Statebase.Sequencer.SequenceRunning.Value)
            return;

         //
         // We pass along a handler for the Sequencer to use when running
         // a true sequence, rather than a single test or the active measurement

         // The Istanbul files are just special cases of raw measurement data, so it's easiest to append
         // it first, before running the sequence and overwriting non-necessarily  up-to-date results

         // The Stats fire after the sequence, so clearly we should run the sequence first

         Statebase.Sequencer.Start(context, signalPath, runFromStartingObject, DoAppendDataToTable, WriteStatsLogFile, isRetry, deviceId, progress, cancelRequested);
      }

      /// <summary>
      /// This method starts the current sequence or single test/measurement, and waits for it to finish.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
      public void Run()
      {
         Run(string.Empty);
      }

      [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
      public void Run(string deviceId)
      {
         // Exceptions do not reach the caller; RunWithErrorReporting reports them through
         // OnSequenceError. A null deviceId becomes an empty string.
         InvokeServices.DoInvoke(() => RunWithErrorReporting(null, null, false, deviceId ?? string.Empty));
      }

      /// <summary>
      /// Fails with InvalidProductionTestContext unless production test mode is on, and checks the
      /// password only for sequences that require one. A failure of the run is reported through
      /// ErrorService, with its cause kept as the inner exception, instead of being thrown.
      /// </summary>
      public void RunProductionTestSequence(string sequenceName, string password)
      {
         InvokeServices.DoInvoke(() =>
         {
            if (!ProductionTest)
               throw ApiExtensions.MakeException(APError.InvalidProductionTestContext);

            var sequenceToRun = Sequences[sequenceName];

            if(sequenceToRun.RequiresPassword)
               OmManager.Instance.Statebase.CheckPassword(password, APError.PasswordRequired);

            try
            {
               RunSequence(null, null, sequenceToRun, false, string.Empty);
            }
            catch (Exception ex)
            {
               APException apEx = ex as APException ?? ApiExtensions.MakeException(APError.ApiCommandFailed, ex);
               ErrorService.ReportError(apEx, false);
            }
         });
      }

      public void StartFromMeasurement(string signalPathName, string measurementName)
      {
         InvokeServices.DoInvoke(() =>
         {
            var signalPath = SignalPaths[signalPathName];
            var measurement = signalPath.GetMeasurementProxy(measurementName);
            // runFromStartingObject is true, so the run is started from the named measurement.
            RunWithErrorReporting(measurement.ContextRecord, signalPath.SignalPathRecord, true);
         });
      }

      /// <summary>
      /// After a run that did not throw, OnSequenceError is raised with a null exception when
      /// ShowPassFailMessage is on. Handlers must treat null as "show the outcome", not as an
      /// error. Any other exception type is turned into ApiCommandFailed.
      /// </summary>
      public void RunWithErrorReporting(MeasurementContextKind context, SignalPathKind signalPath, bool runFromStartingObject, string deviceId = null)
      {
         try
         {
            RunSequence(context, signalPath, null, runFromStartingObject, deviceId ?? string.Empty);

            if (ShowPassFailMessage)
               OnSequenceError?.Invoke(this, null);
         }
         catch (Exception ex)
         {
            APException apEx = ex as APException ?? ApiExtensions.MakeException(APError.ApiCommandFailed);
            OnSequenceError?.Invoke(this, apEx);
         }
      }

      /// <summary>
      /// Records the final status and message, then drives the current sequence group's aux control
      /// outputs. Completed picks the passed or failed outputs from Passed, which now sees this
      /// status and honours LastSequencePassed. NotCompleted leaves the outputs unchanged, and an
      /// unknown status throws.
      /// </summary>
      private void Sequencer_SequenceStopping(SequenceStoppingInfo info, MeasurementProgressEventHandler progress)
      {
         var currentGroup = Statebase.SequenceGroups[Statebase.SequenceGroups.CurrentIndex.Value];
         sequencerStatus = info.Status;
         LastErrorMessage = info.ErrorMessage;

         switch (info.Status)
         {
            case SequenceCompletedStatus.Completed:
               if (Passed)
                  Statebase.SetGpoFromAuxControl(currentGroup.AuxControlForSequencePassed);
               else
                  Statebase.SetGpoFromAuxControl(currentGroup.AuxControlForSequenceFailed);
               break;

            // Limit failures, failed tests and cancelled runs drive the "aborted" outputs, not the
            // "failed" ones. Only errors, and Completed without a pass, use the failed outputs.
            case SequenceCompletedStatus.SequenceCancelledByUser:
            case SequenceCompletedStatus.SequenceAbortedByLimitFailure:
            case SequenceCompletedStatus.SequenceFailedByUser:
            case SequenceCompletedStatus.Aborted:
            case SequenceCompletedStatus.SequenceFailedTest:
            case SequenceCompletedStatus.SequenceSetupFailure:
            case SequenceCompletedStatus.InvalidSequenceSelection:
            case SequenceCompletedStatus.GoToMeasurementRequested:
            case SequenceCompletedStatus.FailedMinimumLimit:
            case SequenceCompletedStatus.FailedMaximumLimit:
               Statebase.SetGpoFromAuxControl(currentGroup.AuxControlForSequenceAborted);
               break;

            case SequenceCompletedStatus.SequenceAbortedByError:
            case SequenceCompletedStatus.Error:
               Statebase.SetGpoFromAuxControl(currentGroup.AuxControlForSequenceFailed);
               break;

            case SequenceCompletedStatus.NotCompleted:
               return;

            default:
               throw new ArgumentOutOfRangeException();
         }
      }

      public string LastErrorMessage { get; private set; }

      /// <summary>
      /// Read under lock(this), the same lock that Close and FileSaved take.
      /// </summary>
      public SequenceCompletedStatus Status
      {
         get
         {
            lock (this)
            {
               return sequencerStatus;
            }
         }
      }

      public string StatusMessage => InvokeServices.DoInvoke(() => LastErrorMessage);

      /// <summary>
      /// When set, this decides Passed for every status except Aborted, instead of the sequencer's
      /// own result.
      /// </summary>
      public bool? LastSequencePassed { get; set; }

      /// <summary>
      /// Aborted is always false. Next, a set LastSequencePassed wins. Otherwise the result is the
      /// sequencer's Passed, but only for NotCompleted or Completed, so a status such as
      /// FailedMinimumLimit with no override gives false.
      /// </summary>
      public bool Passed
      {
         get
         {
            return InvokeServices.DoInvoke(() =>
            {
               if (Status == SequenceCompletedStatus.Aborted)
                  return false;

               if (LastSequencePassed.HasValue)
                  return LastSequencePassed.Value;

               return (Status == SequenceCompletedStatus.NotCompleted || Status == SequenceCompletedStatus.Completed) && Statebase.Sequencer.Passed;
            });
         }
      }

      /// <summary>
      /// XmlTransformer converts the document from incomingFileVersion up to fileVersion. Docked
      /// states found for results during the transform are stored in user-level preferences, and
      /// the converted document is returned.
      /// </summary>
      protected override XmlDocument TransformToLatestVersion(int incomingFileVersion, XmlDocument validDocument, string appBetaVersion,
                                                              Action<int> progressDel, OmManager.ProjectConversionLogMessageHandler transformWarningDel)
      {
         var state = XmlTransformer.TransformToLatestVersion(validDocument, appBetaVersion, incomingFileVersion, fileVersion, progressDel, transformWarningDel);

         foreach (string guid in state.DockedResultGuids)
         {
            SystemPreferences.SetDockedState(guid, state.GetResultDocked(guid), PreferencesType.UserLevel);
         }
         return state.XmlDoc;
      }

      #region Sequence Keyword Actions ***************************************************

      /// <summary>
      /// These accessors run on the thread that InvokeServices.DoInvoke uses, and each Results or
      /// FailedResults read builds a new collection; true selects only failed results.
      /// </summary>
      public int Count => InvokeServices.DoInvoke(() => SignalPaths.Count);

      public ISignalPath GetSignalPath(int index) => InvokeServices.DoInvoke(() => SignalPaths[index]);

      public ISignalPath GetSignalPath(string signalPathName) => InvokeServices.DoInvoke(() => SignalPaths[signalPathName]);

      public ISequenceMeasurement GetMeasurement(int signalPathIndex, int measurementIndex) =>
         InvokeServices.DoInvoke(() => GetSignalPath(signalPathIndex).GetMeasurement(measurementIndex));

      public ISequenceMeasurement GetMeasurement(string signalPathName, string measurementName) =>
         InvokeServices.DoInvoke(() => GetSignalPath(signalPathName).GetMeasurement(measurementName));

      public ISignalPath this[int index] => GetSignalPath(index);

      public ISignalPath this[string index] => GetSignalPath(index);

      public IFailedSequenceResultCollection FailedResults => InvokeServices.DoInvoke(() => new SequenceSignalPathResultCollection(SignalPaths, true));

      public ISequenceSignalPathResultCollection Results => InvokeServices.DoInvoke(() => new SequenceSignalPathResultCollection(SignalPaths, false));

      #endregion

      #region Sequence Keyword Setting Actions ***************************************

      public bool ShowPassFailMessage
      {
         get => passFailSetting.Value;
         set => passFailSetting.Value = value;
      }

      public IBoolSetting PassFailSetting => passFailSetting;

      public IStringSetting PassMessageSetting => passMessageSetting;
      public string PassMessage
      {
         get => passMessageSetting.Value;
         set => passMessageSetting.Value = value;
      }

      public ICustomKind_ReadWrite<BlobHandle> PassImageHandle => Statebase.Sequencer.SequenceProperties.PassImageHandle;

      /// <summary>
      /// An empty or null file name clears the handle. When a blob already exists, replaceIfExists
      /// chooses between replacing it through OmManager and failing with PassImageExists.
      /// </summary>
      public void LoadPassImage(string imgFileName, bool replaceIfExists)
      {
         InvokeServices.DoInvoke(() =>
         {
            try
            {
               var wfmHandle = !string.IsNullOrEmpty(imgFileName) ? BlobStore.Instance.AddBlobFromFile(imgFileName, BlobType.Img) : null;
               Statebase.Sequencer.SequenceProperties.PassImageHandle.Value = wfmHandle;
            }
            catch (BlobHandleExistsException ex)
            {
               if (replaceIfExists)
                  OmManager.Instance.ReplaceBlob(Statebase.Sequencer.SequenceProperties.PassImageHandle, imgFileName, ex);
               else
                  throw ApiExtensions.MakeException(APError.PassImageExists, ex);
            }
         });
      }

      public void ClearPassImage() => InvokeServices.DoInvoke(() => Statebase.Sequencer.SequenceProperties.PassImageHandle.Value = null);

      public ICustomKind_ReadWrite<BlobHandle> FailImageHandle => Statebase.Sequencer.SequenceProperties.FailImageHandle;

      /// <summary>
      /// Follows the same rules as LoadPassImage, but for the fail image handle.
      /// </summary>
      public void LoadFailImage(string imgFileName, bool replaceIfExists)
      {
         InvokeServices.DoInvoke(() =>
         {
            try
            {
               var wfmHandle = !string.IsNullOrEmpty(imgFileName) ? BlobStore.Instance.AddBlobFromFile(imgFileName, BlobType.Img) : null;
               Statebase.Sequencer.SequenceProperties.FailImageHandle.Value = wfmHandle;
            }
            catch (BlobHandleExistsException ex)
            {
               if (replaceIfExists)
                  OmManager.Instance.ReplaceBlob(Statebase.Sequencer.SequenceProperties.FailImageHandle, imgFileName, ex);
               else
                  throw ApiExtensions.MakeException(APError.PassImageExists, ex);
            }
         });
      }

      public void ClearFailImage() => InvokeServices.DoInvoke(() => Statebase.Sequencer.SequenceProperties.FailImageHandle.Value = null);

      public IStringSetting FailMessageSetting => failMessageSetting;

      public string FailMessage
      {
         get => failMessageSetting.Value;
         set => failMessageSetting.Value = value;
      }

      public ISequenceAuxControlInputSettings AuxControlInForDialogButtons => AuxControlInputSettings;

      public IDoubleSetting DigitalInterfaceSyncDelay => digitalInterfaceSyncDelaySetting;

      public IDoubleSetting SampleRateChangeDelay => sampleRateChangeDelaySetting;

      public IDoubleSetting OpenScoDelay => openScoDelaySetting;

      public IDoubleSetting CloseScoDelay => closeScoDelaySetting;

      /// <summary>
      /// error is true, so any code that uses this fails to compile; a call made at run time throws
      /// NotSupportedException.
      /// </summary>
      [Obsolete("this property is obsolete", true)]
      public ISequenceStartSettings StartSettings => throw new NotSupportedException();

      [Obsolete("this property is obsolete", true)]
      public ISequenceEndSettings EndSettings => throw new NotSupportedException();

      #endregion

      #region IEnumerable implementation

      /// <summary>
      /// DoAppendDataToTable enumerates the project this way, once per signal path.
      /// </summary>
      public IEnumerator GetEnumerator() => SignalPaths.GetEnumerator();

      #endregion

      public TimeSpan ExecutionTime => InvokeServices.DoInvoke(() => Statebase.Sequencer.ExecTime.Value);

      public IBluetoothSettings BluetoothSettings => bluetoothSettings;

      public TraceStyleCollection TraceStyles => Statebase.TraceStyleCollection;

      public ISequenceDataOutput DataOutput => DataOutputSettings;

      public DateTime LastStartTime => InvokeServices.DoInvoke(() => Statebase.Sequencer.StartTime.Value);

      /// <summary>
      /// Returns a snapshot of the checked states. Setters on it change only the snapshot until it
      /// is passed to ApplyCheckedState.
      /// </summary>
      public ISequenceCheckedState GetCheckedState() => InvokeServices.DoInvoke(() => new SequenceCheckedState());

      /// <summary>
      /// Accepts only the snapshot type built here and rejects anything else with StateLoadFailed.
      /// Each index is checked against the current statebase counts, because the statebase can
      /// change after the snapshot is taken. A measurement index of -1 targets the signal path and
      /// a step index of -1 targets the measurement. All changes are committed together in one
      /// CommitMultipleChanges call.
      /// </summary>
      public void ApplyCheckedState(ISequenceCheckedState checkedState) => InvokeServices.DoInvoke(() =>
      {
         //
         // We need a List<StatebaseChange> for our API, but we could get away with just modifying the Om objects. The upside
         // is, this is a potentially long sequence of changes. Update notifications could take forever. Also, instead of taking
         // our chances with lockdown, we'll have our way with it using owned change lists to make sure the timing works out.
         //

         if (!(checkedState is SequenceCheckedState nativeState)) // looking for this class, but not its sub-classes
            throw ApiExtensions.MakeException(APError.TelviRixStateLoadFailed);

         var statebase = OmManager.Instance.Statebase;

         var map = new List<StatebaseChange>();

         foreach (var itemState in nativeState)
         {
            UserModelUtils.CheckRange(itemState.signalPathIndex, statebase.SignalPaths.Length);

            var sp = statebase.SignalPaths[itemState.signalPathIndex];
            if (itemState.measurementIndex == -1)
            {
               map.Add(new ScalarChange(sp.CheckedState.CurrentState, itemState.checkedState));
            }
            else
            {
               UserModelUtils.CheckRange(itemState.measurementIndex, sp.Contexts.Length);

               var mt = sp.Contexts[itemState.measurementIndex];
               if (itemState.stepIndex == -1)
               {
                  map.Add(new ScalarChange(mt.CheckedState.CurrentState, itemState.checkedState));
               }
               else
               {
                  UserModelUtils.CheckRange(itemState.stepIndex, mt.SequenceSteps.Length);
                  var change = mt.SequenceSteps[itemState.stepIndex].MakeEnabledChange(itemState.checkedState);
                  // A step may return no change, for example when the state already matches, and
                  // nothing is added for it.
                  if (change != null)
                     map.Add(change);
               }
            }
         }

         OmManager.Instance.CommitMultipleChanges(map);
      });

      /// <summary>
      /// Derives from MarshalByRefObject, so a caller in another application domain gets a proxy
      /// rather than a copy. Each item is stored once and indexed twice: by name in _state and by
      /// index in _stateByIndex.
      /// </summary>
      private class SequenceCheckedState : MarshalByRefObject, ISequenceCheckedState, IEnumerable<ItemCheckedState>
      {
         private readonly int signalPathCount;
         private readonly int measurementCount;
         private readonly int stepCount;

         /// <summary>
         /// The key for a signal path is its name as given. A measurement key is the lowercased
         /// path and measurement names joined by '_'. A step key adds the step name unchanged. For
         /// example, path Main, measurement THD and step Prompt give Main, main_thd and
         /// main_thd_Prompt.
         /// </summary>
         readonly Dictionary<string, ItemCheckedState> _state = new Dictionary<string, ItemCheckedState>();

         // our default enumeration order is not necessarily the same as OM order (sequence steps are split,
         // prompts with goto reference this new list). Client needs an ordered list
         readonly Dictionary<string, ItemCheckedState> _stateByIndex = new Dictionary<string, ItemCheckedState>();

         public SequenceCheckedState()
         {
            int spIndex = 0;
            foreach (var sp in OmManager.Instance.Statebase.SignalPaths.Items)
            {
               ++signalPathCount;

               // Signal path names keep their case, so GetCheckedState(string) and
               // SetCheckedState(string, bool) match them exactly.
               var key = sp.Name.Value;

               ItemCheckedState newItem = new ItemCheckedState
               {
                  signalPathName = key,
                  signalPathIndex = spIndex,
                  measurementName = string.Empty,
                  measurementIndex = -1,
                  stepName = string.Empty,
                  stepIndex = -1,
                  checkedState = sp.CheckedState.CurrentState.Value
               };
               _state[key] = newItem;
               // The index keys are "0" for the first signal path, "0_1" for its second
               // measurement and "0_1_2" for that measurement's third step.
               _stateByIndex[spIndex.ToString()] = newItem;

               int mmIndex = 0;
               foreach (var mm in sp.MeasurementContexts)
               {
                  ++measurementCount;

                  var key2 = mm.Name.Value;

                  var key3 = GetKey(key, key2);
                  ItemCheckedState newItem2 = new ItemCheckedState
                  {
                     signalPathName = key,
                     signalPathIndex = spIndex,
                     measurementName = key2,
                     measurementIndex = mmIndex,
                     stepName = string.Empty,
                     stepIndex = -1,
                     checkedState = mm.CheckedState.CurrentState.Value
                  };
                  _state[key3] = newItem2;
                  var key4 = GetIndexKey(spIndex, mmIndex);
                  _stateByIndex[key4] = newItem2;

                  int stepIndex = 0;
                  foreach (var step in mm.SequenceSteps.Items)
                  {
                     ++stepCount;

                     // Step names are not lowercased, so step lookups are case-sensitive while the
                     // path and measurement parts of the key are not.
                     var key5 = step.StepName;

                     ItemCheckedState newItem3 = new ItemCheckedState
                     {
                        signalPathName = key,
                        signalPathIndex = spIndex,
                        measurementName = key2,
                        measurementIndex = mmIndex,
                        stepName = key5,
                        stepIndex = stepIndex,
                        checkedState = step.StepEnabled
                     };
                     var key6 = GetStepKey(key, key2, key5);
                     // A later item with the same key replaces the earlier one in _state. Only the
                     // item stored last is then enumerated and applied.
                     _state[key6] = newItem3;
                     var key7 = GetStepIndexKey(spIndex, mmIndex, stepIndex);
                     _stateByIndex[key7] = newItem3;
                     ++stepIndex;
                  }
                  ++mmIndex;
               }
               ++spIndex;
            }
         }

         /// <summary>
         /// ToLower uses the current culture, on both the building side and the lookup side.
         /// </summary>
         private static string GetKey(string signalPathName, string measurementName) => string.Format("{0}_{1}", signalPathName.ToLower(), measurementName.ToLower());

         private static string GetStepKey(string signalPathName, string measurementName, string stepName) => string.Format("{0}_{1}_{2}", signalPathName.ToLower(), measurementName.ToLower(), stepName);

         private static string GetIndexKey(int signalPathIndex, int measurementIndex) => string.Format("{0}_{1}", signalPathIndex, measurementIndex);

         private static string GetStepIndexKey(int signalPathIndex, int measurementIndex, int stepIndex) => string.Format("{0}_{1}_{2}", signalPathIndex, measurementIndex, stepIndex);

         /// <summary>
         /// Every getter and setter throws SignalPathNotFound when its key is missing, even when
         /// the missing item is a measurement or a step.
         /// </summary>
         public bool GetCheckedState(string signalPathName)
         {
            if (_state.TryGetValue(signalPathName, out ItemCheckedState itemState))
               return itemState.checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public void SetCheckedState(string signalPathName, bool checkedState)
         {
            if (_state.TryGetValue(signalPathName, out ItemCheckedState itemState))
               itemState.checkedState = checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public bool GetCheckedState(int signalPathIndex)
         {
            if (_stateByIndex.TryGetValue(signalPathIndex.ToString(), out ItemCheckedState itemState))
               return itemState.checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public void SetCheckedState(int signalPathIndex, bool checkedState)
         {
            if (_stateByIndex.TryGetValue(signalPathIndex.ToString(), out ItemCheckedState itemState))
               itemState.checkedState = checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public bool GetCheckedState(string signalPathName, string measurementName)
         {
            var key = GetKey(signalPathName, measurementName);
            if (_state.TryGetValue(key, out ItemCheckedState itemState))
               return itemState.checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public bool GetCheckedState(string signalPathName, string measurementName, string stepName)
         {
            var key = GetStepKey(signalPathName, measurementName, stepName);
            if (_state.TryGetValue(key, out ItemCheckedState itemState))
               return itemState.checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public void SetCheckedState(string signalPathName, string measurementName, bool checkedState)
         {
            var key = GetKey(signalPathName, measurementName);
            if (_state.TryGetValue(key, out ItemCheckedState itemState))
               itemState.checkedState = checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public void SetCheckedState(string signalPathName, string measurementName, string stepName, bool checkedState)
         {
            var key = GetStepKey(signalPathName, measurementName, stepName);
            if (_state.TryGetValue(key, out ItemCheckedState itemState))
               itemState.checkedState = checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public bool GetCheckedState(int signalPathIndex, int measurementIndex)
         {
            var key = GetIndexKey(signalPathIndex, measurementIndex);
            if (_stateByIndex.TryGetValue(key, out ItemCheckedState itemState))
               return itemState.checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         public void SetCheckedState(int signalPathIndex, int measurementIndex, bool checkedState)
         {
            var key = GetIndexKey(signalPathIndex, measurementIndex);
            if (_stateByIndex.TryGetValue(key, out ItemCheckedState itemState))
               itemState.checkedState = checkedState;
            else
               throw ApiExtensions.MakeException(APError.SignalPathNotFound);
         }

         /// <summary>
         /// Enumerates the values of the name-keyed dictionary, so the order follows that
         /// dictionary rather than the statebase.
         /// </summary>
         public IEnumerator<ItemCheckedState> GetEnumerator() => _state.Values.GetEnumerator();

         IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
      }

      /// <summary>
      /// A class rather than a struct, so both dictionaries hold the same instance, and a setter
      /// used through either one changes what ApplyCheckedState reads.
      /// </summary>
      private class ItemCheckedState
      {
         public string signalPathName;
         public int signalPathIndex;
         public string measurementName;
         public int measurementIndex;
         public string stepName;
         public int stepIndex;
         public bool checkedState;
      }

      public ISequenceCollection Sequences => SequenceCollection;

      public bool ProductionTest
      {
         get => ProductionTestSetting.Value;
         set => ProductionTestSetting.Value = value;
      }

      public bool ShowApplicationWindow
      {
         get => ShowApplicationWindowSetting.Value;
         set => ShowApplicationWindowSetting.Value = value;
      }

      public IProductionTestSettings ProductionTestSettings => ProductionTestSettingsInternal;

      /// <summary>
      /// A new collection is built over the sequencer's step list on each read.
      /// </summary>
      public ISequenceStepCollectionBase PreSequenceSteps => InvokeServices.DoInvoke(() => new SequenceStepCollection(Sequencer.PreSequenceSteps));

      public ISequenceStepCollectionBase PostSequenceSteps => InvokeServices.DoInvoke(() => new SequenceStepCollection(Sequencer.PostSequenceSteps));

      public SequenceStepCollectionProxy PreSequenceStepsProxy { get; private set; }
      public SequenceStepCollectionProxy PostSequenceStepsProxy { get; private set; }

      /// <summary>
      /// Variables in the file name are expanded first. A name without a directory, such as
      /// stats.csv, fails with InvalidFileAccess, and a missing directory is created. The header
      /// row is written only when the file does not exist yet. Both rows hold date, time, status
      /// and then the enabled variables and statistics in the same order, so the columns line up
      /// only while the enabled set stays the same.
      /// </summary>
      private void WriteStatsLogFile(string statsFileName, MeasurementProgressEventHandler progress)
      {
         statsFileName = OmManager.Instance.ExpandVariableString(statsFileName, true);
         string statsLogPath = Path.GetDirectoryName(statsFileName);
         if (string.IsNullOrEmpty(statsLogPath))
            throw ApiExtensions.MakeException(APError.InvalidFileAccess);
         if (!Directory.Exists(statsLogPath))
            Directory.CreateDirectory(statsLogPath);

         var sequence = Sequences.ActiveSequence;

         var fileContents = new List<List<string>>();

         var header = new List<string>();
         if (!File.Exists(statsFileName))
         {
            //
            // Initial body lines of file
            //
            // date, time, status, variables (on, true), statistics (on, true)
            //
            header.Add(UserModelResources.StatsLogHeader_Date);
            header.Add(UserModelResources.StatsLogHeader_Time);
            header.Add(UserModelResources.StatsLogHeader_Status);

            foreach (ISequenceVariable var in sequence.Variables)
            {
               if (var.Enabled)
                  header.Add(var.Name);
            }
            foreach (ISequenceStatistic st in sequence.Statistics)
            {
               if (st.Enabled)
                  header.Add(st.Name);
            }
            fileContents.Add(header);
         }

         //
         // Remaining line values
         //
         // date, time, status, variables (on, true), statistics (on, true)
         //
         var body = new List<string>();

         body.Add(Statebase.Sequencer.StartTime.Value.ToShortDateString());
         // A start at 14:05:09 and 370 ms is written as 14:05:09.37.
         body.Add(Statebase.Sequencer.StartTime.Value.ToString("HH:mm:ss.ff"));
         var status = Statebase.Sequencer.ComposeStatusMessage(Status);
         body.Add(status);

         foreach (ISequenceVariable var in sequence.Variables)
         {
            if (var.Enabled)
               body.Add(var.Value);
         }
         foreach (ISequenceStatistic st in sequence.Statistics)
         {
            if (st.Enabled)
               body.Add(st.Value);
         }

         fileContents.Add(body);

         CsvExporter.CsvExport(statsFileName, fileContents.GetEnumerator(), body.Count, true);
      }

      /// <summary>
      /// Checks which signal paths, and the measurements therein, are enabled, and appends the data from these test runs
      /// to the given file or, if none is given, the default appended data file
      /// </summary>
      /// <param name="appendFileName">An empty string selects the default appended data file</param>
      private void DoAppendDataToTable(string appendFileName, MeasurementProgressEventHandler progress)
      {
         string fileName = string.IsNullOrEmpty(appendFileName) ? SequencerKind.DefaultAppendedDataPath : appendFileName;

         string dirName = Path.GetDirectoryName(fileName);
         if (string.IsNullOrEmpty(dirName))
            throw ApiExtensions.MakeException(APError.InvalidFileAccess);
         if (!Directory.Exists(dirName))
            Directory.CreateDirectory(dirName);

         var fileContents = new List<List<string>>();

         // Passed to CsvExport together with the rows.
         int headerRows = 5;
         if (!File.Exists(fileName))
         {
            fileContents.Add(new List<string>(new[]
            {
               UserModelResources.AppendDataColumn1,
               UserModelResources.AppendDataColumn2,
               UserModelResources.AppendDataColumn3,
               UserModelResources.AppendDataColumn4,
               UserModelResources.AppendDataColumn5
            }));

            fileContents.Add(new List<string>(new[]
            {
               UserModelResources.AppendDataUpperLimit,
               string.Empty,
               string.Empty,
               string.Empty,
               string.Empty
            }));

            fileContents.Add(new List<string>(new[]
            {
               UserModelResources.AppendDataLowerLimit,
               string.Empty,
               string.Empty,
               string.Empty,
               string.Empty
            }));

            foreach (ISignalPath sp in this)
            {
               if (sp.Checked)
               {
                  foreach (ISequenceMeasurement mckw in sp)
                  {
                     if (mckw.Checked && mckw.HasSequenceResults)
                     {
                        foreach (SequenceResult sr in mckw.SequenceResults)
                           sr.AddDataOutputHeaderRows(fileContents[0].Add, fileContents[1].Add, fileContents[2].Add);
                     }
                  }
               }
            }
         }

         // Passed is read at the moment the row is written, from Status and LastSequencePassed.
         var row = new List<string>
         {
            UserModelResources.AppendDataRowTitle,
            Statebase.Sequencer.StartTime.Value.ToShortDateString(),
            Statebase.Sequencer.StartTime.Value.ToString("HH:mm:ss.ff"),
            Variables.GetTelviRixSystemVariable("DeviceId"),
            Passed ? Core.ResourceService.GetString(Core.ResourceString.Pass) : Core.ResourceService.GetString(Core.ResourceString.Fail)
         };
         foreach (ISignalPath sp in this)
         {
            if (sp.Checked)
            {
               foreach (ISequenceMeasurement mckw in sp)
               {
                  if (mckw.Checked && mckw.HasSequenceResults)
                  {
                     foreach (SequenceResult sr in mckw.SequenceResults)
                        sr.AddDataOutputRow(row.Add);
                  }
               }
            }
         }
         if (row.Count > 0)
            fileContents.Add(row);

         if (fileContents.Count > 0)
            CsvExporter.CsvExport(fileName, fileContents.GetEnumerator(), headerRows, true);
      }

      public void CheckApplicationRunState() => Statebase.RunState.Value.CheckApplicationState();

      public bool IsIdle => Statebase.RunState.Value == ApplicationRunState.Idle;

      public event EventHandler IsIdleChanged
      {
         add { Statebase.RunState.ValueChanged += value; }
         remove { Statebase.RunState.ValueChanged -= value; }
      }

      /// <summary>
      /// A file that opens as a package but whose content fails the check is read again as plain
      /// XML before BadFileFormat is thrown. Both attempts open the file read-only and dispose it
      /// before returning.
      /// </summary>
      public string GetTemplateDescription(string templateFileName)
      {
         //
         // We'll try to open the file as an OpenXml file first.
         // If that fails, we'll assume it's the raw XML version
         //
         try
         {
            //
            // We're reading the file
            //
            using (Package projectPackage = Package.Open(templateFileName, FileMode.Open, FileAccess.Read))
            {
               using (Stream projectStream = projectPackage.GetPart(GetProjectUri()).GetStream())
               {
                  return GetTemplateDescriptionFromStream(projectStream);
               }
            }
         }
         catch
         {
            try
            {
               using (FileStream fileStream = new FileStream(templateFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
               {
                  return GetTemplateDescriptionFromStream(fileStream);
               }
            }
            catch (Exception ex)
            {
               throw ApiExtensions.MakeException(APError.BadFileFormat, ex);
            }
         }
      }

      /// <summary>
      /// Reads only the root element, without loading the rest of the document. CloseInput is
      /// false, so the caller's using block closes the stream. A Project root without a Description
      /// attribute gives null, and the value is returned exactly as written, still in its saved
      /// encoding.
      /// </summary>
      private static string GetTemplateDescriptionFromStream(Stream stream)
      {
         var settings = new XmlReaderSettings { CloseInput = false };
         using (XmlReader reader = XmlReader.Create(stream, settings))
         {
            if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "Project")
               throw ApiExtensions.MakeException(APError.BadFileFormat);
            return reader.GetAttribute("Description");

         }
      }

      public TelviRixVariables Variables { get; private set; }

      /// <summary>
      /// Assigned in InitializeSequencer and set to null by Dispose, so members that read it fail
      /// once the project has been disposed.
      /// </summary>
      public CoronaKind Statebase { get; private set; }
   }
}
