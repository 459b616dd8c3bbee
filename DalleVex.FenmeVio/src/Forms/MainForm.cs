/*
 * Implements the application's main window: it hosts the menus, toolbar and status strip and acts
 * as the status-bar, menu-bar, toolbar and invoker target for the rest of the program. The
 * constructor subscribes to user-model events, adds hidden status labels, builds the title text
 * and registers the Bluetooth pairing prompts; all later work waits for OnLoad. OnLoad applies the
 * command-line window options and fills the operating-mode drop-down. It then opens a project: the
 * startup project, the stored default template, or the user model's current project. After that it
 * raises LoadComplete, shows license warnings and may start an automatic test run. Fatal errors
 * and the Exit command both end in Application.Exit, and the static _sspPrompt field lets another
 * caller close whichever pairing dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using API = DalleVex.API;
using TelviRixServices = DalleVex.FenmeVio.Services;
using Components = DalleVex.Components;
using UIComponents = DalleVex.Common.Controls;
using DalleVex.FenmeVio.Controls;
using static DalleVex.FenmeVio.Controls.EventBindings;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.Common.Controls;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, DalleVex.Common.IInvoker
    {
        #region Member Variables
        /// <summary>
        /// Fixed once in the constructor: either the plain application title or the version text,
        /// plus the hardware model and a demo-mode marker when the manager is in demo mode.
        /// </summary>
        private readonly string baseTitle;
        private bool hasUserMadeAppVisibleViaAutomation;
        private const string BlockStringClosing = "Mainform.Closing";


        private BaseModeView _activeView;
        private readonly int _apiPortNumber;
        private readonly UserModel.UserModel _userModel;
        private Cursor _prevCursor;
        /// <summary>
        /// Static, so that DismissSspPrompts can reach it; it holds the pairing prompt only while
        /// that prompt's ShowDialog call is blocking, and is null at all other times.
        /// </summary>
        private static Form _sspPrompt;
        private bool _userVisibleValue;
        private bool _openingFromWindowsExplorer;
        private FormWindowState previousWindowState;
        private Dialogs.ProductionTestStartDialog _productionTestDialog;
        private const string BlockStringOpenProject = "OpenProject";
        private const string BlockStringNewProject = "NewProject";
        private Win32.ITaskbarList _win7TaskBar;
        private bool disposed;
        /// <summary>
        /// A bitmap copy of the error provider's icon, taken once in the constructor so that it
        /// does not depend on the provider later.
        /// </summary>
        private readonly Image errorIcon;

        private HelpProvider helpProvider1;
        private IContainer components;
        private OpenFileDialog openProjectDialog;
        private Components.ImageManager imageManager1;
        private Panel panelFrame;
        private StatusStrip statusStrip1;
        private ErrorProvider errorProvider1;
        private Components.HelpContextProvider helpContextProvider1;
        private ToolStripStatusLabel toolStripStatusLabelStatusMessage;
        private ToolTip toolTip1;
        private SaveFileDialog saveFileDialog1;
        private Components.APToolStrip apToolStrip1;
        private ToolStripSplitButton toolStripDropDownButtonNewProject;
        private ToolStripButton toolStripButtonOpenProject;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonProjectSettings;
        private ToolStripSeparator toolStripSeparatorAudibleMonitor;
        private Components.APMenuStrip apMenuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem measurementsToolStripMenuItem;
        private ToolStripMenuItem internalToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem newDefaultProjectToolStripMenuItem;
        private ToolStripMenuItem newProjectFromTemplateToolStripMenuItem;
        private ToolStripMenuItem helpOnThisTopicToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem windowsToolStripMenuItem;
        private ToolStripMenuItem turnMonitorsOnToolStripMenuItem;
        private ToolStripMenuItem turnMonitorsOffToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorMenuAudibleMonitor;
        private ToolStripMenuItem audibleSignalMonitorToolStripMenuItem;
        private ToolStripMenuItem audibleMonitorSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem audibleMonitorOnToolStripMenuItem;
        private ToolStripMenuItem audibleMonitorOffToolStripMenuItem;
        private ToolStripMenuItem newProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem openProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorOpenProject;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private ToolStripMenuItem saveProjectAsTemplateToolStripMenuItem;
        private ToolStripMenuItem manageProjectTemplatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem manageAttachedProjectItemsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparatorOperatingMode;
        private ToolStripMenuItem recentProjectsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem operatingModeToolStripMenuItem;
        private ToolStripMenuItem benchTestToolStripMenuItem;
        private ToolStripMenuItem sequenceToolStripMenuItem;
        private ToolStripProgressBar toolStripProgressBar1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripDropDownButton toolStripDropDownButtonMode;
        private ToolStripButton toolStripButtonAudibleMonitorSettings;
        private ToolStripButton toolStripButtonAudibleMonitorOnOff;
        private ToolStripMenuItem noneToolStripMenuItem;
        private ToolStripMenuItem addLicenseToolStripMenuItem;
        private ToolStripSeparator addLicenseSeperator;
        private OpenFileDialog openFileDialogLicenseFiles;
        private ToolStripSeparator toolStripSeparatorMonitors;
        private ToolStripButton toolStripButtonScopeMonitor;
        private ToolStripButton toolStripButtonFftMonitor;
        private ToolStripButton toolStripButtonMetersMonitor;
        private ToolStripMenuItem lockProjectToolStripMenuItem;
        private ToolStripMenuItem unlockProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorLockUnlock;
        private ToolStripMenuItem importGraphDataToolStripMenuItem;
        private ToolStripMenuItem exportGraphDataToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorImportExport;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem addSignalPathToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorSignalPath;
        private ToolStripMenuItem addMeasurementToolStripMenuItem;
        private ToolStripMenuItem insertMeasurementBeforeSelectionToolStripMenuItem;
        private ToolStripMenuItem insertMeasurementAfterSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorMeasurement;
        private ToolStripMenuItem addPrimaryResultToolStripMenuItem;
        private ToolStripMenuItem addDerivedResultToolStripMenuItem;
        private ToolStripMenuItem addCustomResultToolStripMenuItem;
        private ToolStripMenuItem xYGraphToolStripMenuItem;
        private ToolStripMenuItem barGraphToolStripMenuItem;
        private ToolStripMenuItem goToSourceToolStripMenuItem;
        private ToolStripMenuItem goToDerivedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorResult;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem deleteSignalPathToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedSignalPathsToolStripMenuItem;
        private ToolStripMenuItem deleteMeasurementToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedMeasurementsToolStripMenuItem;
        private ToolStripMenuItem deleteResultToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedResultsToolStripMenuItem;
        private ToolStripMenuItem delteSequenceStepToolStripMenuItem;
        private ToolStripMenuItem deleteUncheckedSequenceStepsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorDelete;
        private ToolStripMenuItem startSequenceToolStripMenuItem;
        private ToolStripMenuItem startSelectedSignalPathToolStripMenuItem;
        private ToolStripMenuItem startSelectedMeasurementToolStripMenuItem;
        private ToolStripMenuItem startSequenceFromSelectedMeasurementToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorStart;
        private ToolStripMenuItem editReportPropertiesToolStripMenuItem;
        private ToolStripMenuItem editDataOutputPropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorProperties;
        private ToolStripMenuItem projectSequencePropertiesToolStripMenuItem;
        private ToolStripMenuItem sequencePropertiesToolStripMenuItem;
        private ToolStripMenuItem startMeasurementToolStripMenuItem;
        private ToolStripMenuItem stopMeasurementToolStripMenuItem;
        private ToolStripMenuItem analyzeFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorMeasurements;
        private ToolStripMenuItem hideNavigatorToolStripMenuItem;
        private ToolStripMenuItem showNavigatorToolStripMenuItem;
        private ToolStripMenuItem hideSelectorToolStripMenuItem;
        private ToolStripMenuItem showSelectorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorHideShowSequenceItems;
        private ToolStripMenuItem scopeMonitorToolStripMenuItem;
        private ToolStripMenuItem fFTSpectrumMonitorToolStripMenuItem;
        private ToolStripMenuItem metersMonitorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorSignalMonitors;
        private ToolStripButton toolStripButtonAuxControl;
        private ToolStripButton toolStripButtonStatusBitsMonitor;
        private ToolStripButton toolStripButtonHdmiAudioInfoFramesMonitor;
        private ToolStripButton toolStripButtonBluetoothMonitor;
        private ToolStripButton toolStripButtonPdmMonitor;
        private ToolStripButton toolStripButtonSerialRefClock;
        private ToolStripButton toolStripButtonAnalogMonitor;
        private ToolStripMenuItem auxControlToolStripMenuItem;
        private ToolStripMenuItem metadataMonitorStatusBitsUserBitsToolStripMenuItem;
        private ToolStripMenuItem hDMIMetadataAndCECToolStripMenuItem;
        private ToolStripMenuItem bluetoothMonitorToolStripMenuItem;
        private ToolStripMenuItem pDMControlCodesVDDToolStripMenuItem;
        private ToolStripMenuItem serialReferenceClockToolStripMenuItem;
        private ToolStripMenuItem analogSineGeneratorToolStripMenuItem;
        private ToolStripButton toolStripButtonBt5Monitor;
        private ToolStripMenuItem bt5MonitorToolStripMenuItem;

        /// <summary>
        /// Project file for the FenmeVio application (adding and removing measurements and their associated results, modifying, etc.)
        /// </summary>
        internal ProjectFile Project { get; private set; }
        /// <summary>
        /// Each MainForm member that sets this property is outside the code here; within the code
        /// shown it is only declared.
        /// </summary>
        internal ProjectUiModel ProjectUiModel { get; private set; }

        /// <summary>
        /// Raised once near the end of OnLoad, after the initial project has been opened or
        /// activated; the argument is the API port number passed to the constructor.
        /// </summary>
        public event EventHandler<int> LoadComplete;

        public API.IApplication TelviRix { get; }

        /// <summary>
        /// Both lists start empty and are only declared here, so any filling happens in other
        /// members of this partial class.
        /// </summary>
        private readonly List<BindableObject> _operatingModeItems = new List<BindableObject>();
        private readonly List<BindableObject> _switchProjectItems = new List<BindableObject>();
        private bool _firstProject = true;
        #endregion Member Variables
        #region Constructor
        /// <summary>
        /// Builds the FenmeVio main form.
        /// </summary>
        /// <param name="apiPortNumber">API port number.</param>
        public MainForm(int apiPortNumber, API.IApplication telvirixAutomation, UserModel.UserModel userModel)
        {
            // Sets a WPF-wide compatibility preference so that a failure in processing dispatcher
            // requests throws an exception rather than being handled silently; because the setting
            // is global, it affects every WPF dispatcher in the process.
            System.Windows.BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailure = System.Windows.BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailureOptions.Throw;

            _apiPortNumber = apiPortNumber;
            TelviRix = telvirixAutomation;
            _userModel = userModel;
            // The form subscribes to the user model before any control exists, so a project change
            // or open message raised from here on reaches this instance.
            _userModel.ProjectChanged += UserModelOnProjectChanged;
            _userModel.OnOpenProjectMessage += UserModelOnOnOpenProjectMessage;

            hasUserMadeAppVisibleViaAutomation = false;
            disposed = false;
            IsProjectClosing = false;
            components = null;

            // Pushes a wrapper around this form, paired with false, through FrameOfReference.Push
            // before InitializeComponent runs, so any code that consults that reference during
            // control construction already sees this window.
            Core.FrameOfReference<Pair<DalleVex.FenmeVio.Controls.WindowWrapper, bool>>.Push(new Pair<DalleVex.FenmeVio.Controls.WindowWrapper, bool>(new DalleVex.FenmeVio.Controls.WindowWrapper(this), false));

            InitializeComponent();
            // Adds 24 spare status labels, hidden until something shows them; each one is inserted
            // at index 2, so every new label pushes the ones before it to the right and the two
            // original leading items keep their positions.
            for (int iStatusBarAddItem = 0; iStatusBarAddItem < 24; iStatusBarAddItem++)
            {
                var cur = new ToolStripStatusLabel
                {
                    Visible = false,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                // Keeps the designer's top and bottom margins but sets the left margin to 0 and
                // the right margin to 3 pixels, so adjacent labels sit 3 pixels apart.
                cur.Margin = new Padding(0, cur.Margin.Top, 3, cur.Margin.Bottom);
                statusStrip1.Items.Insert(2, cur);
            }

            // Force the icon into the main form
            Icon = UIComponents.StaticResources.AppIcon;

            // Save the error icon for later
            errorIcon = errorProvider1.Icon.ToBitmap();

            // Layout stays suspended while the help file, title and window position are set, and
            // ResumeLayout(false) at the end does not force an immediate layout pass.
            SuspendLayout();
            helpProvider1.HelpNamespace = helpContextProvider1.HelpFile;

            // With the suppress-window option the title is the plain application title; otherwise,
            // for example in demo mode, it is the version text followed by " (model
            // demo-mode-text)".
            if (CommandLine.ParameterExists(CommandLineOption.SuppressWindow))
                baseTitle = FenmeVio.Properties.Resources.ApplicationTitle;
            else
            {
                baseTitle = $"{UIComponents.Utility.ApplicationVersion}{(OmManager.Instance.IsDemoMode ? $" ({OmManager.Instance.HardwareInfo.Model} {UserModel.Properties.UserModelResources.DemoMode})" : string.Empty)}";
            }

            // The offscreen-startup option moves the window off the screen here, and OnLoad checks
            // the same option and hides the form.
            if (CommandLine.ParameterExists(CommandLineOption.OffscreenStartup))
                AppUtils.MoveWindowOffscreen(this);

            // Registers this form's four prompt methods with BluetoothKind: confirm, show passkey,
            // request passkey and dismiss. From this point, pairing requests from the state layer
            // open dialogs owned by this window.
            FenmeVio.State.Statebase.Statevars.Concrete.BluetoothKind.SetSspConfirm(ConfirmSspRequest);
            FenmeVio.State.Statebase.Statevars.Concrete.BluetoothKind.SetSspShowPasskey(ShowSspPassKey);
            FenmeVio.State.Statebase.Statevars.Concrete.BluetoothKind.SetRequestPassKey(RequestSspPassKey);
            FenmeVio.State.Statebase.Statevars.Concrete.BluetoothKind.SetDismissSspPrompts(DismissSspPrompts);

            // Runs only after baseTitle has been assigned on both branches above, because the
            // title bar is built from it.
            UpdateTitleBar();
            ResumeLayout(false);
        }
        #endregion Constructor

        /// <summary>
        /// call back method when User model opens a project and returns project messages
        /// </summary>
        private void UserModelOnOnOpenProjectMessage(object sender, string e)
        {
            // Any message the user model reports while opening a project is passed straight to the
            // status strip.
            UpdateStatusText(e);
        }

        /// <summary>
        /// This pairs with RestoreCursor: the current cursor is saved and the wait cursor shown. A
        /// second call before RestoreCursor saves the wait cursor itself, so the original cursor is
        /// lost.
        /// </summary>
        public void SetWaitingCursor()
        {
            _prevCursor = Cursor;
            Cursor = Cursors.WaitCursor;
        }

        public void RestoreCursor()
        {
            // Puts back the cursor saved by SetWaitingCursor and clears the saved value, so each
            // restore matches exactly one earlier save.
            Cursor = _prevCursor;
            _prevCursor = null;
        }

        /// <summary>
        /// Closes the open pairing prompt, if one exists; closing it ends that prompt's ShowDialog
        /// call, and the waiting method then returns the result of the closed dialog.
        /// </summary>
        private static void DismissSspPrompts()
        {
            if ((_sspPrompt != null))
            {
                _sspPrompt.Close();
            }
        }

        /// <summary>
        /// Shows a modal confirmation owned by this window and returns true only when the user
        /// answers OK; a prompt closed through DismissSspPrompts or cancelled counts as false.
        /// </summary>
        private bool ConfirmSspRequest(string message, bool showCancel)
        {
            bool ret;
            using (var prompt = new FenmeVio.Dialogs.PromptForm(new SspPromptSettings(message, FenmeVio.Properties.Resources.ConfirmSspTitle, true, showCancel)))
            {
                // Published before ShowDialog blocks and cleared after it returns, so
                // DismissSspPrompts can close this prompt only while it is actually showing.
                _sspPrompt = prompt;
                ret = prompt.ShowDialog(Window) == DialogResult.OK;
                _sspPrompt = null;
            }
            return ret;
        }

        /// <summary>
        /// Shows the passkey text under the confirm-SSP title; the third and fourth settings
        /// arguments here are false and true, where the confirm prompt passes true and the caller's
        /// showCancel. Only an OK result returns true.
        /// </summary>
        private bool ShowSspPassKey(string message)
        {
            bool ret;
            using (var prompt = new FenmeVio.Dialogs.PromptForm(new SspPromptSettings(message, FenmeVio.Properties.Resources.ConfirmSspTitle, false, true)))
            {
                _sspPrompt = prompt;
                ret = prompt.ShowDialog(Window) == DialogResult.OK;
                _sspPrompt = null;
            }
            return ret;
        }

        /// <summary>
        /// Same pattern as the other prompts, with an extra settings flag; the reply typed by the
        /// user is returned on OK, and any other result returns an empty string, so callers must
        /// treat empty as "no passkey".
        /// </summary>
        private string RequestSspPassKey(string message)
        {
            string ret;
            using (var prompt = new FenmeVio.Dialogs.PromptForm(new SspPromptSettings(message, FenmeVio.Properties.Resources.RequestSspPasskeyTitle, true, true, true)))
            {
                _sspPrompt = prompt;
                ret = prompt.ShowDialog(Window) == DialogResult.OK ? prompt.UserResponse : string.Empty;
                _sspPrompt = null;
            }
            return ret;
        }

        /// <summary>
        /// Handed to the error dialog only for fatal errors, so the user can save the current
        /// project through SaveProject(true) before the application exits.
        /// </summary>
        private void ErrorDialogSaveProjectCallback()
        {
            SaveProject(true);
        }

        /// <summary>
        /// Shows an error dialog.
        /// </summary>
        /// <param name="isFatal">If true, the dialog offers to save the current project and the application exits afterwards.</param>
        /// <param name="title">Title for the error dialog.</param>
        /// <param name="errorDetails">Error details to be displayed.</param>
        /// <param name="icon">Icon to be placed in the upper left corner of the dialog</param>
        /// <param name="errorMessage">Error message to be displayed in the dialog.</param>
        /// <returns>The result of the error dialog.</returns>
        public DialogResult ShowErrorDialog(bool isFatal, string title, string errorDetails, Icon icon, string errorMessage)
        {
            // Before the window handle exists nothing is shown and OK is returned, even for a
            // fatal error, so the exit path below does not run that early.
            if (IsHandleCreated)
            {
                IAuxControlState state = null;
                // When the project enables the aux-control input as an OK pass, that input state
                // is given to the dialog; with no project or with the setting off the dialog gets
                // null.
                if (Project != null && Project.AuxControlInputSettings.AuxControlInForOkPassEnabled)
                {
                    state = Project.AuxControlInputSettings.AuxControlForOk;
                }
                using (var errDialog = new ErrorWithDetailsDialog(state))
                {
                    errDialog.Text = title;
                    if (errorDetails != null)
                        errDialog.Details = errorDetails;

                    errDialog.SetErrorIcon(icon);
                    errDialog.ErrorMessage = errorMessage;

                    var retVal = DialogResult.OK;
                    bool showDialog = true;
                    // For a fatal error, OnAppClosing subscribers are asked first; if any of them
                    // sets Cancel, the dialog is skipped and retVal stays OK. The save-project
                    // delegate is attached either way.
                    if (isFatal)
                    {
                        CancelEventArgs cancelClient = new CancelEventArgs();
                        if (OnAppClosing != null)
                            OnAppClosing(this, cancelClient);
                        showDialog = !cancelClient.Cancel;
                        errDialog.SetSaveProjectDelegate(ErrorDialogSaveProjectCallback);
                    }

                    if (showDialog)
                    {
                        retVal = errDialog.ShowDialog(Window);
                    }

                    // A fatal error always ends the application after the dialog, whether it was
                    // shown or skipped: the active view is disposed, the project is marked as
                    // closing and the WinForms message loops are told to exit.
                    if (isFatal)
                    {
                        if (_activeView != null)
                        {
                            _activeView.Dispose();
                        }
                        IsProjectClosing = true;
                        System.Windows.Forms.Application.Exit();
                    }
                    return retVal;
                }
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// The application exits only when a project exists and CloseProject(true) reports success;
        /// with no project, or when closing is refused, nothing happens. An APException from the
        /// run-state check or the close is reported, not thrown.
        /// </summary>
        private void CloseApplication()
        {
            try
            {
                if (Project != null)
                {
                    Project.CheckApplicationRunState();
                    if (CloseProject(true))
                    {
                        System.Windows.Forms.Application.Exit();
                    }
                }
            }
            catch (API.APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        #region Menu Event Handlers
        #region File Menu

        #endregion File Menu

        #region Exit Menu Item
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            CloseApplication();
        }
        #endregion Exit Menu Item

        #region Help Menu
        private void cmdHelpContents_Click(object sender, EventArgs e)
        {
            // Both help handlers open the file taken from helpContextProvider1 in the constructor,
            // one at the table of contents and one at the index, with no owner control.
            Help.ShowHelp(null, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
        }

        private void cmdHelpIndex_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(null, helpProvider1.HelpNamespace, HelpNavigator.Index);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog's owner is the sender cast to Form; a menu item is not a Form, so the
            // cast can yield null, and the dialog then opens with no explicit owner.
            using (var dialog = new AboutDialog(TelviRix))
            {
                dialog.ShowDialog(sender as Form);
            }
        }

        #endregion Help Menu

        #endregion Menu Event Handlers

        public IWin32Window Window
        {
            get { return this; }
        }

        public bool IsNavigatorVisible
        {
            // Reads the visibility from the state base and writes it through SetNavigatorVisible
            // rather than assigning the value, so all changes pass through the state layer.
            get { return FenmeVio.State.Facade.OmManager.Instance.Statebase.NavigatorVisible.Value; }
            set { FenmeVio.State.Facade.OmManager.Instance.Statebase.SetNavigatorVisible(value); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // A window-size option such as "1024x768" splits on either x or X into two parts;
            // setting the minimum, current and maximum size to the same value fixes the window at
            // that size. Input with any other number of parts, such as "800x600x2", is ignored.
            if (CommandLine.GetCommandLineOptionArg(CommandLineOption.WindowSize, out var windowSize))
            {
                var sizeStr = windowSize.Split('x', 'X');
                if (sizeStr.Length == 2)
                {
                    // A number that cannot be parsed leaves the size unchanged; the load goes on.
                    if (int.TryParse(sizeStr[0], out var width) && int.TryParse(sizeStr[1], out var height))
                    {
                        MinimumSize = new Size(width, height);
                        Size = new Size(width, height);
                        MaximumSize = new Size(width, height);
                    }
                }
            }

            // The offscreen option hides the form. Saved window placement is restored only when
            // the form is not maximized and no window-size option was given, so an explicit size
            // always wins over the stored preferences.
            if (DalleVex.FenmeVio.Services.CommandLine.ParameterExists(CommandLineOption.OffscreenStartup))
                Visible = false;
            else if (WindowState != FormWindowState.Maximized && string.IsNullOrEmpty(windowSize))
                WindowUtilities.RestoreWindowPreferences(new DalleVex.FenmeVio.Controls.WindowWrapper(this), "MainFormWindow");

            // base.OnLoad runs after the size and placement are settled, so Load handlers see the
            // final window geometry.
            base.OnLoad(e);

            toolStripButtonAudibleMonitorOnOff.Image = UIComponents.StaticResources.SignMonOff2;

            // Hover handlers are attached to every status item present at this point, including
            // the 24 hidden labels added in the constructor.
            foreach (ToolStripItem statusItem in statusStrip1.Items)
            {
                statusItem.MouseEnter += statusItem_MouseEnter;
                statusItem.MouseLeave += statusItem_MouseLeave;
            }

            // tell the user we're loading the project
            Splasher.SetStatus(ResourceService.GetString(ResourceString.LoadingProjectDotDotDot));

            // The TelviRix517 gets no operating-mode items, so the count check below hides the mode
            // button for it.
            if (OmManager.Instance.HardwareInfo.Model != HwModel.TelviRix517)
            {
                // Initialize the Operating mode drop down
                foreach (TelviRixOperatingMode mode in Enum.GetValues(typeof(TelviRixOperatingMode)))
                {
                    // Each operating mode gets a menu item with its resource text and the enum
                    // value in Tag for the click handler; the current mode's text also becomes the
                    // button caption.
                    string modeString = ResourceService.GetString(mode);
                    if (mode == OmManager.Instance.Statebase.OperatingMode.Value)
                        toolStripDropDownButtonMode.Text = modeString;
                    var item = new ToolStripMenuItem()
                    {
                        Text = modeString,
                        Tag = mode
                    };
                    item.Click += toolStripDropDownOperatingMode_Click;
                    toolStripDropDownButtonMode.DropDownItems.Add(item);
                }
            }

            // restrict minimum with of new mode drop down to widest drop down item
            if (toolStripDropDownButtonMode.DropDownItems.Count > 0)
            {
                // Auto-size is turned off and the button is set to the widest item width, found as
                // a running maximum starting at 0; with no items the button is hidden instead.
                toolStripDropDownButtonMode.AutoSize = false;
                int width = 0;
                foreach (ToolStripMenuItem item
                         in toolStripDropDownButtonMode.DropDownItems)
                {
                    width = Math.Max(width, item.Width);
                }

                toolStripDropDownButtonMode.Width = width;

            }
            else
            {
                toolStripDropDownButtonMode.Visible = false;
            }

            // Automatic test mode can only be turned on by a startup project that opened without
            // an exception, and only when the launch-test-mode option is also present.
            bool doAutomaticTestMode = false;
            if (!string.IsNullOrEmpty(TelviRixServices.CommandLine.StartupProject))
            {
                try
                {
                    // Catch order matters here: APException is reported as is, a user cancel is
                    // ignored, and any other exception is wrapped as a BadDataFile error before it
                    // is reported.
                    OpenProject(TelviRixServices.CommandLine.StartupProject, false, false);
                    doAutomaticTestMode = TelviRixServices.CommandLine.ParameterExists(CommandLineOption.LaunchTestMode);
                }
                catch (API.APException exception)
                {
                    ErrorService.ReportError(exception);
                }
                catch (Om.Common.CancelException)
                {
                    // Don't handle here since user cancelled the operation.
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(API.APError.BadDataFile, ex));
                }
            }
            else
            {
                // see if the user wants to open a particular project on open
                string filename = SystemPreferences.Instance.GetPreferenceValue("DefaultProjectTemplate");
                // A stored default template is loaded only if that file exists; otherwise,
                // including when the preference is empty, the user model's current project is
                // activated.
                if (System.IO.File.Exists(filename))
                {
                    LoadProject(filename);
                }
                else
                {
                    ActivateProject(_userModel.Project);
                }
            }
            // Raised whether or not a project opened successfully, since every failure above has
            // already been caught.
            LoadComplete?.Invoke(this, _apiPortNumber);

            UpdateVisibleMenuAndToolbarItems();
            // if autostart use baseclass method of Addin to check and autostart 
            DalleVex.FenmeVio.Application.AddinManager.AutoStartAddin();
            if (!CommandLine.ParameterExists(CommandLineOption.OffscreenStartup))
            {
                var updateLicenseMessage = OmManager.Instance.LicenseUpdateMessage;
                if (!string.IsNullOrEmpty(updateLicenseMessage))
                {
                    ShowErrorDialog(false, Properties.Resources.WarningTitle,
                        string.Empty, SystemIcons.Warning, updateLicenseMessage);
                }
                var expirationMessage = OmManager.Instance.GetExpirationMessages();
                if (!string.IsNullOrEmpty(expirationMessage))
                {
                    // The timer is created with the form's container. It is enabled only after the
                    // warning dialog closes, and then ticks every 43,200,000 ms, which is 12
                    // hours.
                    Timer timer = new Timer(components);
                    timer.Tick += TimerExpirationWarningOnTick;
                    timer.Interval = 43200000; // every 12 hours
                    ShowErrorDialog(false, Properties.Resources.WarningTitle,
                        string.Empty, SystemIcons.Warning, expirationMessage);
                    timer.Enabled = true;
                }
            }

            // execute automatic test mode if the application was launched with the command line parameter
            if (doAutomaticTestMode)
            {
                // make the application ready for a test run
                try
                {
                    // The test run forces the signal-analyzer operating mode and then runs the
                    // project with null arguments and false; a cancel is ignored, and other errors
                    // are reported the same way as for the startup open.
                    Project.Statebase.SetOperatingMode(TelviRixOperatingMode.SignalAnalyzer);
                    Project.RunWithErrorReporting(null, null, false);
                }
                catch (API.APException exception)
                {
                    ErrorService.ReportError(exception);
                }
                catch (Om.Common.CancelException)
                {
                    // do not report TelviRix errors if the measurement is cancelled
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(API.APError.BadDataFile, ex));
                }
            }
        }

        private void LoadProject(string fileName)
        {
            try
            {
                // The default-template preference is emptied while the file opens and written back
                // in the finally block whether the open succeeds, is cancelled or throws. The file
                // name is missing from the stored preference only while OpenProject is running.
                SystemPreferences.Instance.StorePreference("DefaultProjectTemplate", "",
                    PreferencesType.ApplicationConstant);
                // Only CancelException and APException are caught; any other exception still gets
                // the preference restored by finally and then goes on to the caller.
                OpenProject(fileName, true, true);
            }
            catch (Om.Common.CancelException)
            {
                // Don't handle here since user cancelled the operation from one of our dialogs.
            }
            catch (API.APException exception)
            {
                ErrorService.ReportError(exception);
            }
            finally
            {
                SystemPreferences.Instance.StorePreference("DefaultProjectTemplate",
                    fileName, PreferencesType.ApplicationConstant);
            }
        }
    }
}
