/*
 * Hosts Bench Mode as a WinForms view: a WPF signal path setup panel docked at the left inside an
 * element host, and a tab control filling the rest with a Monitors tab followed by one tab per
 * BenchTestFunction value. The constructor builds one UI model per function and hands the tab
 * control a factory that creates that function's panel and stores it in _models. Events from the
 * bench mode keep the tabs, menu items, active page and a progress label in step with the
 * measurement. _tabNames ties tab names to the bench mode's ActiveDisplayIndex. Dispose unhooks
 * every handler and releases the WPF bindings and models in a fixed order.
 */
#region Namespace Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Forms;
using FenmeVio.UiModel;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using Facade = DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Win32;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;

#endregion

namespace DalleVex.FenmeVio.Forms
{
    #region Using Directives

    using Utility = Common.Controls.Utility;

    #endregion

    /// <summary>
    /// Bench Mode view whose tab order, menu items and progress display follow the bench mode's
    /// running state. It serves context help requests and exposes property change notification.
    /// </summary>
    internal class BenchTestView : BaseModeView, IContextHelpContainer, INotifyPropertyChanged
    {
        #region Public Events

        /// <summary>
        /// Raised through OnPropertyChanged, which passes the caller's member name as the property
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Fields

        /// <summary>
        /// One menu item per function, created in the constructor and handed to the tab control
        /// with its tab. The same instances go into the Measurements menu on its first opening, are
        /// enabled or disabled by BenchModeOnIsRunningChanged and are disposed only in Dispose.
        /// </summary>
        private readonly Dictionary<BenchTestFunction, ToolStripMenuItem> _functionMenuItems =
            new Dictionary<BenchTestFunction, ToolStripMenuItem>();

        /// <summary>
        /// Keys are the per-function UI models made in the constructor, each stored with a null
        /// panel. CreateSweepPanel fills in the panel later, so readers of the values must allow
        /// for null.
        /// </summary>
        private readonly Dictionary<BenchModeMeasurementUiModel, IBenchMeasurementPanel> _models =
            new Dictionary<BenchModeMeasurementUiModel, IBenchMeasurementPanel>();

        /// <summary>
        /// Tab names in tab order: index 0 is Monitors, then the functions in Enum.GetValues order.
        /// A bench mode ActiveDisplayIndex of 2 therefore names the second function's tab.
        /// </summary>
        private readonly List<string> _tabNames;
        private DalleVex.FenmeVio.UserModel.BenchMode.BenchMode _benchMode;
        /// <summary>
        /// Stays true until OnLoad has run, so tab changes made while the view is being built, such
        /// as restoring the active tab, are ignored by
        /// modernTabControlMeasurements_ActiveControlChanged.
        /// </summary>
        private bool _beforeOnLoad = true;
        /// <summary>
        /// Created on first paint of the progress label and disposed in Dispose.
        /// </summary>
        private Brush _progressBrush;
        private SignalPathSetupWpfMeasurementUiModel _spsUiModel;
        private ResultCollectionUiModel _spsResultsUiModel;
        private MonitorPanel _monitorPanel;
        /// <summary>
        /// Null until the Measurements menu first opens. Its null state tells
        /// OnMeasurementsToolStripMenuItem_DropDownOpening whether the menu items still have to be
        /// installed.
        /// </summary>
        private ToolStripItem _monitorsMenuItem;
        /// <summary>
        /// Created on the first call to UpdateMeasurementProgress rather than in the constructor.
        /// </summary>
        private ToolStripProgressLabel _toolStripProgressLabel1;
        /// <summary>
        /// Non-null only while regulation is started; the regulation handler creates it and
        /// disposes it.
        /// </summary>
        IDisposable _wpfMessagesObserver;

        #endregion

        /// <summary>
        /// Builds only the designer controls. No bench mode is attached and no handlers are wired,
        /// so _benchMode and _tabNames stay null.
        /// </summary>
        public BenchTestView()
        {
            InitializeComponent();
         }

        /// <summary>
        /// Initializes a new instance of the <see cref="BenchTestView"/> class.
        /// </summary>
        /// <param name="project">The application project.</param>
        public BenchTestView(ProjectFile project) : base(project)
        {
            // Must run first because it creates modernTabControlMeasurements, spsControl1 and
            // elementHost1, which are used below.
            InitializeComponent();

            var mode = project.BenchMode;

            // enable window progress updates for Bench Mode
            mode.MeasurementCollection.OnMeasurementProgress += MeasurementCollectionOnOnMeasurementProgress;

            modernTabControlMeasurements.Padding = new Padding(2, 2, 2, 0);
            _benchMode = mode;
            // Each handler added here is removed in Dispose. A new subscription needs a matching
            // removal there.
            _benchMode.IsRunningChanged += BenchModeOnIsRunningChanged;
            _benchMode.MeasurementCollection.MeasurementStopped += BenchModeOnMeasurementStopped;
            _benchMode.ActiveDisplayIndexChanged += BenchModeOnActiveDisplayIndexChanged;
            _benchMode.AnalyzerSettings.RegulationSettingsInternal.IsStartedChanged += RegulationOnIsStartedChanged;

            _tabNames = new List<string>();

            // Added before the function tabs so Monitors lands at index 0 of _tabNames. The
            // function tabs then follow at 1 to n, which is the numbering ActiveDisplayIndex is
            // read with.
            modernTabControlMeasurements.AddTab(Resources.TabMonitors, CreateMonitorPanel, true, string.Empty, null);
            _tabNames.Add(Resources.TabMonitors);

            var sps = _benchMode.SignalPathSetup;
            foreach (BenchTestFunction func in Enum.GetValues(typeof(BenchTestFunction)))
            {
                // The resource string is the tab key, the menu text and the _tabNames entry at
                // once. EnableControl and the menu check marks look tabs up by this string, so
                // each function needs a distinct name.
                string name = ResourceService.GetString(func) as string;
                ToolStripMenuItem item = new ToolStripMenuItem(name);
                _tabNames.Add(name);
                BenchModeMeasurementUiModel model = CreateUiModel(func, _benchMode.SignalPathSetup);
                
                // Models without a help observable are skipped. Otherwise help requests are
                // delivered on the dispatcher to ShowContextHelp.
                model.ShowHelpObservable?.ObserveOnDispatcher().Subscribe(ShowContextHelp);
                // Null placeholder; the panel is stored here when the tab's factory runs.
                _models.Add(model, null);

                // The lambda captures func, and the foreach variable is fresh on each pass, so
                // each tab's factory builds its own function's panel. The menu item is passed so
                // the tab control can associate it with the tab.
                modernTabControlMeasurements.AddTab(name, () => CreateSweepPanel(func), true, _benchMode.GetFunctionOptionRequirement(func), item);

                _functionMenuItems[func] = item;
            }

            // create results
            _spsResultsUiModel = new ResultCollectionUiModel(((BaseMeasurement)sps).ResultCollection, true);

            // make sure the sps editor is the BenchMode editor
            DialogService.Instance.SpsEditor = new SignalPathSetupEditor(this, sps, AdvancedSettingsParams);

            // Create the SPS control
            _spsUiModel =
                new SignalPathSetupWpfMeasurementUiModel(sps, _spsResultsUiModel, mode);

            // Create the SPS control and set the main app form so windows can be closed in Yellow Box
            spsControl1.MainFormHandle = InstanceMgr.MainForm.Handle;
            spsControl1.DataContext = _spsUiModel;

            // make sure WPF control has reasonable size - see issue in .net, fixed in .net 4.0
            Common.Controls.Utility.ForceDispatcherSize(elementHost1);

            // Restores the tab the bench mode last showed. A negative index leaves the tab
            // control's default selection.
            var index = mode.ActiveDisplayIndex;
            if (index >= 0)
            {
                modernTabControlMeasurements.ActivateControl(_tabNames[index], true);
            }

            // Observe show advanced settings
            Facade.OmManager.Instance.Statebase.AddPropertiesAction(OnStateChanged, _spsUiModel.TrackedProperties);
        }


        #region Private Methods

        /// <summary>
        /// Pairs the shared signal path setup with the settings object for the given function from
        /// the measurement collection, plus the setup's analyze-file settings. For FFT these are
        /// read from _benchMode.SignalPathSetup, which is the object the constructor passes as
        /// setup. Any other enum value throws.
        /// </summary>
        private BenchModeMeasurementUiModel CreateUiModel(BenchTestFunction func, SignalPathSetupMeasurement setup)
        {
            BenchModeMeasurementUiModel model;

            switch (func)
            {
                case BenchTestFunction.SteppedSweep:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.SteppedSweepSettings,
                        ((BaseMeasurement)setup).AnalyzeFileSettings);
                    break;
                case BenchTestFunction.FFT:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.FftSettings,
                        ((BaseMeasurement)_benchMode.SignalPathSetup).AnalyzeFileSettings);
                    break;
                case BenchTestFunction.Recorder:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.RecorderSettings,
                        ((BaseMeasurement)setup).AnalyzeFileSettings);
                    break;
                case BenchTestFunction.ContinuousSweep:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.ContinuousSweepSettings,
                        ((BaseMeasurement)setup).AnalyzeFileSettings);
                    break;
                case BenchTestFunction.AcousticResponse:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.AcousticResponseSettings,
                        ((BaseMeasurement)setup).AnalyzeFileSettings);
                    break;
                case BenchTestFunction.TransferFunction:
                    model = new BenchModeMeasurementUiModel(setup, 
                        _benchMode.MeasurementCollection.TransferFunctionSettings,
                        ((BaseMeasurement)setup).AnalyzeFileSettings);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(func), func, null);
            }

            // Builds the WPF data context before the model is returned, so panels created later
            // can bind to it.
            model.CreateWpfDataContext();

            return model;
        }

        /// <summary>
        /// Registered with the state base for the SPS model's tracked properties. It resizes the
        /// element host to the tab control's height and refreshes the tabs. Dispose unregisters it.
        /// </summary>
        private void OnStateChanged()
        {
            // make sure WPF control has reasonable size - see issue in .net, fixed in .net 4.0
            Common.Controls.Utility.ForceDispatcherSize(elementHost1, modernTabControlMeasurements.ControlHeight);

            modernTabControlMeasurements.Update();
        }

        /// <summary>
        /// Keeps one message observer alive while regulation runs. The null check stops a repeated
        /// started notification from creating a second one. Stopping disposes the observer and
        /// clears the field, so the next start creates a fresh one.
        /// </summary>
        private void RegulationOnIsStartedChanged(object sender, EventArgs e)
        {
            if (_benchMode.AnalyzerSettings.RegulationSettingsInternal.IsStarted)
            {
                if (_wpfMessagesObserver == null)
                {
                    _wpfMessagesObserver = Utility.ObserveMessages(Utility.PeekAndPumpMessageType.WpfMessages);
                }
            }
            else
            {
                _wpfMessagesObserver?.Dispose();
                _wpfMessagesObserver = null;
            }
        }

        /// <summary>
        /// The WPF SPS control and its WinForms host each take their own cursor type. Both show the
        /// wait cursor while disabled and the arrow or default cursor when enabled.
        /// </summary>
        public override void EnableView(bool enable)
        {
            base.EnableView(enable);
            // disable the SPS control
            spsControl1.IsEnabled = enable;
            spsControl1.Cursor = enable ? System.Windows.Input.Cursors.Arrow : System.Windows.Input.Cursors.Wait;

            // disable the elementHost control while we run.
            elementHost1.Enabled = enable;
            elementHost1.Cursor = enable ? System.Windows.Forms.Cursors.Default : Cursors.WaitCursor;
        }

        private void MeasurementCollectionOnOnMeasurementProgress(double percent, string message)
        {
            UpdateMeasurementProgress(percent, message);
        }

        /// <summary>
        /// Mirrors the bench mode's index onto the tab control. The index is used directly, so it
        /// must lie within _tabNames.
        /// </summary>
        private void BenchModeOnActiveDisplayIndexChanged(object sender, EventArgs eventArgs)
        {
            modernTabControlMeasurements.ActivateControl(_tabNames[_benchMode.ActiveDisplayIndex], true);
        }

        /// <summary>
        /// Errors are reported only when the stop did not come from the API. The progress display
        /// is always reset: percent 0 with an empty message hides the label.
        /// </summary>
        private void BenchModeOnMeasurementStopped(APException ex, bool fromApi)
        {
            if (ex != null && !fromApi)
            {
                ErrorService.ReportError(ex);
            }

            UpdateMeasurementProgress(0, string.Empty);
        }

        /// <summary>
        /// Factory for the Monitors tab. Keeps the panel in _monitorPanel and connects it to the
        /// project before handing it to the tab control.
        /// </summary>
        private Control CreateMonitorPanel()
        {
            _monitorPanel = new MonitorPanel
            {
                Text = Resources.TabMonitors,
            };
            _monitorPanel.Connect(Project);
            return _monitorPanel;
        }

        /// <summary>
        /// Handed to BenchModeSweepPanel as a delegate. Returns the chosen file path, or an empty
        /// string when the dialog is cancelled.
        /// </summary>
        private string PromptUserForSweepDefinitionFileName()
        {
            Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.SweepFiles));

            if (openFileDialog1.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
            {
                return openFileDialog1.FileName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps each function to its help topic. An unknown value throws, as in CreateUiModel.
        /// </summary>
        private HelpContextId GetHelpId(BenchTestFunction f)
        {
            switch (f)
            {
                case BenchTestFunction.SteppedSweep:
                    return HelpContextId.Bench_Stepped;
                case BenchTestFunction.FFT:
                    return HelpContextId.Bench_FFT;
                case BenchTestFunction.Recorder:
                    return HelpContextId.Bench_Recorder;
                case BenchTestFunction.ContinuousSweep:
                    return HelpContextId.Bench_Continuous;
                case BenchTestFunction.AcousticResponse:
                    return HelpContextId.Bench_Acoustic;
                case BenchTestFunction.TransferFunction:
                    return HelpContextId.Bench_Transfer;
                default:
                    throw new ArgumentOutOfRangeException(nameof(f), f, null);
            }
        }

        /// <summary>
        /// Tab factory for one function. It finds the UI model whose settings carry that function
        /// and returns null if none does. Stepped sweep and FFT get a BenchModeSweepPanel that can
        /// prompt for a sweep definition file; the other four get a BenchMeasurementPanel. The
        /// panel replaces the model's null entry in _models.
        /// </summary>
        private Control CreateSweepPanel(BenchTestFunction f)
        {
            var model = _models.Keys.FirstOrDefault(m => m.Settings.Function == f);
            if (model == null)
            {
                return null;
            }

            switch (f)
            {
                case BenchTestFunction.SteppedSweep:
                case BenchTestFunction.FFT:
                    // Tag holds the model; CanImport, CanClearOrExport and the import and export
                    // menus read it back from the active control.
                    _models[model] = (IBenchMeasurementPanel)new BenchModeSweepPanel(_benchMode, model, PromptUserForSweepDefinitionFileName, GetHelpId(f))
                    {
                        Text = ResourceService.GetString(f),
                        Name = f.ToString(),
                        Dock = DockStyle.Fill,
                        Tag = model
                    };
                    break;
                case BenchTestFunction.Recorder:
                case BenchTestFunction.ContinuousSweep:
                case BenchTestFunction.AcousticResponse:
                case BenchTestFunction.TransferFunction:
                    _models[model] = (IBenchMeasurementPanel)new BenchMeasurementPanel(_benchMode, model, GetHelpId(f))
                    {
                        Text = ResourceService.GetString(f),
                        Name = f.ToString(),
                        Dock = DockStyle.Fill,
                        Tag = model
                    };
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(f), f, null);
            }

            return (Control)_models[model];
        }

        /// <summary>
        /// A function's tab and menu item stay enabled when the bench mode is idle or when that
        /// function is the one running, so during a run only the running function stays reachable.
        /// The Monitors tab is not changed here.
        /// </summary>
        private void BenchModeOnIsRunningChanged(object sender, EventArgs eventArgs)
        {
            var idle = _benchMode.IsIdle;

            foreach (BenchTestFunction func in Enum.GetValues(typeof(BenchTestFunction)))
            {
                string name = ResourceService.GetString(func) as string;
                var enabled = idle || _benchMode.IsRunning(func);
                modernTabControlMeasurements.EnableControl(name, enabled);
                _functionMenuItems[func].Enabled = enabled;
            }

            // Re-activates the current tab so the tab control refreshes after the enable states
            // change.
            modernTabControlMeasurements.ActivateControl(modernTabControlMeasurements.ActiveControlName, true);
        }

        /// <summary>
        /// Builds the advanced settings parameters for the SPS editor from the current generator.
        /// The settling supplier always yields null. The null-conditional reads pass null frequency
        /// or phase when the generator has no dual sine or variable phase settings.
        /// </summary>
        private AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                var generator = _benchMode.SignalPathSetup.SpsGenerator;
                var sineDual = generator.SineDual;
                var sineVarPhase = generator.SineVarPhase;
                var setup = _benchMode.SignalPathSetup;
                Func<SettlingParameters[]> settlingParameters = () => null;

                return new AdvancedSettingsParameters(setup, settlingParameters,
                    _benchMode.SetupContext.GeneratorActive,
                    generator.InternalWaveformSettings,
                    generator.Frequency,
                    sineDual?.FrequencyB,
                    sineVarPhase?.PhaseB,
                    (IOutputChannelAssignments)sineDual,
                    HelpContextId.AdvancedSettings);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Start and stop act on the generator here. Stop is enabled only when the generator is on
        /// and can be switched, and Start only when it is off and can be switched. Analyze Files
        /// shows only for file input that can be analyzed.
        /// </summary>
        public override void OnMeasurementsToolStripMenuItem_DropDownOpening(
            ToolStripMenuItem measurementsMenuItem,
            ToolStripMenuItem startMeasurementToolStripMenuItem,
            ToolStripMenuItem stopMeasurementToolStripMenuItem,
            ToolStripMenuItem analyzeFilesToolStripMenuItem)
        {
            startMeasurementToolStripMenuItem.Text = Resources.StartGeneratorMenuItem;
            stopMeasurementToolStripMenuItem.Text = Resources.StopGeneratorMenuItem;
            stopMeasurementToolStripMenuItem.Enabled = _benchMode.SignalPathSetup.IsGeneratorOn && _benchMode.SignalPathSetup.IsGeneratorOnActive;
            startMeasurementToolStripMenuItem.Enabled = !_benchMode.SignalPathSetup.IsGeneratorOn && _benchMode.SignalPathSetup.IsGeneratorOnActive;
            var visible = _benchMode.SetupContext.IsInputFile.Value;
            analyzeFilesToolStripMenuItem.Visible = visible && _benchMode.SetupContext.CanAnalyzeFiles;

            // install Monitors and function-based measurements in the Measurements menu
            if (_monitorsMenuItem == null)
            {
                // Runs once per install: the Monitors item and the function items are appended
                // below the existing entries. RemoveMeasurementMenuItems sets _monitorsMenuItem
                // back to null so the next opening installs them again.
                _monitorsMenuItem = new ToolStripMenuItem(Resources.TabMonitors);
                _monitorsMenuItem.Click += showToolStripMenuItem_Click;
                measurementsMenuItem.DropDownItems.Add(_monitorsMenuItem);

                foreach (BenchTestFunction func in Enum.GetValues(typeof(BenchTestFunction)))
                {
                    measurementsMenuItem.DropDownItems.Add(_functionMenuItems[func]);
                }
            }

            var name = modernTabControlMeasurements.ActiveControlName;
            // Check marks follow the active tab: the Monitors item when the Monitors tab is
            // active, and any other item whose text equals the active tab name. Example: with the
            // FFT tab active, only the item titled with FFT's resource name is checked.
            foreach (ToolStripItem item in measurementsMenuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem)
                {
                    if (menuItem == _monitorsMenuItem && name == Resources.TabMonitors)
                    {
                        menuItem.Checked = true;
                    }
                    else
                    {
                        menuItem.Checked = item.Text == name;
                    }
                }
            }

            base.OnMeasurementsToolStripMenuItem_DropDownOpening(measurementsMenuItem,
                startMeasurementToolStripMenuItem, stopMeasurementToolStripMenuItem,
                analyzeFilesToolStripMenuItem);
        }
        
        /// <summary>
        /// Function items are only detached, because they are created once and reused on the next
        /// opening. The Monitors item is unhooked and disposed, then recreated at the next opening.
        /// </summary>
        public override void RemoveMeasurementMenuItems(ToolStripMenuItem measurementsMenuItem)
        {
            foreach (var item in _functionMenuItems.Values)
            {
                measurementsMenuItem.DropDownItems.Remove(item);
            }

            if (_monitorsMenuItem != null)
            {
                measurementsMenuItem.DropDownItems.Remove(_monitorsMenuItem);
                _monitorsMenuItem.Click -= showToolStripMenuItem_Click;
                _monitorsMenuItem.Dispose();
                _monitorsMenuItem = null;
            }

            base.RemoveMeasurementMenuItems(measurementsMenuItem);
        }

        /// <summary>
        /// Generator start failures of type APException are reported to the user instead of
        /// propagating.
        /// </summary>
        public override void OnStartMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem)
        {
            try
            {
                _benchMode.SignalPathSetup.SetGeneratorOn(true);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
        }

        /// <summary>
        /// Unlike start, no exception handling surrounds this call.
        /// </summary>
        public override void OnStopMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem)
        {
            _benchMode.SignalPathSetup.SetGeneratorOn(false);

        }

        /// <summary>
        /// File analysis failures of type APException are reported to the user instead of
        /// propagating.
        /// </summary>
        public override void OnAnalyzeMenuClick()
        {
            try
            {
                _benchMode.SignalPathSetup.AnalyzeFiles();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // From here on, tab changes update the bench mode and panel observers.
            _beforeOnLoad = false;
        }

        /// <summary>
        /// Ignored until OnLoad has run. Otherwise every created panel stops observing, with empty
        /// entries skipped, and the bench mode's index is updated. Only the newly active panel then
        /// observes again, and only when it is a BenchMeasurementPanel.
        /// </summary>
        private void modernTabControlMeasurements_ActiveControlChanged(object sender, EventArgs e)
        {
            // skip events during initialization
            if (_beforeOnLoad)
            {
                return;
            }

            // handle observers
            foreach (var panel in _models.Values)
            {
                panel?.UnobserveProperties();
            }

            // handle mode active page

            var name = modernTabControlMeasurements.ActiveControlName;
            if (!string.IsNullOrEmpty(name))
            {
                // A name not in _tabNames gives -1, which is then written as the index.
                var index = _tabNames.IndexOf(name);
                // Writes only on a real change. When BenchModeOnActiveDisplayIndexChanged has just
                // selected the tab, the index already matches and nothing is written back.
                if (index != _benchMode.ActiveDisplayIndex)
                {
                    _benchMode.ActiveDisplayIndex = index;
                }
            }

            // install observers for visible panels
            if (modernTabControlMeasurements.GetActiveControl() is BenchMeasurementPanel activePanel)
            {
                activePanel.ObserveProperties();
            }
        }

        /// <summary>
        /// Always do the progress bar stuffs
        /// </summary>
        /// <param name="percent">.</param>
        /// <param name="message">.</param>
        internal void UpdateMeasurementProgress(double percent, string message)
        {
            // Inserted at position 3 of the tab control's tool strip. Tag starts as boxed 0
            // because HasProgressChanged and the paint handler unbox it as int.
            if (_toolStripProgressLabel1 == null)
            {
                _toolStripProgressLabel1 = new ToolStripProgressLabel()
                {
                    AutoToolTip = true,
                    Tag = 0,
                    Font = Font
                };

                _toolStripProgressLabel1.Paint += ToolStripProgressLabel1OnPaint;
                modernTabControlMeasurements.InsertToolstripItem(3, _toolStripProgressLabel1);
            }

            // Shown while there is a message or any positive progress. (0, "") hides the label;
            // (0, "Preparing") shows it at zero.
            var visible = !string.IsNullOrEmpty(message) || percent > 0;

            _toolStripProgressLabel1.Visible = visible;
            // Clamped at 100 and truncated: 45.9 becomes 45 and 130 becomes 100. Values below zero
            // are not raised.
            int progress = (int)Math.Min(percent, 100);
            // Repaint, idle work and the taskbar update run only on a change. Example: 45.2 then
            // 45.8 with the same message both give 45, so the second call skips them.
            if (HasProgressChanged(progress, message))
            {
                _toolStripProgressLabel1.Text = message;
                _toolStripProgressLabel1.ToolTipText = message;
                _toolStripProgressLabel1.Tag = progress;
                _toolStripProgressLabel1.Invalidate();

                Facade.OmManager.Instance.DoIdleWork();
                InstanceMgr.MainForm.UpdateWindowsIconProgress(visible ? TbpFlag.TBPF_NORMAL : TbpFlag.TBPF_NOPROGRESS, progress);
            }

            // Runs on every call, changed or not, so pending window messages are processed while
            // the measurement reports progress.
            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// A change is a different integer progress or a message that differs ordinally. The
        /// label's initial null text differs from an empty message, so the first (0, "") call
        /// counts as a change.
        /// </summary>
        private bool HasProgressChanged(int progressVal, string message)
        {
            int progress = (int)_toolStripProgressLabel1.Tag;
            if (progress != progressVal)
            {
                return true;
            }

            return string.CompareOrdinal(_toolStripProgressLabel1.Text, message) != 0;
        }

        /// <summary>
        /// Draws the label as a filled status box with a black border and an inner bar sized to the
        /// percent in Tag. The message is drawn in white over a half-transparent backdrop.
        /// </summary>
        private void ToolStripProgressLabel1OnPaint(object sender, PaintEventArgs e)
        {
            if (_progressBrush == null)
            {
                // Created once and reused by later paints; Dispose releases it.
                _progressBrush = new SolidBrush(Color.FromArgb(192, Utility.ReadingForeColor));
            }

            ToolStripLabel label = (ToolStripLabel)sender;
            var progress = (int)label.Tag;
            using (Brush brush = new SolidBrush(BenchTestColors.STATUS))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Utility.SetDefaultTextRendering(e.Graphics, Font.Size);
                // Example: a label 201 wide gives a box width of 200. After the border inset and
                // the shrink by 3, the bar area is 197 wide, so 50 percent fills (int)98.5 = 98
                // pixels.
                var rect = new Rectangle(0, 0, label.Bounds.Width - 1, label.Bounds.Height - 1);
                e.Graphics.FillRectangle(brush, rect);

                rect.Y++;
                rect.Height -= 2;

                e.Graphics.DrawRectangle(Pens.Black, rect);

                rect.X += 2;
                rect.Y += 2;
                rect.Width -= 3;
                rect.Height -= 3;

                var bar = new Rectangle(rect.Left, rect.Top, (int)(rect.Width * (progress / 100.0)), rect.Height);
                e.Graphics.FillRectangle(_progressBrush, bar);

                System.Drawing.SizeF size = e.Graphics.MeasureString(label.Text, Font);
                // The backdrop is the measured text size, centered in the inner area, and is drawn
                // before the text.
                var textRect = new Rectangle(rect.Left + rect.Width / 2 - (int)(size.Width / 2), rect.Top + rect.Height / 2 - (int)(size.Height / 2), (int)size.Width, (int)size.Height);
                using (Brush sb = new SolidBrush(Color.FromArgb(128, BenchTestColors.STATUS)))
                {
                    e.Graphics.FillRectangle(sb, textRect);
                }

                e.Graphics.DrawString(label.Text, Font, Brushes.White, rect, Utility.CenterCenterFormat);
            }
        }

        /// <summary>
        /// Label whose preferred width fills whatever the owning tool strip has left, so the
        /// progress bar stretches across the strip.
        /// </summary>
        private class ToolStripProgressLabel : ToolStripLabel
        {
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
            {
                // Overflow or vertical layout has no spare width to fill, so the default size is
                // used.
                if (IsOnOverflow || Owner.Orientation == Orientation.Vertical)
                {
                    return DefaultSize;
                }

                // Starts from the strip's display width and removes the overflow button's width
                // and margin when it is shown.
                var freeSpace = Owner.DisplayRectangle.Width;
                if (Owner.OverflowButton.Visible)
                {
                    // excludes Owner.OverflowButton.Margin width
                    freeSpace =  freeSpace - Owner.OverflowButton.Width - Owner.OverflowButton.Margin.Horizontal;
                }

                var textboxCount = 0;
                // Items on the overflow are skipped. This label subtracts only its own margin, and
                // every other visible item subtracts its width plus margin. Example: 600 wide,
                // others taking 450, own margin 6 leaves 144.
                foreach (ToolStripItem item in Owner.Items)
                {
                    if (item.IsOnOverflow)
                    {
                        continue;
                    }

                    if (item == this)
                    {
                        textboxCount++;
                        freeSpace -= item.Margin.Horizontal;
                        continue;
                    }

                    // only visible items take space on the parent
                    if (item.Visible)
                    {
                        // item.Width includes Item.Margin.Horizontal
                        freeSpace = freeSpace - item.Width - item.Margin.Horizontal;
                    }
                }

                if (textboxCount > 1)
                {
                    freeSpace /= textboxCount;
                }

                // Never narrower than the label's default width, even when the strip has no spare
                // room.
                if (freeSpace < DefaultSize.Width)
                {
                    // can't be smaller than internal textbox DefaultSize.Width
                    freeSpace = DefaultSize.Width;
                }

                // Height comes from the base calculation; only the width is replaced.
                var preferredSize = base.GetPreferredSize(constrainingSize);
                preferredSize.Width = freeSpace;
                return preferredSize;
            }
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMonitors();
        }

        /// <summary>
        /// Opened from the Monitors item that the Measurements menu installs.
        /// </summary>
        private void ShowMonitors()
        {
            modernTabControlMeasurements.ActivateControl(Resources.TabMonitors, true);
        }

        /// <summary>
        /// Shows help for this view's own context.
        /// </summary>
        public void ShowContextHelp()
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Target of the per-function models' help requests; shows the given topic.
        /// </summary>
        public void ShowContextHelp(HelpContextId id)
        {
            helpContextProvider1.ShowHelp(this, id);
        }


        /// <summary>
        /// True only when the active tab's Tag is a BenchModeMeasurementBase whose results accept
        /// imported data and the bench mode is idle. Any other control or Tag gives false.
        /// </summary>
        public override bool CanImport
        {
            get
            {
                var canImport = false;
                var control = modernTabControlMeasurements.GetActiveControl();
                if (control?.Tag is BenchModeMeasurementBase model)
                {
                    canImport = model.Results.CanImportData && _benchMode.IsIdle;
                }

                return canImport;
            }

        }

        /// <summary>
        /// Same test as CanImport, using the results' clear-or-export permission.
        /// </summary>
        public override bool CanClearOrExport
        {
            get
            {
                var canExport = false;
                var control = modernTabControlMeasurements.GetActiveControl();
                if (control?.Tag is BenchModeMeasurementBase model)
                {
                    canExport = model.Results.CanClearOrExportData && _benchMode.IsIdle;
                }

                return canExport;
            }
        }

        /// <summary>
        /// Does nothing unless the active tab's Tag is a measurement model. The dialog is modal to
        /// the main form and disposed when it closes.
        /// </summary>
        public override void OnImportDataMenu()
        {
            var control = modernTabControlMeasurements.GetActiveControl();
            if (control?.Tag is BenchModeMeasurementBase model)
            {
                using (var dialog = new ImportDataDialog(model.Results.ImportExportResultsList, model.Results.ImportData))
                {
                    dialog.ShowDialog(InstanceMgr.MainForm);
                }
            }
        }

        /// <summary>
        /// Opens the export dialog for the active tab's results list, modal to the main form. It
        /// does nothing when the active tab has no measurement model.
        /// </summary>
        public override void OnExportDataMenu()
        {
            var control = modernTabControlMeasurements.GetActiveControl();
            if (control?.Tag is BenchModeMeasurementBase model)
            {
                using (var dialog = new ExportDataDialog(model.Results.ImportExportResultsList, false))
                {
                    dialog.ShowDialog(InstanceMgr.MainForm);
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Leaves the field alone and raises nothing when the default comparer finds the values
        /// equal. Otherwise it assigns the value and raises PropertyChanged with the caller's name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removed first so a state change during teardown cannot reach OnStateChanged
                // after its controls are disposed.
                Facade.OmManager.Instance.Statebase.RemovePropertiesAction(OnStateChanged);
         
                // Unhooked before the tab control is disposed, so disposing it cannot trigger
                // modernTabControlMeasurements_ActiveControlChanged.
                modernTabControlMeasurements.ActiveControlChanged -= modernTabControlMeasurements_ActiveControlChanged;
                modernTabControlMeasurements.Dispose();

                // Mirrors every subscription made in the constructor. Clearing _benchMode
                // afterwards makes a second Dispose skip this block.
                if (_benchMode != null)
                {
                    _benchMode.MeasurementCollection.OnMeasurementProgress -= MeasurementCollectionOnOnMeasurementProgress;
                    _benchMode.IsRunningChanged -= BenchModeOnIsRunningChanged;
                    _benchMode.MeasurementCollection.MeasurementStopped -= BenchModeOnMeasurementStopped;
                    _benchMode.ActiveDisplayIndexChanged -= BenchModeOnActiveDisplayIndexChanged;
                    _benchMode.AnalyzerSettings.RegulationSettingsInternal
                        .IsStartedChanged -= RegulationOnIsStartedChanged;
                    _benchMode = null;
                }

                _wpfMessagesObserver?.Dispose();
                _wpfMessagesObserver = null;

                // break the Element Host's WPF Binding
                spsControl1.DataContext = null;
                // Dispatcher work is run at ContextIdle priority after the DataContext is cleared
                // and before the SPS model below is disposed.
                Utility.DoWpfEvents(Handle, spsControl1.Dispatcher, System.Windows.Threading.DispatcherPriority.ContextIdle);

                // dispose SPS control model - effectively eliminate all WPF models and views below
                if(_spsUiModel != null)
                {
                    if (spsControl1 != null)
                    {
                        spsControl1.Visibility = Visibility.Collapsed;
                    }

                    // The SPS model is disposed while the control is collapsed and unbound.
                    _spsUiModel.Dispose();
                    _spsUiModel = null;
                }

                // dispose of the sps results model first 
                _spsResultsUiModel?.Dispose();
                _spsResultsUiModel = null;
                
                // The menu items may still sit in a Measurements menu if
                // RemoveMeasurementMenuItems was not called before this.
                foreach (var item in _functionMenuItems.Values)
                {
                    item.Dispose();
                }

                // Disposes the per-function UI models; the panels in the values are not disposed
                // here.
                foreach (var model in _models.Keys)
                {
                    model.Dispose();
                }

                _models.Clear();

                if (_progressBrush != null)
                {
                    _progressBrush.Dispose();
                    _progressBrush = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        /// <summary>
        /// Used only by PromptUserForSweepDefinitionFileName, which sets the filter before each
        /// showing.
        /// </summary>
        private OpenFileDialog openFileDialog1;

        private APToolStrip apToolStrip1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonPrint;
        private ToolStripButton toolStripButtonAddToSequence;

        /// <summary>
        /// Fills the area right of elementHost1 and hosts the Monitors and function tabs. Its
        /// ActiveControlChanged handler is wired in InitializeComponent.
        /// </summary>
        private ModernTabControl modernTabControlMeasurements;
        private System.Windows.Forms.ToolTip toolTip1;
        private HelpContextProvider helpContextProvider1;

        /// <summary>
        /// Docked at the left with spsControl1 as its child. OnStateChanged resizes it to the tab
        /// control's height.
        /// </summary>
        private Components.WPF.Common.ElementHostEx elementHost1;
        private Components.WPF.SignalPathSetup.SpsPanelControl spsControl1;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.modernTabControlMeasurements = new ModernTabControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.elementHost1 = new Components.WPF.Common.ElementHostEx();
            this.spsControl1 = new Components.WPF.SignalPathSetup.SpsPanelControl();
            this.apToolStrip1 = new APToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddToSequence = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modernTabControlMeasurements
            // 
            this.modernTabControlMeasurements.BackButtonEnabled = true;
            this.modernTabControlMeasurements.BackButtonToolTipText = "";
            this.modernTabControlMeasurements.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(118)))), ((int)(((byte)(131)))));
            this.modernTabControlMeasurements.ColorMode = DalleVex.Components.APColorMode.BenchTest;
            this.helpContextProvider1.SetContextId(this.modernTabControlMeasurements, DalleVex.FenmeVio.UserModel.HelpContextId.Unknown);
            this.modernTabControlMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modernTabControlMeasurements.FixedSizedItems = false;
            this.modernTabControlMeasurements.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.modernTabControlMeasurements.Location = new System.Drawing.Point(297, 0);
            this.modernTabControlMeasurements.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.modernTabControlMeasurements.Name = "modernTabControlMeasurements";
            this.modernTabControlMeasurements.ShowBackButton = false;
            this.modernTabControlMeasurements.ShowDropDown = false;
            this.modernTabControlMeasurements.ShowHideButton = false;
            this.modernTabControlMeasurements.ShowUndockButton = false;
            this.modernTabControlMeasurements.Size = new System.Drawing.Size(392, 644);
            this.modernTabControlMeasurements.TabIndex = 1;
            this.modernTabControlMeasurements.Title = "Measurements";
            this.modernTabControlMeasurements.TitleVisible = true;
            this.modernTabControlMeasurements.ActiveControlChanged += new System.EventHandler(this.modernTabControlMeasurements_ActiveControlChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wav";
            this.openFileDialog1.Title = "Choose Waveform File";
            // 
            // elementHost1
            // 
            this.elementHost1.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.elementHost1, DalleVex.FenmeVio.UserModel.HelpContextId.Unknown);
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Left;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(297, 644);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Child = this.spsControl1;
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.White;
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.BenchTestToolStrip;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Unknown);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.Silver;
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.Silver;
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.toolStripButtonPrint,
            this.toolStripButtonAddToSequence});
            this.apToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStrip1.Size = new System.Drawing.Size(1288, 25);
            this.apToolStrip1.TabIndex = 2;
            this.apToolStrip1.Text = "apToolStrip1";
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator4, -1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator4.Visible = false;
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonPrint.ImageIndex = 16;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonPrint, 16);
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(94, 22);
            this.toolStripButtonPrint.Text = "Show Report";
            this.toolStripButtonPrint.Visible = false;
            // 
            // toolStripButtonAddToSequence
            // 
            this.toolStripButtonAddToSequence.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonAddToSequence.ImageIndex = 10;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddToSequence, 10);
            this.toolStripButtonAddToSequence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddToSequence.Name = "toolStripButtonAddToSequence";
            this.toolStripButtonAddToSequence.Size = new System.Drawing.Size(117, 22);
            this.toolStripButtonAddToSequence.Text = "Add to Sequence";
            this.toolStripButtonAddToSequence.Visible = false;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // BenchTestView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.modernTabControlMeasurements);
            this.Controls.Add(this.elementHost1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "BenchTestView";
            this.Size = new System.Drawing.Size(689, 644);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
