/*
 * Hosts one measurement's editing view under a title bar with a back button, and keeps a static
 * cache of one view per view type plus two slots for the current and previous view shown. A view
 * is bound to a measurement by ConnectMeasurement and unbound by DisconnectMeasurement, which
 * mirror each other's event subscriptions, and SwitchContext swaps the binding in place.
 * OnShowMeasurementView decides which views stay connected when another is shown: at most the
 * current view and one previous view on the same signal path. Start, analyze and batch requests
 * raised by the measurement all funnel into DoBatchOperation, which runs the work in a modal
 * waiting dialog and reports failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media.Imaging;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Core;
using DalleVex.Om.Common;
using static DalleVex.Common.Controls.Utility;
using static DalleVex.Common.InvokeServices;
using Point = System.Drawing.Point;

namespace DalleVex.FenmeVio.Forms
{
    internal class BaseSequenceView : UserControl, IContextHelpContainer
    {
        #region Static members

        // NOTE: the static members and methods in this class all have to do with
        // managing instances of this class and allowing immediate access to the active view.

        private static readonly Dictionary<Type, BaseSequenceView>                         Instances   = new Dictionary<Type, BaseSequenceView>();
        /// <summary>
        /// Sentinel for an empty slot; both parts are null, and slots are tested against it with
        /// Equals.
        /// </summary>
        private static readonly KeyValuePair<BaseSequenceView, BaseMeasurement>            NoView      = new KeyValuePair<BaseSequenceView, BaseMeasurement>(null, null);
        /// <summary>
        /// The pair keeps the measurement seen when the view was shown, because one cached view per
        /// type is rebound to other measurements by SwitchContext.
        /// </summary>
        private static          KeyValuePair<BaseSequenceView, BaseMeasurement>            _currentView = NoView;
        private static          KeyValuePair<BaseSequenceView, BaseMeasurement>            _previousView = NoView;

        /// <summary>
        /// Returns the cached view for the type, creating it on first use; the type's first public
        /// constructor must take no arguments, because it is invoked with null.
        /// </summary>
        public static BaseSequenceView GetCurrentView(Type viewType)
        {
            // Use it if there's an instance otherwise create one.
            if (!Instances.TryGetValue(viewType, out BaseSequenceView seqView))
            {
                seqView = (BaseSequenceView) viewType.GetConstructors()[0].Invoke(null);
                Instances[viewType] = seqView;
                // Lets a disposed view drop out of the cache so the next call builds a fresh one.
                seqView.Disposed += instance_Disposed;
            }

            return seqView;
        }

        public static void OnShowMeasurementView(BaseSequenceView view)
        {
            // Showing the same view with the same measurement again changes nothing.
            if (ReferenceEquals(_currentView.Key, view) && ReferenceEquals(_currentView.Value, view.Measurement))
            {
                return;
            }

            // First view after start-up or a reset: nothing to compare with, so no previous view
            // is kept.
            if (_currentView.Equals(NoView))
            {
                _currentView = new KeyValuePair<BaseSequenceView, BaseMeasurement>(view, view.Measurement);
                return;
            }

            // An older previous view that differs from the new view and its measurement, is still
            // connected and is not the current view gets disconnected, so no more than two views
            // stay bound.
            if (!_previousView.Equals(NoView) && !ReferenceEquals(_previousView.Key, view) && !ReferenceEquals(_previousView.Value, view.Measurement) && _previousView.Key.IsConnected && !ReferenceEquals(_previousView.Key, _currentView.Key))
            {
                _previousView.Key.DisconnectMeasurement();
            }

            // When the new measurement shares the current one's SignalPath object, the current
            // view is kept connected as the back target. Example: A on path P, then B on P, gives
            // previous A, current B; then C on path Q disconnects A and B and leaves only C.
            if (_currentView.Key.IsConnected && ReferenceEquals(view.Measurement.ContextRecord.SignalPath, _currentView.Value.ContextRecord?.SignalPath))
            {
                _previousView = _currentView;
            }
            else
            {
                // A different path drops the current view, unless the same cached instance is
                // being reused for the new measurement.
                if (_currentView.Key.IsConnected && !ReferenceEquals(_currentView.Key, view))
                {
                    _currentView.Key.DisconnectMeasurement();
                }
                _previousView = NoView;
            }

            _currentView = new KeyValuePair<BaseSequenceView, BaseMeasurement>(view, view.Measurement);
            // Closes the back target's child windows, such as its advanced settings dialog.
            _previousView.Key?.CloseChildWindows();
        }

        /// <summary>
        /// Clears whichever slot holds the disposed measurement so neither slot keeps pointing at
        /// it.
        /// </summary>
        public static void OnMeasurementDisposed(BaseMeasurement meas)
        {
            if (ReferenceEquals(_currentView.Value, meas))
            {
                _currentView = NoView;
            }
            else if (ReferenceEquals(_previousView.Value, meas))
            {
                _previousView = NoView;
            }
        }

        /// <summary>
        /// True only when both slots are filled, the previous view is still connected, its
        /// measurement has a context record, and both measurements share the same SignalPath
        /// object.
        /// </summary>
        public static bool HasPreviousView => !_currentView.Equals(NoView) && !_previousView.Equals(NoView) && _previousView.Key.IsConnected && !ReferenceEquals(_previousView.Value.ContextRecord, null) && ReferenceEquals(_previousView.Value.ContextRecord.SignalPath, _currentView.Value.ContextRecord.SignalPath);

        /// <summary>
        /// Back navigation: a signal path setup view returns to the remembered measurement, any
        /// other view opens the test proxy for its setup context.
        /// </summary>
        private void ShowPreviousView()
        {
            if (Measurement.Type == MeasurementType.SignalPathSetup)
            {
                _previousView.Value.Show();
            }
            else
            {
                MainWindow.Project.GetTestProxy(SetupContext).Show();
            }
        }

        private static void instance_Disposed(object sender, EventArgs e)
        {
            BaseSequenceView seqView = (BaseSequenceView) sender;
            seqView.Disposed -= instance_Disposed;
            // The cache key is the runtime type passed to GetCurrentView, which is the sender's
            // own type.
            Instances.Remove(sender.GetType());
        }

        internal static void CloseAllViews()
        {
            // Iterates a copy, because each Dispose raises instance_Disposed, which removes
            // entries from Instances.
            foreach (BaseSequenceView seqView in Instances.Values.ToArray())
            {
                seqView.DisconnectMeasurement();
                seqView.Dispose();
            }

            _previousView = NoView;
            _currentView = NoView;
        }

        #endregion
        
        #region .ctor etc

        public BaseSequenceView()
        {
            InitializeComponent();

            // Without a running instance manager MainWindow stays null; OnLoad checks for that,
            // but connecting a measurement uses MainWindow directly.
            if (InstanceMgr.IsRunning)
            {
                MainWindow = InstanceMgr.MainForm;
            }

            errorProviderWarnings.Icon = DalleVex.Common.Controls.StaticResources.Warning;
        }

        public void ShowContextHelp()
        {
            helpContextProvider.ShowHelp(this, null);
        }
        
        public void ShowContextHelp(HelpContextId id)
        {
            helpContextProvider.ShowHelp(this, id);
        }


        #endregion

        #region Members

        /// <summary>
        /// Created on first request and set back to null once it closes or is disposed.
        /// </summary>
        private AdvancedSettingsDialog _advancedSettingsDialog;

        private IContainer components;
        protected APToolStrip toolStrip1;
        protected ToolStripButton toolStripButtonGo;
        protected ToolStripLabel toolStripLabelTitle;
        protected Panel panelView;
        protected HelpContextProvider helpContextProvider;
        protected ErrorProvider errorProvider1;
        private OpenFileDialog openFileDialog1;
        protected ErrorProvider errorProviderWarnings;

        protected MainForm MainWindow { get; }

        public MeasurementContextKind ContextRecord { get; private set; }

        public BaseMeasurement Measurement { get; private set; }

        protected SignalPathSetupContext SetupContext { get; private set; }

        protected bool IsConnected { get; set; }

        public global::FenmeVio.UiModel.MeasurementUiModel UiModel { get; private set; }

        /// <summary>
        /// Key for the Blocker that stops the back button from re-entering while a navigation is in
        /// progress.
        /// </summary>
        private const string BackButton = "BackButton";

        #endregion

        #region Part of constructor

        /// <summary>
        /// Binds the view to a measurement; every subscription made here is removed again in
        /// DisconnectMeasurement. Measurement must be set before the UI model is created, and
        /// ContextRecord before UpdateMeasurementName, because each reads the field set before it.
        /// </summary>
        protected virtual void ConnectMeasurement(BaseMeasurement meas)
        {
            Measurement = meas;
            Measurement.OnStartMeasurement += MeasurementOnOnStartMeasurement;
            Measurement.OnStartAnalyze += MeasurementOnOnStartAnalyze;
            Measurement.OnStartGenerator += MeasurementOnOnStartGenerator;
            Measurement.OnRunBatch += MeasurementOnOnRunBatch;
            Measurement.Disposing += OnMeasurementDisposing;
            // The UI model is created per binding and disposed in DisconnectMeasurement.
            UiModel = global::FenmeVio.UiModel.MeasurementUiModel.Create(Measurement);
            MainWindow.StatusBar.StatusText = string.Format(ResourceService.GetString(ResourceString.MeasurementActive), Measurement.Name);

            if (Measurement is SignalPathSetupMeasurement spsMeas)
            {
                // Signal path setup measurements also register an editor with the dialog service,
                // built from this view and the new UI model.
                DialogService.Instance.SpsEditor = new SignalPathSetupEditor(this, spsMeas, UiModel.AdvancedSettingsParams);
            }

            ContextRecord = meas.ContextRecord;
            SetupContext = ContextRecord.SetupContext;
            UpdateMeasurementName();

            // Set up the persistent event handlers.
            ContextRecord.Name.ValueChanged += Name_ValueChanged;
            BackColor = UiThemeManager.Instance.Panel2Theme.ControlBackColor;
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLocked_ValueChanged;
            // Applies the current project lock state at once, since the handler above only reacts
            // to later changes.
            UpdateLockedControls(OmManager.Instance.Statebase.ProjectLocked.Value);
            UpdateHelpId();
            IsConnected = true;
        }

        private void OnMeasurementDisposing(object sender, EventArgs e)
        {
            // The measurement is captured first because DisconnectMeasurement sets Measurement to
            // null, and the static slots are then cleared by reference.
            BaseMeasurement meas = Measurement;
            DisconnectMeasurement();
            OnMeasurementDisposed(meas);
        }

        private void MeasurementOnOnRunBatch(object sender, BaseMeasurement.RunBatchEventArgs args)
        {
            // Lets the measurement run a batch through this view; the result is handed back on the
            // event args.
            args.Success = RunBatchMeasurement(args.GenerateOnly, args.StartFn);
        }

        private void MeasurementOnOnStartGenerator(object sender, MeasurementActionEventArgs args)
        {
            // Generator requests use the same non-analyze path as ordinary starts.
            args.Result = StartMeasurement(args.DoAction, false);
        }

        private void MeasurementOnOnStartAnalyze(object sender, MeasurementActionEventArgs args)
        {
            args.Result = StartMeasurement(args.DoAction, true);
        }

        private void MeasurementOnOnStartMeasurement(object sender, MeasurementActionEventArgs args)
        {
            args.Result = StartMeasurement(args.DoAction, false);
        }

        #endregion

        public void SwitchContext(BaseMeasurement measurement)
        {
            // Already bound to this measurement's context record, so there is nothing to rebind.
            if (ReferenceEquals(measurement.ContextRecord, ContextRecord))
            {
                return;
            }

            // WM_SETREDRAW with zero stops the panel painting while its controls are unbound and
            // rebound, avoiding flicker of half-built content.
            SuspendLayout();
            // Disable redraw for the panel
            NativeMethods.SendMessage(panelView.Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

            DisconnectMeasurement();
            ConnectMeasurement(measurement);
            IsConnected = true;

            ResumeLayout(true);
            // Enable redraw for the panel
            NativeMethods.SendMessage(panelView.Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            panelView.Invalidate(true);
            PeekAndPumpMessages(Handle, PeekAndPumpMessageType.WpfMessages, true);
        }

        protected virtual void DisconnectMeasurement()
        {
            // Unsubscribed unconditionally; every other step checks for null first, so the method
            // also copes with a view that was never connected.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLocked_ValueChanged;
            if (ContextRecord != null)
            {
                ContextRecord.Name.ValueChanged -= Name_ValueChanged;
                ContextRecord = null;
            }

            SetupContext = null;

            // The dialog is closed while UiModel still exists, so its close handler can still
            // re-enable the advanced settings on the model.
            if (_advancedSettingsDialog != null)
            {
                _advancedSettingsDialog.Close();
            }

            if (Measurement != null)
            {
                Measurement.OnStartMeasurement -= MeasurementOnOnStartMeasurement;
                Measurement.OnStartAnalyze -= MeasurementOnOnStartAnalyze;
                Measurement.OnStartGenerator -= MeasurementOnOnStartGenerator;
                Measurement.OnRunBatch -= MeasurementOnOnRunBatch;
                Measurement.Disposing -= OnMeasurementDisposing;
                Measurement = null;
            }

            if (UiModel != null)
            {
                UiModel.Dispose();
                UiModel = null;
            }

            // Runs after every unsubscription above, on the view itself.
            EventBindings.CheckIfAllBindingsCleared(this);
            IsConnected = false;
            PeekAndPumpMessages(Handle, PeekAndPumpMessageType.WpfMessages, true);
        }

        #region IMeasurement Members

        /// <summary>
        /// Closes only the advanced settings dialog; the view stays bound.
        /// </summary>
        public virtual void CloseChildWindows()
        {
            if (_advancedSettingsDialog != null)
            {
                _advancedSettingsDialog.Close();
            }
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed unless the
        /// MEASUREMENTIMAGES symbol is defined.
        /// </summary>
        [Conditional("MEASUREMENTIMAGES")]
        public void CaptureAndSave()
        {
            try
            {
                // Images are split into two folders by whether the output domain is digital.
                string subfolder = Measurement.SetupContext.OutputDomain.Value.IsDigital() ? "DigitalImages" : "AnalogImages";
                string folder = @"c:\temp\" + subfolder + "\\";
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                var fileName = Measurement.Type.ToString();
                // Txp measurements are named after the measurement rather than its type, with
                // invalid file name characters turned into '_' and spaces removed.
                if (Measurement.Type == MeasurementType.Txp)
                {
                    fileName = Measurement.Name;
                    foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                    {
                        fileName = fileName.Replace(invalidFileNameChar, '_');
                    }
                    fileName = fileName.Replace(" ", "");
                }

                string fileFullPath = Path.Combine(folder, fileName + ".png");
                var i = 1;
                // Avoids overwriting: if "Level.png" exists the name becomes "Level_1.png", then
                // "Level_2.png", and so on.
                while (File.Exists(fileFullPath))
                {
                    fileFullPath = Path.Combine(folder, string.Format("{0}_{1}.png", fileName, i++));
                }

                foreach (Control control in panelView.Controls)
                {
                    // WPF content inside an ElementHost cannot be captured by DrawToBitmap, so it
                    // goes through the WPF renderer; graph panels are skipped.
                    if (control is ElementHost host)
                    {
                        RenderWpfControlToBitmap(host, fileFullPath);
                    }
                    else if (!(control is GraphPanel))
                    {
                        RenderWinControlToBitmap(control, fileFullPath);
                    }
                }
            }
            catch (Exception)
            {
                // Not much to do if it happens to fail. This is embedded in the code so users will never see it.
            }
        }

        /// <summary>
        /// Draws the control at its full client size into a new bitmap and saves it as PNG.
        /// </summary>
        private void RenderWinControlToBitmap(Control ctl, string filepath)
        {
            using (Bitmap bm = new Bitmap(ctl.Width, ctl.Height))
            {
                ctl.DrawToBitmap(bm, new Rectangle(0, 0, ctl.Width, ctl.Height));
                bm.Save(filepath, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private void RenderWpfControlToBitmap(ElementHost ehost, string filePath)
        {
            using (Bitmap bm = new Bitmap(ehost.Width, ehost.Height))
            {
                // Renders the hosted WPF element at 96 DPI with premultiplied alpha, at the host's
                // pixel size.
                var renderTargetBitmap = new RenderTargetBitmap(ehost.Width, ehost.Height, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                renderTargetBitmap.Render(ehost.Child);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));
                    encoder.Save(memoryStream);
                    // The stream is rewound so Image.FromStream reads the PNG from its start.
                    memoryStream.Position = 0;

                    // need to do this to make transparent areas of pictures opaque.
                    using (Graphics g = Graphics.FromImage(bm))
                    using (Image backImage = Image.FromStream(memoryStream))
                    {
                        // Filling with the view's BackColor first gives transparent pixels the
                        // view's background once the rendered image is drawn over it.
                        g.Clear(BackColor);
                        g.DrawImage(backImage, 0, 0);
                    }
                }

                bm.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        #endregion

        private void Name_ValueChanged(object sender, EventArgs e)
        {
            UpdateMeasurementName();
        }

        protected void UpdateMeasurementName()
        {
            Text = ContextRecord.Name.Value;
            toolStripLabelTitle.Text = ContextRecord.Name.Value;
            string contextType = ResourceService.GetString(ContextRecord.ContextType);
            // The tooltip adds the context type only when it differs from the name: name "Level 2"
            // with type "Level" gives "Level 2 (Level)", while a name equal to the type is shown
            // alone.
            toolStripLabelTitle.ToolTipText = string.CompareOrdinal(contextType, toolStripLabelTitle.Text) != 0
                ? toolStripLabelTitle.Text + " (" + contextType + ")" : toolStripLabelTitle.Text;

            // Removes one trailing character per pass until the label's top is no greater than its
            // height; the tooltip keeps the untruncated text set above.
            while (toolStripLabelTitle.Bounds.Top > toolStripLabelTitle.Height)
            {             // truncate the name if it's too wide
                toolStripLabelTitle.Text = toolStripLabelTitle.Text.Substring(0, toolStripLabelTitle.Text.Length - 1);
            }
        }

        private void ProjectLocked_ValueChanged(object sender, EventArgs e)
        {
            UpdateLockedControls(OmManager.Instance.Statebase.ProjectLocked.Value);
        }

        /// <summary>
        /// Hook for derived views; it receives the lock state on connect and on every change.
        /// </summary>
        protected virtual void UpdateLockedControls(bool isLocked)
        {
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The status text set during ConnectMeasurement is cleared only when a measurement is
            // bound and a main window exists.
            if (Measurement == null)
            {
                return;
            }

            if (MainWindow != null)
            {
                MainWindow.StatusBar.StatusText = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The dialog is torn down before the designer components.
                DisposeAdvancedSettingsDialog();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void UpdateBackButton()
        {
            if (Measurement == null)
            {
                return;
            }

            // Fetches, or creates if none is cached, the view registered for this measurement's
            // view type.
            Type viewType = SequenceView.GetViewType(Measurement);
            BaseSequenceView previousView = GetCurrentView(viewType);

            string label = string.Empty;
            if (Measurement.Type == MeasurementType.SignalPathSetup)
            {
                // A signal path setup view offers a return only to a previous measurement whose
                // SignalPathName matches that of the cached view's measurement.
                if (HasPreviousView && _previousView.Value.SignalPathName.Equals(previousView.Measurement.SignalPathName))
                {
                    label = _previousView.Value.Name;
                }
            }
            else
            {
                // Any other view always points back to its signal path setup, by name.
                label = ContextRecord.SignalPath.SignalPathSetup.Name.Value;
            }

            // An empty label means there is no target, so the button is disabled and its tooltip
            // cleared.
            if (string.IsNullOrEmpty(label))
            {
                toolStripButtonGo.Enabled = false;
                toolStripButtonGo.ToolTipText = null;
            }
            else
            {
                toolStripButtonGo.Enabled = true;
                toolStripButtonGo.ToolTipText = string.Format(Resources.BackButton, label);
            }
        }

        private void buttonItemNavigateToView_Activate(object sender, EventArgs e)
        {
            // Ignores clicks while a Blocker with the same key is active; the using scope below
            // holds it until navigation returns.
            if (Blocker.IsBlocked(BackButton))
            {
                return;
            }

            using (new Blocker(BackButton))
            {
                OnBackButton();
            }
        }

        protected void OnBackButton()
        {
            // Moves focus off the active control before the view is switched.
            this.SelectNextControl(ActiveControl, true, true, true, true);
            ShowPreviousView();
        }

        #endregion

        #region New Members

        public bool CanImport => Measurement.CanImport;

        public bool CanClearOrExport => Measurement.CanClearOrExport;

        #endregion

        #region Advanced Settings Dialog

        private void DisposeAdvancedSettingsDialog()
        {
            if (_advancedSettingsDialog != null)
            {
                // The handler is detached first so that the Close below does not run
                // advancedSettingsDialog_FormClosed, which would call this method again.
                _advancedSettingsDialog.FormClosed -= advancedSettingsDialog_FormClosed;
                if (_advancedSettingsDialog.IsHandleCreated)
                {
                    _advancedSettingsDialog.Close();
                }
                _advancedSettingsDialog.Dispose();
                _advancedSettingsDialog = null;
            }
        }

        internal virtual void ShowAdvancedSettingsDialog()
        {
            // One dialog is reused while it is open; a closed one has already been disposed and
            // set to null.
            if (_advancedSettingsDialog == null)
            {
                _advancedSettingsDialog = new AdvancedSettingsDialog(UiModel.AdvancedSettingsParams);
                _advancedSettingsDialog.FormClosed += advancedSettingsDialog_FormClosed;
            }
            // Advanced settings are disabled in the UI model while the modeless dialog is open and
            // re-enabled in OnAdvancedSettingsDialogClosed.
            UiModel.EnableAdvanced(false);
            _advancedSettingsDialog.Show(FormExtensions.FindOwnerForm(this));
        }

        protected virtual void OnAdvancedSettingsDialogClosed()
        {
            UiModel?.EnableAdvanced(true);
        }

        private void advancedSettingsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ignores close events from any dialog other than the one currently held.
            if (sender == _advancedSettingsDialog)
            {
                OnAdvancedSettingsDialogClosed();
                DisposeAdvancedSettingsDialog();
                if (Visible)
                {
                    Show();
                }
            }
        }

        #endregion

        #region MVP Event Handling Methods

        /// <summary>
        /// Hook that runs before the base VisibleChanged processing.
        /// </summary>
        protected virtual void OnBeforeVisibleChanged()
        {
        }

        protected virtual void OnVisibleChanged(bool visible)
        {
            // Hiding the view disables and closes its advanced settings dialog.
            if (!visible && _advancedSettingsDialog != null)
            {
                _advancedSettingsDialog.Enabled = false;
                _advancedSettingsDialog.Close();
            }
        }

        /// <summary>
        /// Sealed so the order is fixed: the pre-change hook, then the base handling, which raises
        /// VisibleChanged, then the overload that derived views override, given the new visibility.
        /// </summary>
        protected sealed override void OnVisibleChanged(EventArgs e)
        {
            OnBeforeVisibleChanged();
            base.OnVisibleChanged(e);
            OnVisibleChanged(Visible);
        }

        public void ShowResult(MeasurementResultType resultType)
        {
            // Shows the first result whose view type matches; when none matches nothing happens.
            foreach (ResultBase result in Measurement.ResultCollection)
            {
                if (Equals(result.ViewType, resultType))
                {
                    result.Show();
                    return;
                }
            }
        }
        #endregion

        #region Start Button

        public void ShowView()
        {
            Text = Measurement.Name;
            // Makes this view's context record the active one when it is not already.
            if (ContextRecord != null 
                && !ReferenceEquals(ContextRecord, OmManager.Instance.Statebase.CurrentContextRecord.Value))
            {
                OmManager.Instance.ChangeActiveContext(ContextRecord);
            }
            MainWindow.ShowForm(this);
            MainWindow.StatusBar.StatusText = "";
            UpdateBackButton();
        }

        internal virtual void EnableStartButton(bool enable)
        {
            // The base view has no start button, so this does nothing unless a derived view
            // supplies one.
            if (StartButton != null)
            {
                StartButton.Enabled = enable;
            }
        }

        internal bool RunBatchMeasurement(bool generateOnly, Action<MeasurementProgressEventHandler> startFn = null)
        {
            // Generator-only runs always use the generator start and ignore startFn.
            if (generateOnly)
            {
                return DoBatchOperation(StartBlockingGeneratorOnlyContext, false);
            }

            return DoBatchOperation(startFn ?? StartBlockingContext, false);
        }

        /// <summary>
        /// Runs a start function inside a modal waiting dialog and returns true only when it
        /// finishes without an exception and the dialog closes with OK. analyzeFiles picks which
        /// button is disabled and which error code wraps unknown failures.
        /// </summary>
        internal bool DoBatchOperation(Action<MeasurementProgressEventHandler> startFunction, bool analyzeFiles)
        {
            using (new WaitingCursor())
            {
                bool success = false;
                var type = analyzeFiles ? APError.MeasurementProcessingErrorFilesProblem : APError.MeasurementStartOperationFailure;
                GUIOperationCanceller.Reset();
                // Focus is saved here and restored in the finally block.
                Control oldFocUsed = Utility.GetFocusControl();
                try
                {
                    if (analyzeFiles)
                    {
                        EnableAnalyze(false);
                    }
                    else
                    {
                        EnableStartButton(false);
                    }

                    // The view is shown and its paint messages pumped before the modal dialog
                    // opens, so it is drawn behind the dialog.
                    ShowView();
                    PeekAndPumpMessages(IntPtr.Zero, PeekAndPumpMessageType.PaintMessages, false);
                    // The dialog gets the measurement's graph results along with the start
                    // function, and pumps WPF messages when the measurement's view is WPF-based.
                    using (WaitForBlockingContextDialog dialog = new WaitForBlockingContextDialog(Measurement.ResultCollection.OfType<IGraph>().ToArray(), startFunction) { DoIdle = true, WpfMessages = SequenceView.IsWpf(Measurement.Type) })
                    {
                        DialogResult result = dialog.ShowDialog(this);
                        if (dialog.Exception != null)
                        {
                            Exception exception = dialog.Exception;
                            if (exception is CancelException)
                            {
                                // A cancellation returns false without an error report; the
                                // finally block still restores buttons and focus.
                                return false;   // no dialog needed
                            }

                            // Unwraps exceptions thrown through reflection so the real error is
                            // reported.
                            if (exception is TargetInvocationException)
                            {
                                exception = exception.InnerException;
                            }

                            var apEx = exception as APException;
                            // A source-qualification failure while the Bluetooth analyzer's left
                            // analog input is active is reported as a Bluetooth profile error
                            // instead: HFP or HSP keep the original inner exception, A2DP gets the
                            // not-locked error.
                            if (apEx != null && apEx.ErrorCode == APError.MeasurementSignalPathInputNotQualifiedBySource && SetupContext.IsInputActive(InputConnectorType.BluetoothAnalyzerAnalogLeft))
                            {
                                var wantedProfile = SetupContext.BluetoothProfile.Value;
                                if (wantedProfile.IsHfp() || wantedProfile.IsHsp())
                                {
                                    apEx = ApiExtensions.MakeException(APError.MeasurementSignalPathInputNotQualifiedByBluetoothProfile, apEx.InnerException);
                                }

                                if (wantedProfile == BluetoothProfile.BluetoothProfile_A2dp)
                                {
                                    apEx = ApiExtensions.MakeException(APError.MeasurementSignalPathInputNotLockedOntoBluetoothProfile_A2dp);
                                }
                            }

                            // Errors that are not APException are wrapped with the code chosen at
                            // the top of the method.
                            ErrorService.ReportError(apEx ?? ApiExtensions.MakeException(type, exception), false);
                        }
                        else
                        {
                            success = (result == DialogResult.OK);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException)
                    {
                        ex = ex.InnerException;
                    }

                    if (ex is APException)
                    {
                        ErrorService.ReportError((APException) ex, false);
                    }
                    else
                    {
                        APException apEx = ApiExtensions.MakeException(APError.MeasurementStartOperationFailure, ex);
                        ErrorService.ReportError(apEx, false);
                    }
                }
                finally
                {
                    // Buttons and focus are restored only while the view still has a window
                    // handle.
                    if (IsHandleCreated)
                    {
                        if (analyzeFiles)
                        {
                            EnableAnalyze(true);
                        }
                        else
                        {
                            EnableStartButton(true);
                        }
                        // ReSharper disable once HeuristicUnreachableCode
                        if (oldFocUsed != null)
                        {
                            oldFocUsed.Focus();
                        }
                        PeekAndPumpMessages(Handle, PeekAndPumpMessageType.PaintMessages, false);
                    }
                }
                return success;
            }
        }

        public bool Start()
        {
            // Runs the measurement's own start function, unless the input is a file, in which case
            // generateOnly is true and only the generator is started.
            return DoInvoke(() => RunBatchMeasurement(SetupContext.IsInputFile.Value, Measurement.GetStartFunction()));
        }

        private void StartBlockingContext(MeasurementProgressEventHandler reportProgress)
        {
            ContextRecord.Start(reportProgress, false);
        }

        private void StartBlockingGeneratorOnlyContext(MeasurementProgressEventHandler reportProgress)
        {
            // Same as StartBlockingContext but starts only the generator, passing true instead of
            // false.
            ContextRecord.StartGenerator(reportProgress, true);
        }
        #endregion

        #region Analyze Button

        /// <summary>
        /// case here is to enable the analyze button only and not
        /// the start button
        /// </summary>
        /// <param name="enable">true to enable the analyze
        /// button, false otherwise</param>
        internal virtual void EnableAnalyze(bool enable)
        {
            if (AnalyzeButton != null)
            {
                AnalyzeButton.Enabled = enable;
            }
        }

        /// <summary>
        /// Throws when no file input is configured; otherwise runs the default start with the
        /// analyze button and file error code.
        /// </summary>
        internal bool AnalyzeFiles()
        {
            if (!SetupContext.IsInputFile.Value)
                throw ApiExtensions.MakeException(APError.NoFileInputPathConfigured);

            return DoBatchOperation(StartBlockingContext, true);
        }

        #endregion

        /// <summary>
        /// Derived views override these to expose their buttons; null means the view has none.
        /// </summary>
        protected virtual StartStopButton StartButton => null;
        protected virtual StartStopButton AnalyzeButton => null;

        protected void UpdateHelpId()
        {
            helpContextProvider.SetContextId(this, Measurement.HelpId);
        }

        public bool StartMeasurement(Action<MeasurementProgressEventHandler> startFn, bool analyze)
        {
            // Falls back to starting the bound context record when no start function is given.
            return DoBatchOperation(startFn ?? StartBlockingContext, analyze);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a toolbar holding the back button and the title label, docked above a panel that
        /// fills the rest; the back button's Click is wired to buttonItemNavigateToView_Activate
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelTitle = new System.Windows.Forms.ToolStripLabel();
            this.panelView = new System.Windows.Forms.Panel();
            this.helpContextProvider = new DalleVex.Components.HelpContextProvider(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProviderWarnings = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarnings)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.toolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider.SetContextId(this.toolStrip1, HelpContextId.None);
            this.toolStrip1.CustomImageList = null;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.toolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(75, 109, 130);
            this.toolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(75, 109, 130);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonGo,
            this.toolStripLabelTitle});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.toolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.toolStrip1.Size = new System.Drawing.Size(888, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonGo
            // 
            this.toolStripButtonGo.AutoToolTip = false;
            this.toolStripButtonGo.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonGo.ImageIndex = 178;
            this.toolStrip1.SetImageIndex(this.toolStripButtonGo, 178);
            this.toolStripButtonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGo.Name = "toolStripButtonGo";
            this.toolStripButtonGo.Click += new System.EventHandler(this.buttonItemNavigateToView_Activate);
            this.toolStripButtonGo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonGo.ToolTipText = "Go to Signal Path Settings";
            // 
            // toolStripLabelTitle
            // 
            this.toolStripLabelTitle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelTitle.ForeColor = System.Drawing.Color.White;
            this.toolStrip1.SetImageIndex(this.toolStripLabelTitle, -1);
            this.toolStripLabelTitle.Name = "toolStripLabelTitle";
            this.toolStripLabelTitle.Size = new System.Drawing.Size(165, 22);
            this.toolStripLabelTitle.Text = "Measurement Name";
            // 
            // panelView
            // 
            this.helpContextProvider.SetContextId(this.panelView, HelpContextId.None);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new Point(0, 25);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(888, 539);
            this.panelView.TabIndex = 4;
            // 
            // helpContextProvider
            // 
            this.helpContextProvider.CustomHelpFile = null;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.Title = "Choose Sweep Table File";
            // 
            // errorProviderWarnings
            // 
            this.errorProviderWarnings.ContainerControl = this;
            // 
            // BaseSequenceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider.SetContextId(this, HelpContextId.None);
            this.Controls.Add(this.panelView);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "BaseSequenceView";
            this.Size = new System.Drawing.Size(888, 564);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarnings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
