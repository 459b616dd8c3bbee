/*
 * Implements the host-application interface that UserModel calls back into. It owns the main form
 * and forwards window properties and commands to it. It shows the Bluetooth, ASIO and error
 * dialogs, and does clipboard paste, Word report conversion and result or limit import and export
 * on the active project. The constructor builds the UserModel and registers ExecShellStep as the
 * shell-step delegate. StartUi creates the main form, and the members that dereference _main or
 * Project, such as the window properties and Project, need it to have run first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Core;

namespace DalleVex.FenmeVio
{
	using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Common;
    using Common.Controls;
	using DalleVex.API;
	using DalleVex.FenmeVio.Services;
	using Dialogs;
	using State.Statebase.Statevars.Concrete;
	using State.Statebase.Statevars.Concrete.Results;
	using UserModel.Application;
	using UserModel.Results;
	using Utility = Common.Controls.Utility;
	using State.Facade;

	class TelviRixHostApplication : DalleVex.FenmeVio.UserModel.IAPxHostApplication
	{
		private DalleVex.FenmeVio.Forms.MainForm _main;
		/// <summary>
		/// Used as the parent for error dialogs shown before the main form exists; StartUi clears
		/// it once the main form takes over.
		/// </summary>
		private IWin32Window _splashWindow;

		public UserModel.UserModel UserModelInst { get; private set; }

		public TelviRixHostApplication(IWin32Window splashWindow)
		{
			this._splashWindow = splashWindow;
            // The beta flag is true whenever Utility.ApplicationBetaFlag is non-empty.
            this.UserModelInst = new UserModel.UserModel(Utility.ApplicationVersion, !String.IsNullOrEmpty(Utility.ApplicationBetaFlag), this);
            // Program steps and pass/fail programs run through the host.
            ShellStepKind.SetExecuteShellStepDelegate(this.ExecShellStep);
		}

		/// <summary>
		/// Read through the main form, so it is only available after StartUi.
		/// </summary>
		protected ProjectFile Project
		{
			get { return _main.Project; }
		}

        /// <summary>
        /// Creates the main form through InstanceMgr and hooks its closing event. It copies a
        /// maximized state over from the splash screen, then drops the splash reference so later
        /// dialogs use the main form.
        /// </summary>
        public DalleVex.FenmeVio.Forms.MainForm StartUi(int portNum)
        {
            this._main = InstanceMgr.StartupUI(this.UserModelInst.TelviRix, this.UserModelInst, portNum);
			this._main.OnAppClosing += new CancelEventHandler(this.MainOnOnAppClosing);
			if(DalleVex.FenmeVio.Forms.Splasher.WindowState == FormWindowState.Maximized)
			{
				this._main.WindowState = FormWindowState.Maximized;
			}
			this._splashWindow = null;
			return this._main;
		}

		public event CancelEventHandler OnAppClosing;

        /// <summary>
        /// Relays the main form's closing event with the same args, so a subscriber can set Cancel
        /// to stop the close.
        /// </summary>
        private void MainOnOnAppClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            this.OnAppClosing?.Invoke(sender, cancelEventArgs);
        }

        /// <summary>
		/// Maximize the UI
		/// </summary>
        public void Maximize() { this._main.Maximize(); }

		/// <summary>
		/// Minimize the UI
		/// </summary>
        public void Minimize() { this._main.Minimize(); }
		
		/// <summary>
		/// Restore the UI if it was minimized or maximized
		/// </summary>
        public void Restore() { this._main.Restore(); }

        /// <summary>
        /// Gets or Sets the UI Width.
        /// </summary> 
        public int Width
        {
            get { return this._main.Width; }
            set { this._main.Width = value; }
        }



        /// <summary>
        /// Gets or Sets the UI Height.
        /// </summary> 
        public int Height
        {
            get { return this._main.Height; }
            set { this._main.Height = value; }
        }



        /// <summary>
        /// Gets or Sets the UI Left Position.
        /// </summary> 
        public int Left
        {
            get { return this._main.Left; }
            set { this._main.Left = value; }
        }

        /// <summary>
        /// Gets or Sets the UI Top Position.
        /// </summary> 
        public int Top
        {
            get { return this._main.Top; }
            set { this._main.Top = value; }
        }

        /// <summary>
        /// Gets or Sets the UI Visibility of the value.
        /// </summary> 
        public bool UserVisibleValue
        {
            get { return this._main.UserVisibleValue; }
            set { this._main.UserVisibleValue = value; }
        }

        /// <summary>
        /// Gets or Sets the UI Visibility of the Navigator.
        /// </summary> 
        public bool IsNavigatorVisible
        {
            get { return this._main.IsNavigatorVisible; }
            set { this._main.IsNavigatorVisible = value; }
        }

        /// <summary>
        /// Closes the TelviRix application.
        /// </summary>
        public void Exit()
        {
            this._main.Exit();
        }

        /// <summary>
        /// Attempt to Close the current Project
        /// </summary>
        /// <returns></returns>
        public bool TryCloseProject()
        {
            return this._main.TryCloseProject();
        }

        /// <summary>
        /// Request the Cancel of the measurement
        /// </summary>
        public void RequestCancelCurrentOperation()
        {

            // Asks both the blocking-context wait dialog and the sequence-execution wait dialog to
            // cancel, one after the other.
            WaitForBlockingContextDialog.RequestCancelFromApi();


            Common.Dialogs.WaitForSequenceExecutionDialog.RequestCancelFromAPI();

        }

        public IAPxAppUiServices UiServices
        {
            // Each read returns a new AppUiServices instance.
            get { return new AppUiServices(); }
        }

        public IBlockingActionFactory BlockingActionFactory
        {
            
            get { return WaitForBlockingContextDialog.BlockingActionFactory; }
        }

        public string GetBluetoothDeviceAddress()
        {
            using (var dlg = new Dialogs.SequenceSteps.BluetoothPromptUserForAddressDialog())
            {
                // Returns the entered address text on OK and null for any other dialog result.
                return dlg.ShowDialog(this._main) == DialogResult.OK ? dlg.AddressSetting.Text : null;
            }
        }

        /// <summary>
        /// Prompt settings for a warning that the ASIO device is not connected. It offers OK and
        /// Cancel buttons, with no timeout, sound, image or user input, and it responds to aux
        /// control.
        /// </summary>
        class ConnectAsioDialog : Dialogs.IPromptSettings
        {
            readonly State.Statebase.Statevars.Concrete.SequencePropertiesKind sequence;
            readonly List<FenmeVio.Dialogs.PromptButtonInfo> buttons;

            public ConnectAsioDialog()
            {
                // Sequence properties are read once, at construction. Each button gets its aux
                // control only if that control's Enabled value is true at this moment, otherwise
                // null.
                sequence = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
                buttons = new List<Dialogs.PromptButtonInfo>()
                {
                    new Dialogs.PromptButtonInfo
                    {
                        Text = global::DalleVex.FenmeVio.Properties.Resources.ButtonOK,
                        ImageIndex = (global::DalleVex.Components.ImageDescriptor)(-1),
                        DialogResult = DialogResult.OK,
                        AuxControl = sequence.AuxControlForOkPass.Enabled.Value ? sequence.AuxControlForOkPass : null,
                        ShowOnPrompt = true
                    },
                    new Dialogs.PromptButtonInfo
                    {
                        Text = global::DalleVex.FenmeVio.Properties.Resources.ButtonCancel,
                        DialogResult = DialogResult.Cancel,
                        AuxControl = sequence.AuxControlForCancelAbort.Enabled.Value ? sequence.AuxControlForCancelAbort : null,
                        ShowOnPrompt = true
                    }
                };
            }

            public IEnumerable<Dialogs.PromptButtonInfo> ButtonInfo { get { return buttons; } }
            public string Name
            {
                get { return global::DalleVex.FenmeVio.Properties.Resources.AsioNotConnectedTitle; }
            }

            public string Message
            {
                // The resource text is converted to RTF before the prompt displays it.
                get { return global::DalleVex.Common.Controls.Utility.TextToRtf(global::DalleVex.FenmeVio.Properties.Resources.AsioDeviceNotConnected, false, false); }
            }

            public bool TimeoutEnabled
            {
                get { return false; }
            }

            public double TimeoutSeconds
            {
                get { return 0.0; }
            }

            public MessageBoxIcon Icon
            {
                get { return MessageBoxIcon.Warning; }
            }

            public bool PlayAlertSound
            {
                get { return false; }
            }

            public BlobHandle PromptImageHandle
            {
                get { return null; }
            }

            public bool AllowEditGeneratorSettings
            {
                get { return false; }
            }

            public bool RespondsToAuxControl
            {
                get { return true; }
            }

            public bool PromptForUserInput
            {
                get { return false; }
            }
        }

        public bool ConnectAsioDevice()
        {
            // During a remote call, or when add-in dialogs are turned off, nothing is shown and
            // false is returned, the same answer as a Cancel.
            if (Services.RemoteTracking.Instance.IsInARemoteCall || !AppServices.InternalAPI.AddinServices.ShowDialogs)
                return false;

            using (var p = new Dialogs.PromptForm(new ConnectAsioDialog()))
            {
                p.windowPrefKey = "ConnectAsioDialog";
                return p.ShowDialog(this._main) == DialogResult.OK;
            }
        }
        public State.Statebase.Statevars.Concrete.ISelectedBluetoothDeviceInfo SelectBluetoothDevice(string currentAddr)
        {
            // A null or empty address is passed as null; any other string is parsed into a BTAddr
            // for the dialog's current selection.
            using (var dlg = new Dialogs.SequenceSteps.SelectBluetoothDeviceDialog(string.IsNullOrEmpty(currentAddr) ? null : new BTAddr(currentAddr)))
            {
                return dlg.ShowDialog(this._main) == DialogResult.OK ? dlg.SelectedDeviceInfo : null;
            }
        }

        /// <summary>
        /// Reports in a fixed order. A fatal exception sets the global error state first, whatever
        /// happens next. During an invoke the exception is only stored. With dialogs off, a remote
        /// call or forceThrowException, it is rethrown. Otherwise it is shown through the main
        /// form, or through a standalone dialog if the main form does not exist yet.
        /// </summary>
        public void DoExceptionReport(APException ex, bool isWarning, string details, bool forceThrowException = false)
        {
            var icon = isWarning ? SystemIcons.Warning : SystemIcons.Error;
            var title = isWarning ? Properties.Resources.WarningTitle : Properties.Resources.ErrorTitle;

            var isFatal = ex is FatalAPException;
            if (isFatal)
            {
                DalleVex.Core.Services.ErrorState.SetErrorState();
            }

            if (Common.InvokeServices.IsInvoking)
            {
                Common.InvokeServices.SetLastException(ex);
                return;
            }

            if (!AppServices.InternalAPI.AddinServices.ShowDialogs || Services.RemoteTracking.Instance.IsInARemoteCall || forceThrowException)
            {
                // Rethrows the same exception object the caller passed in.
                throw ex;
            }

            if (this._main != null)
            {
                // The main form decides how to present the error, and the fatal flag is passed so
                // it can react to it.
                this._main.ShowErrorDialog(isFatal, title, details, icon, ex.Message);
            }
            else
            {
                // If the parameter contains a string, an error with additional details button is put up.
                using (ErrorWithDetailsDialog dialog = new ErrorWithDetailsDialog(null)
                {
                    Text = title
                })
                {
                    // Details are set only when provided, so the details button appears only when
                    // there is text for it.
                    if (details != null)
                        dialog.Details = details;
                    dialog.SetErrorIcon(icon);
                    dialog.ErrorMessage = ex.Message;
                    dialog.ShowInTaskbar = true;
                    // Here _main is null, so the dialog is parented to the splash window, or to
                    // nothing once StartUi has cleared that.
                    dialog.ShowDialog(this._main ?? this._splashWindow);
                    // After a fatal error the dialog is closed first, then the application's
                    // message loops are ended.
                    if (isFatal)
                        System.Windows.Forms.Application.Exit();
                }
            }
        }


        /// <summary>
        /// Sequence data on the clipboard takes precedence over signal-path data. A sequence is
        /// added as a context in the active signal path, and a signal path is added to the
        /// project's list. If the clipboard holds neither, nothing happens.
        /// </summary>
        public void PasteFromClipboard()
        {
            SignalPathProxy spp = Project.SignalPaths[Project.SignalPaths.ActiveSignalPathIndex];
            if (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Sequence)))
            {
                string data = GetClipBoardData(ClipboardData.GetClipboardTypeName(ClipboardDataType.Sequence));
                spp.SignalPathRecord.Contexts.AddContextFromClipboardData(data);
            }
            else
            {
                if (Clipboard.ContainsData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath)))
                {
                    string data = GetClipBoardData(ClipboardData.GetClipboardTypeName(ClipboardDataType.SignalPath));
                    Project.SignalPaths.SignalPathsRecord.AddSignalPathFromClipboardData(data);
                }
            }
        }

        /// <summary>
        /// Tag conversion uses a SequenceReport built from the project and disposed afterwards.
        /// XPath conversion runs only when projectFileVersion is below CONVERTED_XPATH_VER. Both
        /// can run on the same blob, tags first.
        /// </summary>
        public void ConvertDocxFile(ProjectFile project, BlobHandle custReport, State.Facade.OmManager.ProjectConversionLogMessageHandler logMessage, int projectFileVersion, bool convertTags)
        {
            if (convertTags)
            {
                using (var seq = new Reports.SequenceReport(project))
                {
                    Reports.WordExport.ConvertWordDocument(custReport, logMessage, seq);
                }
            }
            if (projectFileVersion < Reports.WordExport.CONVERTED_XPATH_VER)
            {
                Reports.WordExport.ConvertXPaths(custReport, logMessage);
            }

        }

        static private string GetClipBoardData(string name)
        {
            string ret = Clipboard.GetData(name).ToString();
            // If the first character is not '<', the clipboard is read a second time and that
            // value is returned whatever it holds.
            if (ret[0] != '<')  // error on the clipboard, we should start with an "<" char.
                ret = Clipboard.GetData(name).ToString();
            return ret;
        }

        /// <summary>
        /// Returns the application-wide SystemPreferences singleton on each read.
        /// </summary>
        public ISystemPreferences SystemPreferences { get { return AppServices.SystemPreferences.Instance; } }

        public void ExecShellStep(ShellStepKind shellStep)
        {
            // This is the delegate registered with ShellStepKind in the constructor; the work is
            // done by ProgramStepExecutor.
            ProgramStepExecutor.ExecShellStep(shellStep);
        }
        /// <summary>
        /// Exports only the first result in the active measurement that matches the kind, either
        /// directly or as a secondary result. Graph-point changes are committed before the export.
        /// The changes gathered in preChanges are committed in the finally block, whether or not
        /// the export throws.
        /// </summary>
        public void ExportResultFromSequence(
            string fileName,
            ResultKindBase result,
            ExportResultValues state,
            MeasurementProgressEventHandler progress)
        {
            // Declared outside the try so the finally block can commit whatever CachDataSpec has
            // recorded so far.
            List<Om.StatebaseServices.StatebaseChange> preChanges = new List<Om.StatebaseServices.StatebaseChange>();
            try
            {
                List<Om.StatebaseServices.StatebaseChange> graphPointChanges = new List<Om.StatebaseServices.StatebaseChange>();

                // Get the results

                List<ImportExportResult> viewResults = new List<ImportExportResult>();

                ResultCollection results = Project.ActiveMeasurement.ResultCollection;
                Om.Common.DataSet rawResults = results.LastMeasureDataSet;

                foreach (ResultBase r in results)
                {
                    if (r.ResultKind == result)
                    {                        
                        // add result to export list
                        ImportExportResult curRes = new ImportExportResult(r, rawResults);
                        curRes.CachDataSpec(preChanges);
                        if (state.GraphPoints != null)
                        {
                            // Graph-point changes are built only when the export state names a
                            // graph-point setting, using its value and the point count.
                            curRes.AddDataSpecChanges(graphPointChanges, state.GraphPoints.Value, state.PointCount);
                        }
                        viewResults.Add(new ImportExportResult(r, rawResults));
                        break;
                    }
                    else if (r.SecondaryResult != null && r.SecondaryResult.ResultKind == result)
                    {
                        ImportExportResult curRes = new ImportExportResult(r.SecondaryResult, rawResults);
                        curRes.CachDataSpec(preChanges);
                        if (state.GraphPoints != null)
                        {
                            curRes.AddDataSpecChanges(graphPointChanges, state.GraphPoints.Value, state.PointCount);
                        }
                        viewResults.Add(curRes);
                        break;
                    }
                }
                // Committed even when the list is empty, for example when no result matched or
                // GraphPoints was null.
                OmManager.Instance.CommitMultipleChanges(graphPointChanges, transactionOnly: false);
                // do export
                ResultCollection.DoExport(progress, fileName, viewResults,
                    state.Dataset, state.Append,    //append means add to the current workbook.
                    state.IncludeSummary, true,
                    state.Channels,
                    state.AppendYDataOnly,
                    state.SheetPerChannel,
                    state.HeaderVariable);
            }
            finally
            {
                OmManager.Instance.CommitMultipleChanges(preChanges, transactionOnly: false);
            }


        }

        public void ImportResultInSequence(
            string fileName,
            string notes,
            ResultKindBase result,
            MeasurementProgressEventHandler progress)
        {

            // Imports into the first ImportExportResult whose Result equals the requested kind,
            // then stops; if nothing matches, nothing is imported.
            foreach (ImportExportResult ier in Project.ActiveMeasurement.ResultCollection.ImportExportResultsList)
            {
                if (ier.Result == result)
                {
                    ier.ImportData(fileName, notes, progress);
                    break;
                }
            }

        }

        /// <summary>
        /// Only the first result whose kind matches is considered, and the loop stops there even if
        /// it is not an AppendedGraphResult. Upper and lower limits are imported independently,
        /// each as its flag requests.
        /// </summary>
        public void ImportLimitsInSequence(ImportLimitsDataStepKind.ImportLimitDataInfo info, MeasurementProgressEventHandler progress)
        {
            foreach (ResultBase r in Project.ActiveMeasurement.ResultCollection)
            {
                if (r.ResultKind == info.Result)
                {
                    AppendedGraphResult ar = r as AppendedGraphResult;
                    if (ar != null)
                    {
                        if (info.ToUpperLimit)
                        {
                            ar.GraphLimits.Upper.TrackFirstLimitChannel = info.TrackFirst;
                            // The offset curve name is empty when no upper offset handle is set;
                            // the track-first flag is applied before the import.
                            ar.UpperLimit.ImportData(info.FileName, info.UpperOffsetCurveHandle != null ? info.UpperOffsetCurveHandle.Name : String.Empty, info.InvertUpperLimit, info.InvertUpperData);
                        }
                        if (info.ToLowerLimit)
                        {
                            ar.GraphLimits.Lower.TrackFirstLimitChannel = info.TrackFirst;
                            // The lower limit follows the same rules as the upper: empty curve
                            // name without a handle, track-first flag set first.
                            ar.LowerLimit.ImportData(info.FileName, info.LowerOffsetCurveHandle != null ? info.LowerOffsetCurveHandle.Name : String.Empty, info.InvertLowerLimit, info.InvertLowerData);
                        }
                    }
                    break;
                }
            }
        }

    }

}
