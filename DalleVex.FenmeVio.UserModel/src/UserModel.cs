/*
 * Builds the single attended-mode model object that links the host application to the measurement
 * system. The constructor stores the host, initializes the service classes and hooks step-kind and
 * sequencer events to host dialogs. It then wires static delegates before it publishes Instance.
 * The device methods wrap OmManager's USB device list and forward connect, idle and shutdown calls
 * to it. The Project property creates the first project lazily and, for that first project,
 * finishes OmManager startup; later projects come from CreateNewProject or OpenProjectFile, which
 * replace it through the private setter and raise ProjectChanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Com.AudioMeasurement.Statevars;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;
using DalleVex.Om.PpcLib.Pipes;

//This is the entry point for attended mode running.

namespace DalleVex.FenmeVio.UserModel
{
   public class UserModel
   {
      #region Single Object interface
      /// <summary>
      /// Host UI services, stored by the constructor; static helpers such as GetBetaOrDemoMessage
      /// read this field, so they need a constructed instance first.
      /// </summary>
      private static IAPxAppUiServices _uiServices;
      static IAPxHostApplication _appHost;

      public IApplication TelviRix { get; }

      internal bool IsBeta { get; }

      internal int CurrentSchemaVersion { get; }
      internal int CurrentSubSchemaVersion { get; }
      internal string ApplicationVersion { get; }

      //To make this singleton might be kinda silly because too many SDKs I
      //would have to change and it is an instance only and so should be
      //singular anyways
      internal static UserModel Instance { get; private set; }
      #endregion

      public UserModel(string appVersion, bool isBeta, IAPxHostApplication hostApp)
      {
         // Instance is assigned only as the constructor's last step, so a constructor that throws
         // partway leaves Instance null and a later construction is still allowed; once one
         // completes, every later construction throws here.
         if (Instance != null)
            throw new Exception("UserModel is a singleton object. Instance already exists.");

         TelviRix = ApplicationObject.Initialize(hostApp);
         IsBeta = isBeta;
         ApplicationVersion = appVersion;
         CurrentSchemaVersion = 5074;
         CurrentSubSchemaVersion = ProjectFile.SubSchemaVersion;
         _appHost = hostApp;
         _uiServices = hostApp.UiServices;
         //Make sure basic initialization has been done or C# will
         //initialize stuff out of dependency order.
         UserModelServices.Initialize(hostApp);
         UserModelExtensions.Initialize(hostApp);

         // OmManager warnings are forwarded through OnSystemWarning, and the handlers hooked below
         // are on static events, so step prompts and device requests raised anywhere are answered
         // with this object's host dialogs.
         ErrorService.SetExceptionReportDelegate(hostApp.DoExceptionReport);
         OmManager.Initialize(hostApp.SystemPreferences);
         OmManager.Instance.ReportWarning += OnOmManagerWarning;
         SequencerKind.OnConnectAsioDevice += SequencerKindOnOnConnectAsioDevice;
         SequencerKind.OnRequestBluetoothDeviceAddress += SequencerKindOnOnRequestBluetoothDeviceAddress;
         SequencerKind.OnSelectBluetoothDevice += SequencerKindOnOnSelectBluetoothDevice;
         PromptStepKind.OnShowPromptStep += PromptStepKindOnOnShowPromptStep;
         PassFailStepKind.OnShowPrompt += PassFailStepKindOnOnShowPrompt;
         InputStepKind.OnShowInputStep += InputStepKindOnOnShowInputStep;
         DataNoteStepSettingsKind.OnShowInputPrompt += DataNoteStepSettingsKindOnOnShowInputPrompt;

         ProjectFile.ConvertDocxFile = hostApp.ConvertDocxFile;

         // Runs after the service initialization above because it reads _uiServices and _appHost,
         // which are set earlier in this constructor.
         InitStaticFunctions();
         Instance = this;
      }

      public event EventHandler<APError> OnSystemWarning;

      /// <summary>
      /// Relays an OmManager warning code to OnSystemWarning subscribers with this model as sender;
      /// with no subscribers the warning is dropped.
      /// </summary>
      private void OnOmManagerWarning(APError errorCode)
      {
         OnSystemWarning?.Invoke(this, errorCode);
      }

      void DataNoteStepSettingsKindOnOnShowInputPrompt(ShowInputPromptEventArgs args)
      {
         string userInput;
         // Both the dialog result and the typed text are written back into args, which is how the
         // raising step reads the user's answer.
         args.DialogResult = _appHost.UiServices.ShowInputPrompt(args.Title, args.Message, out userInput);
         args.UserResponse = userInput;
      }

      void InputStepKindOnOnShowInputStep(ShowInputStepEventArgs args)
      {
         string userInput;
         args.DialogResult = _appHost.UiServices.ShowInputPrompt(args.Step, out userInput);
         args.UserResponse = userInput;
      }

      void PassFailStepKindOnOnShowPrompt(ShowPromptStepEventArgs<PassFailStepKind> args)
      {
         // Pass/fail steps and plain prompt steps share one host prompt dialog; UpdateProgress is
         // passed along with the step.
         args.DialogResult = _appHost.UiServices.ShowPrompt(args.Step, args.UpdateProgress);
      }

      void PromptStepKindOnOnShowPromptStep(ShowPromptStepEventArgs<PromptStepKind> args)
      {
         args.DialogResult = _appHost.UiServices.ShowPrompt(args.Step, args.UpdateProgress);
      }

      void SequencerKindOnOnSelectBluetoothDevice(SequencerKind.SelectBluetoothDeviceEventArgs args)
      {
         // A missing current address is passed as null rather than formatted, so the host receives
         // null instead of a text address.
         args.SelectedDeviceInfo = _appHost.SelectBluetoothDevice(args.CurrentAddr == null ? null : args.CurrentAddr.ToString());
      }

      void SequencerKindOnOnConnectAsioDevice(object sender, System.ComponentModel.CancelEventArgs args)
      {
         // Setting Cancel when the host fails to connect the ASIO device tells the raising
         // sequencer that the connect did not happen.
         args.Cancel = !_appHost.ConnectAsioDevice();
      }

      void SequencerKindOnOnRequestBluetoothDeviceAddress(object sender, StringEventArgs args)
      {
         args.StringValue = _appHost.GetBluetoothDeviceAddress();
      }

      /// <summary>
      /// Points static hooks in step kinds, signal path setup, OmManager and blob storage at host
      /// and settings functions, so that those layers reach file parsing, import, export, shell
      /// steps and UI focus through delegates. The exception converters make CoreUtils and
      /// BlobStore failures surface as APException, which is also the external exception type set
      /// for the statebase.
      /// </summary>
      void InitStaticFunctions()
      {

         MKLUtils.Init();
         PromptStepKindBase.TextToRtf = _uiServices.GetTextAsRtf;
         ImportGeneratorEqStepKind.SetImportAbsoluteEqFunc(GenEqSettings.ImportGenEqFile);
         ShellStepKind.SetExecuteShellStepDelegate(_appHost.ExecShellStep);
         ExportResultDataStepKind.ExportResult = _appHost.ExportResultFromSequence;
         ImportResultDataStepKind.ImportData = _appHost.ImportResultInSequence;
         ImportLimitsDataStepKind.ImportLimitData = _appHost.ImportLimitsInSequence;
         CalibrateFromTedsBaseStepKind.Calibrate = TedsCalibrationSettings.CalibrateFromStep;
         SignalPathSetupContext.SetParseEqFileFunction(IoEqSettings.ParseEqFile);
         SignalPathSetupContext.SetSaveTempEqFileFunction(IoEqSettings.SaveEqToTempFile);
         AmplifierCorrectionCurveSettingsKind.ParseFile = AmplifierCorrectionSettings.ParseFile;
         OmManager.ParseEqFileUnits = IoEqSettings.ParseEqFileUnits;
         OmManager.ImportXyDataFile = DataImport.ImportXYData;
         OmManager.ForceFocusAction = _uiServices.ForceFocus;
         CoreUtils.ConvertException = e => e.ToAPException();
         BlobStore.ConvertException = e => e.ToAPException();
         Om.Statebase.General.StatebasePublic.ExternalExceptionType = typeof(APException);

         BlockingActionFactory.Initialize(_appHost.BlockingActionFactory);
      }

      internal static string GetBetaOrDemoMessage()
      {
         return _uiServices.GetBetaOrDemoMessage();
      }

      /// <summary>
      /// Reads both measured rates inside InvokeServices.DoInvoke, returns only the output rate and
      /// returns the delegate's result.
      /// </summary>
      internal static double ReadMeasuredOutputRate()
      {
         return DalleVex.Common.InvokeServices.DoInvoke(delegate
         {
            double[] inputRates;
            double outputRate;
            OmManager.Instance.ReadMeasuredSampleRates(out inputRates, out outputRate);
            return outputRate;
         });
      }

      internal static double ReadMeasuredInputRate(TelviRixInputSelection input)
      {
         return DalleVex.Common.InvokeServices.DoInvoke(delegate
         {
            double[] inputRates;
            double outputRate;
            OmManager.Instance.ReadMeasuredSampleRates(out inputRates, out outputRate);
            // Input A maps to the first measured input rate and B to the second; any other value
            // throws ArgumentOutOfRangeException.
            switch (input)
            {
               case TelviRixInputSelection.A:
                  return inputRates[0];
               case TelviRixInputSelection.B:
                  return inputRates[1];
               default:
                  throw new ArgumentOutOfRangeException("input", input, null);
            }
         });
      }

      #region APDevice Methods
      /// <summary>
      /// Wraps a UsbDeviceInfo so that callers see only IAPxDeviceInfo; ConnectToDevice unwraps it
      /// again.
      /// </summary>
      private class TelviRixDeviceInfo: IAPxDeviceInfo
      {
         public TelviRixDeviceInfo(UsbDeviceInfo info)
         {
            Info = info;
         }

         public UsbDeviceInfo Info { get; }

         public override string ToString()
         {
            return this.Info.ToString();
         }
      }

      /// <summary>
      /// Returns a new array on each call, with one wrapper per device that OmManager reports, in
      /// OmManager's order.
      /// </summary>
      public IAPxDeviceInfo[] EnumerateDevices()
      {
         var devices = new List<IAPxDeviceInfo>();
         var lowLevelDevices = OmManager.Instance.EnumerateDevices();
         foreach (var d in lowLevelDevices)
         {
            devices.Add(new TelviRixDeviceInfo(d));
         }
         return devices.ToArray();
      }

      public bool ConnectToDevice(IAPxDeviceInfo device, bool checkFlash)
      {
         // The device must come from EnumerateDevices, because any other IAPxDeviceInfo makes this
         // cast throw InvalidCastException.
         return OmManager.Instance.ConnectToDevice(((TelviRixDeviceInfo)device).Info, checkFlash);
      }

      public TelviRixInstrumentStatus FinishConnect(Om.Csm.SystemOptions systemOptions)
      {
         // Must be called to complete connect
         var status = OmManager.Instance.FinishConnect(systemOptions);
         // Combines the license result of the connect with OmManager's hardware info, which the
         // status keeps for its Model property.
         return new TelviRixInstrumentStatus(status.Message, status.IsLicenseValid, OmManager.Instance.HardwareInfo);
      }

      public void DoIdleWork()
      {
         OmManager.Instance.DoIdleWork();
      }

      public bool HardwareConnectionLost
      {
         get { return OmManager.Instance.HardwareConnectionLost; }
      }

      public Exception HardwareConnectionLostException
      {
         get { return OmManager.Instance.HardwareConnectionLostException; }
      }

      public void Shutdown()
      {
         // Disconnect from device, called on app shutdown
         OmManager.Instance.Shutdown();
      }

      /// <summary>
      /// Read from OmManager's hardware info on each get, so it follows whatever hardware info
      /// OmManager holds at that moment.
      /// </summary>
      public HwModel Model
      {
         get { return OmManager.Instance.HardwareInfo.Model; }
      }
      #endregion

      #region Project methods
      public event EventHandler<ProjectFile> ProjectChanged;

      public ProjectFile Project
      {
         //As the project load can be quite lengthy Project initialization is deferred until install complete
         //It is initialized at the end of the first call to Project.
         get
         {
            //if we have a project just return it
            if (_project != null || !_firstProject)
            {
               // A project is built only while _firstProject is true. After a project is closed,
               // or once the setter has run, the getter returns the stored value, which may be
               // null, instead of making another project.
               return _project;
            }

            // we need to create a new project...
            _firstProject = false;
            // The first access creates the default project, then finishes OmManager startup,
            // starts the monitors and clears the modified flag, so the fresh project starts
            // unmodified.
            _project = new ProjectFile(TelviRix, IsBeta, true);
            _project.Closed += ProjectOnClosed;
            OmManager.Instance.FinishStartup();
            OmManager.Instance.StartMonitors();
            OmManager.Instance.ClearProjectModifiedFlag();

            return _project;

         }
         private set
         {
            // Assigning the current project does nothing, not even ProjectChanged; OpenProjectFile
            // relies on this when it assigns the result of CreateNewProject, which has already set
            // the project.
            if (_project == value) return;
            if (_project != null)
               _project.Closed -= ProjectOnClosed;
            _project = value;
            _project.Closed += ProjectOnClosed;
            // If a project is set before the getter ever ran, the one-time startup steps run here
            // instead, so they happen once whichever path comes first.
            if (_firstProject)
            {
               _firstProject = false;
               OmManager.Instance.FinishStartup();
               OmManager.Instance.StartMonitors();
               OmManager.Instance.ClearProjectModifiedFlag();
            }
            if (ProjectChanged != null)
            {
               ProjectChanged.Invoke(this, _project);
            }
         }
      }

      private bool _firstProject = true;
      private ProjectFile _project;
      /// <summary>
      /// Unhooks the closed project and clears the field; because the first-project flag is already
      /// cleared, the next Project read returns null.
      /// </summary>
      private void ProjectOnClosed(object sender, EventArgs e)
      {
         _project.Closed -= ProjectOnClosed;
         _project = null;
      }

      internal ProjectFile CreateNewProject()
      {
         // The run-state check comes before any project is built, so when it throws the current
         // project is kept.
         ApplicationEnumExtensions.CheckApplicationState(OmManager.Instance.Statebase.RunState.Value);
         this.Project = new ProjectFile(TelviRix, IsBeta, true);
         return Project;
      }

      public event EventHandler<String> OnOpenProjectMessage;

      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Backward compat")]
      public OpenProjectInfo OpenProjectFile(string fileName, bool fromTemplate)
      {
         // This check sits outside the try, so a failure here reaches the caller instead of being
         // replaced by a new project.
         ApplicationEnumExtensions.CheckApplicationState(OmManager.Instance.Statebase.RunState.Value);
         Exception ex = null;
         try
         {
            var ext = Path.GetExtension(fileName);
            // Only the extensions for full project files and templates are accepted, compared
            // ignoring case; anything else is thrown as wrong_file_extension and handled by the
            // catch below.
            if ((0 != String.Compare(ext, "." + FilePath.GetFileExtension(FilePath.FileType.All), StringComparison.CurrentCultureIgnoreCase)) &&
                (0 != String.Compare(ext, "." + FilePath.GetFileExtension(FilePath.FileType.Template), StringComparison.CurrentCultureIgnoreCase)))
               throw ApiExtensions.MakeException(APError.wrong_file_extension);

            var handler = OnOpenProjectMessage;
            if (handler != null)
            {
               handler.Invoke(this, string.Format(UserModelResources.LoadingProgress, fileName));
            }

            Project = new ProjectFile(TelviRix, IsBeta, fileName, fromTemplate);
            if (!fromTemplate)
            {
               // Only files opened as projects, not as templates, are recorded in the
               // recent-project list.
               UserModelServices.SystemPreferences.AddRecentProject(fileName);
            }
         }
         catch (Exception e)
         {
            // Any failure, including a bad extension or a failed load, is not rethrown; the caller
            // gets a newly created project and finds the exception in OpenProjectInfo.Error.
            ex = e;
            Project = CreateNewProject();
         }
         finally
         {
            var handler = OnOpenProjectMessage;
            if (handler != null)
            {
               // An empty message follows the loading message whether the load succeeded or
               // failed, so listeners can clear it.
               handler.Invoke(this, string.Empty);
            }
         }

         // ConversionMessages is read from whichever project ended up current, so after a failure
         // the messages come from the replacement project.
         return new OpenProjectInfo(Project, ex, Project.ConversionMessages);
      }

      /// <summary>
      /// Result of OpenProjectFile: the project that is now current, the exception that caused a
      /// fallback (null on success) and the conversion messages.
      /// </summary>
      public struct OpenProjectInfo
      {
         internal OpenProjectInfo(ProjectFile project, Exception ex, IEnumerable<string> conversionMessages)
         {
            Project = project;
            Error = ex;
            ConversionMessages = conversionMessages;
         }

         public ProjectFile Project { get; }
         public Exception Error { get; }
         public IEnumerable<string> ConversionMessages { get; }
      }

      #endregion
   }

   #region  Other items that should move into an XAPI class of our own

   /// <summary>
   /// Returned by FinishConnect; Model reads the hardware info captured during that call.
   /// </summary>
   public class TelviRixInstrumentStatus
   {
      readonly HwInfo _hwInfo;

      internal TelviRixInstrumentStatus(string licenseMessage, bool isLicenseValid, HwInfo hwInfo)
      {
         _hwInfo = hwInfo;
         this.LicenseMessage = licenseMessage;
         this.IsLicenseValid = isLicenseValid;
      }

      public string LicenseMessage { get; }
      public bool IsLicenseValid { get; }

      public HwModel Model
      {
         get
         {
            return _hwInfo.Model;
         }
      }
   }
   #endregion
}
