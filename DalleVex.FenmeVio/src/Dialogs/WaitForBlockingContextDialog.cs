/*
 * Runs a caller's work delegate while showing a modal progress dialog, and keeps the window
 * responsive during that blocking work. The delegate is invoked synchronously from OnLoad and
 * receives UpdateStatus as its progress callback. UpdateStatus advances the bars, pumps chosen
 * window messages and throws CancelException once cancellation is flagged. When AutoClose is set,
 * the dialog closes itself after the delegate returns or fails, and any exception is kept in
 * Exception. A lock-guarded static instance lets RequestCancelFromApi flag the live dialog. Nested
 * BlockingAction types wrap this dialog or a sequence dialog and are handed out by a lazily built
 * factory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Interop;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.Win32;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Common.Dialogs;
using DalleVex.Components;
using Microsoft.Win32;
using DalleVex.Common.Controls;
using DalleVex.Om.Common;
using DalleVex.Om.RealTime;
using DalleVex.FenmeVio.State;
using Facade = DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using MeasurementProgressEventHandler = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.MeasurementProgressEventHandler;
#pragma warning disable 219

namespace DalleVex.FenmeVio.Dialogs
{
    internal class WaitForBlockingContextDialog : Form
    {
        /// <summary>
        /// Guards _instance, which the delegate-taking constructors set, Dispose clears and
        /// RequestCancelFromApi reads.
        /// </summary>
        private static readonly object InstanceLock = new object();
        /// <summary>
        /// Overwritten by OnLocationChanged on every move of any instance, so it holds the most
        /// recent dialog position.
        /// </summary>
        internal static Point LastLocation = Point.Empty;
        /// <summary>
        /// Points at the most recently constructed dialog that was given a delegate; the
        /// parameterless constructor alone does not register itself here.
        /// </summary>
        private static WaitForBlockingContextDialog _instance;
        /// <summary>
        /// Built on the first read of BlockingActionFactory and reused afterwards.
        /// </summary>
        private static WaitDialogActionFactory _factory;

        /// <summary>
        /// StartMeasurement invokes this once, passing UpdateStatus as the progress callback.
        /// </summary>
        private readonly Action<MeasurementProgressEventHandler> _startDel = null;
        /// <summary>
        /// Result views that the Prev and Next buttons cycle through; when null, the navigation
        /// strip stays hidden.
        /// </summary>
        private readonly IGraph[] _results = null;
        /// <summary>
        /// Kept so Dispose can detach the ValueChanged handler; it is assigned only when results
        /// are supplied.
        /// </summary>
        private ICustomKind_ReadWrite<AudibleMonitorSettings> _audibleMonitorSettings;

        /// <summary>
        /// Set by the Cancel button, by F12 or by RequestCancelFromApi, and polled through
        /// CancelRequested on each UpdateStatus call.
        /// </summary>
        private bool _cancelRequested;

        private const string DefaultWindowPrefKey = "WaitForBlockingContextDialog";

        public WaitForBlockingContextDialog()
        {
            _cancelRequested = false;
            WindowPreferencesName = string.Empty;
            InitializeComponent();
            // Readings are throttled by default while the delegate runs; callers may clear this
            // before the dialog is shown.
            ThrottleTimeDomainReadings = true;
        }

        /// <summary>
        /// Only sets a flag. Cancellation takes effect at the delegate's next UpdateStatus call,
        /// which throws CancelException.
        /// </summary>
        public static void RequestCancelFromApi()
        {
            lock (InstanceLock)
            {
                if (_instance != null)
                {
                    _instance._cancelRequested = true;
                }
            }
        }

        /// <summary>
        /// When true, UpdateStatus runs the OmManager idle work on each call, except for messages
        /// that contain the waveform progress text.
        /// </summary>
        public bool DoIdle { get; set; }
        /// <summary>
        /// When true, UpdateStatus also pumps WPF messages along with mouse and keyboard input.
        /// </summary>
        public bool WpfMessages { get; set; }

        /// <summary>
        /// Creates the factory on first access and returns that same factory on every later read.
        /// </summary>
        public static IBlockingActionFactory BlockingActionFactory => _factory ?? (_factory = new WaitDialogActionFactory());

        public WaitForBlockingContextDialog(Action<MeasurementProgressEventHandler> startDel) : this(null, startDel)
        {
        }

        public WaitForBlockingContextDialog(IGraph[] results, Action<MeasurementProgressEventHandler> startDel) : this()
        {
            _startDel = startDel;
            _results = results;
            AutoClose = true;

            // By default the form ends 8 pixels below the Cancel button. With more than one result
            // it ends at the bottom of the navigation strip instead.
            var buttonBottom = buttonCancel.Bottom + 8;

            if (_results != null)
            {
                // Navigation appears only with two or more results, because a single result has
                // nothing to step to.
                apToolStripNavigation.Visible = _results.Length > 1;
                groupBox1.Visible = _results.Length > 1;
                if (_results.Length > 1)
                {
                    buttonBottom = apToolStripNavigation.Bottom;
                }

                // Subscribes so the monitor button image follows the setting; the next call sets
                // the initial image.
                _audibleMonitorSettings = Facade.OmManager.Instance.Statebase.AudibleMonitorSettings;
                _audibleMonitorSettings.ValueChanged += AudibleMonitorSettings_ValueChanged;
                UpdateAudibleMonitorButton();
            }
            else
            {
                apToolStripNavigation.Visible = false;
                groupBox1.Visible = false;
            }

            // Fits the client height to the visible controls. For example, a Cancel button bottom
            // of 100 with at most one result gives a height of 108.
            ClientSize = new Size(ClientSize.Width, buttonBottom);

            // Registers this dialog so RequestCancelFromApi can reach it.
            lock (InstanceLock)
            {
                _instance = this;
            }
        }

        /// <summary>
        /// Two separate bars are stacked, and the style is chosen by which bar is visible. The
        /// getter reports the style of the visible bar.
        /// </summary>
        public ProgressBarStyle ProgressStyle
        {
            get
            {
                if (progressMarquee.Visible)
                {
                    return progressMarquee.Style;
                }

                return progressBlocks.Style;
            }

            set
            {
                if (value == ProgressBarStyle.Marquee)
                {
                    progressMarquee.Visible = true;
                    progressBlocks.Visible = false;
                }
                else
                {
                    progressBlocks.Visible = true;
                    progressMarquee.Visible = false;
                }
            }
        }

        public int ProgressValue
        {
            get => progressBlocks.Value;
            set
            {
                // Both bars receive the value, so switching style keeps the same position. The
                // getter reads the block bar even in marquee mode.
                progressBlocks.Value = value;
                progressMarquee.Value = value;

                // Mirrors progress onto the main window's taskbar icon, shown as indeterminate
                // while the marquee bar is visible.
                InstanceMgr.MainForm.UpdateWindowsIconProgress(progressBlocks.Visible ? TbpFlag.Normal : TbpFlag.Indeterminate, value);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The dialog closes at once only if the delegate has already thrown the cancel, or has
            // finished and AutoClose is set. Otherwise the flag waits for the next UpdateStatus
            // call.
            _cancelRequested = true;
            if (_cancelThrown || _taskCompleted && AutoClose)
            {
                Close();
            }
        }

        /// <summary>
        /// Also true when the global GUI canceller flags the current operation; ResetCancel clears
        /// only the local flag.
        /// </summary>
        public bool CancelRequested => _cancelRequested || GUIOperationCanceller.CancelCurrentOperation;

        public void ResetCancel()
        {
            _cancelRequested = false;
        }

        public string WindowPreferencesName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // When the main form is hidden, the dialog goes off screen instead of restoring its
            // saved placement.
            if (InstanceMgr.MainForm.Visible)
            {
                WindowUtilities.RestoreWindowPreferences(this, string.IsNullOrEmpty(WindowPreferencesName)
                                                                   ? DefaultWindowPrefKey
                                                                   : WindowPreferencesName);
            }
            else
            {
                AppUtils.MoveWindowOffscreen(this);
            }

            // The dialog is shown and painted before the delegate runs, so it is visible during
            // the blocking work. StartMeasurement returns only after the delegate finishes.
            Show();
            Utility.PeekAndPumpMessages(IntPtr.Zero, Utility.PeekAndPumpMessageType.PaintMessages, false);
            StartMeasurement();
            Utility.PeekAndPumpMessages(IntPtr.Zero, Utility.PeekAndPumpMessageType.PaintMessages, false);
            // Paired with PopModal in OnFormClosed.
            ComponentDispatcher.PushModal();
        }
        public bool AutoClose { get; set; }

        public bool CancelEnabled
        {
            get => buttonCancel.Enabled;
            set => buttonCancel.Enabled = value;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Ensure that there are no forms or images hanging around that could render
            // They might only draw an empty box since they were probably destroyed already
            Utility.PeekAndPumpMessages(IntPtr.Zero,(Utility.PeekAndPumpMessageType.AllMessages), false);

            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Clears the taskbar progress, then saves placement under the same key that OnLoad
            // restores from.
            InstanceMgr.MainForm.UpdateWindowsIconProgress(TbpFlag.NoProgress, 0);

            WindowUtilities.SaveWindowPreferences(this, string.IsNullOrEmpty(WindowPreferencesName) ?
                                                          DefaultWindowPrefKey : WindowPreferencesName);

            base.OnFormClosed(e);
            ComponentDispatcher.PopModal();
        }


        /// <summary>
        /// Highest percent reported so far, which keeps the bar from moving backwards except on an
        /// explicit reset to zero.
        /// </summary>
        private double _prevPercent = 0;
        public Exception Exception { get; private set; }

        /// <summary>
        /// Once set, later UpdateStatus calls return at once so the delegate can unwind, and the
        /// Cancel button is allowed to close the form.
        /// </summary>
        private bool _cancelThrown = false;

        /// <summary>
        /// Progress callback handed to the work delegate. It is called on the UI thread from inside
        /// the delegate, so it pumps messages itself.
        /// </summary>
        private void UpdateStatus(double percent, string message)
        {
            if (_cancelThrown) return;
            // A non-positive value resets to 0; otherwise the value is raised to at least the
            // previous one and capped at 100. With a previous 40: 30 gives 40, 120 gives 100, and
            // -5 gives 0 and resets the baseline.
            percent = Math.Min(100.0, percent <= 0.0 ? 0.0 : Math.Max(percent, _prevPercent));
            _prevPercent = percent;

            // Mouse and keyboard messages are always pumped, so Cancel clicks and F12 reach the
            // form during the work.
            Utility.PeekAndPumpMessageType peekTypes = Utility.PeekAndPumpMessageType.MouseMessages | Utility.PeekAndPumpMessageType.KeyboardMessages;
            if (WpfMessages) peekTypes |= Utility.PeekAndPumpMessageType.WpfMessages;

            if (DoIdle && !message.Contains(Properties.Resources.ProgressMessageWaveform))
            {
                Facade.OmManager.Instance.DoIdleWork();
            }

            // Paint messages are pumped only when the value or text changes. ProgressValue is an
            // int, so 40.5 against a current 40 still counts as a change.
            if ((Math.Abs(ProgressValue - percent) > 0.0) || (labelStatus.Text != message))
            {
                peekTypes |= Utility.PeekAndPumpMessageType.PaintMessages;
            }

            // The fraction is dropped, so 40.9 shows as 40.
            ProgressValue = (int) percent;
            labelStatus.Text = message;


            // When wrapped text needs more height, the label grows and pushes the bar, the button
            // and the form down by the same amount. The label never shrinks back.
            Size size = labelStatus.GetPreferredSize(labelStatus.Size);
            if (size.Height > labelStatus.Height)
            {
                int dy = Math.Max(0, size.Height - labelStatus.Height);
                labelStatus.Height += dy;
                progressBlocks.Top += dy;
                buttonCancel.Top += dy;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + dy);
            }

            // Cancel is checked after pumping, so a click handled in this pump counts now. The
            // thrown exception is caught in StartMeasurement.
            Utility.PeekAndPumpMessages(IntPtr.Zero, peekTypes, false);
            if (CancelRequested == true)
            {
                _cancelThrown = true;
                throw new CancelException();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Records the position in the shared static so other code can read it.
            LastLocation = Location;
        }


        private void buttonPrev_Click(object sender, EventArgs e)
        {
            ShowNextAvailableResult(false);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            ShowNextAvailableResult(true);
        }

        private void ShowNextAvailableResult(bool goForwards)
        {
            // Finds the index of the first visible result; if none is visible, the index equals
            // Length.
            int currentIndex = 0;
            foreach (IGraph r in _results)
            {
                // Each result must be a ResultBase, or this cast throws.
                ResultBase result = (ResultBase)r;
                if (result.IsVisible)
                {
                    break;
                }
                currentIndex++;
            }

            int newIndex = currentIndex;

            if (goForwards)
            {
                newIndex += 1;
            }
            else
            {
                newIndex -= 1;
            }

            // Adding Length first keeps the index non-negative, because C# % keeps the sign of the
            // dividend. With 3 results and index 0 going back: (-1+3)%3 = 2. If none is visible
            // going forward: (4+3)%3 = 1.
            newIndex = ( newIndex + _results.Length )% _results.Length;

            // An already docked result is shown; otherwise it is docked.
            if (_results[newIndex].IsDocked)
            {
                _results[newIndex].Show();
            }
            else
            {
                _results[newIndex].Dock();
            }

        }
        private bool _taskCompleted;
        public bool ThrottleTimeDomainReadings;
        private void StartMeasurement()
        {
            // The delegate runs synchronously. Any exception, including CancelException, is stored
            // in Exception instead of propagating, and callers read it through
            // BlockingAction.Exception.
            try
            {
                if (ThrottleTimeDomainReadings)
                {
                    Facade.OmManager.Instance.ThrottleReadings(true);
                }
                _startDel(UpdateStatus);
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
            finally
            {
                // The finally block runs on success and on failure alike. DialogResult reflects
                // the cancel flag at that moment, even if the delegate completed, and throttling
                // is always switched off.
                _taskCompleted = true;
                if (AutoClose)
                {
                    DialogResult = _cancelRequested ? DialogResult.Cancel : DialogResult.OK;
                    Close();
                }
                Facade.OmManager.Instance.ThrottleReadings(false);
            }
        }

        private void WaitForBlockingContextDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 acts like Cancel; KeyPreview lets the form see the key before any focused
            // control.
            if (e.KeyCode == Keys.F12)
            {
                _cancelRequested = true;
            }
        }


        private void toolStripButtonAudibleMonitorOnOff_Click(object sender, EventArgs e)
        {
            AudibleMonitorHelper.ToggleMonitorState();
        }
        private void AudibleMonitorSettings_ValueChanged(object sender, EventArgs e)
        {
            UpdateAudibleMonitorButton();
        }

        private void UpdateAudibleMonitorButton()
        {
            // Reads the setting from the statebase directly instead of the stored field.
            AudibleMonitorSettings settings = Facade.OmManager.Instance.Statebase.AudibleMonitorSettings.Value;
            toolStripButtonAudibleMonitorOnOff.Image = settings.Enabled ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_audibleMonitorSettings != null)
                {
                    _audibleMonitorSettings.ValueChanged -= AudibleMonitorSettings_ValueChanged;
                    _audibleMonitorSettings = null;
                }

                components?.Dispose();
            }

            // Runs even when disposing is false, so RequestCancelFromApi no longer reaches any
            // dialog afterwards.
            lock (InstanceLock)
            {
                _instance = null;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Button buttonCancel;
        private Label labelStatus;
        private APProgressBar progressBlocks;
        private ImageManager imageManager1;
        private GroupBox groupBox1;
        private ProgressBar progressMarquee;
        private APToolStrip apToolStripNavigation;
        private ToolStripLabel toolStripLabelViews;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonPrev;
        private ToolStripButton toolStripButtonNext;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButtonAudibleMonitorOnOff;

        /// <summary>
        /// Creates both progress bars and the navigation strip; sizes and positions come from the
        /// resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitForBlockingContextDialog));
            this.buttonCancel = new Button();
            this.labelStatus = new Label();
            this.imageManager1 = new ImageManager(this.components);
            this.apToolStripNavigation = new APToolStrip();
            this.toolStripLabelViews = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonPrev = new ToolStripButton();
            this.toolStripButtonNext = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripButtonAudibleMonitorOnOff = new ToolStripButton();
            this.groupBox1 = new GroupBox();
            this.progressMarquee = new ProgressBar();
            this.progressBlocks = new APProgressBar();
            this.apToolStripNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.buttonCancel.Cursor = Cursors.Arrow;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.imageManager1.SetAPImageList(this.labelStatus, "(none)");
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.Name = "labelStatus";
            // 
            // apToolStripNavigation
            // 
            this.imageManager1.SetAPImageList(this.apToolStripNavigation, "ImageManager");
            this.apToolStripNavigation.CheckedGradientEndColor = Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.CheckedGradientStartColor = Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.ClickThrough = true;
            this.apToolStripNavigation.ColorMode = APColorMode.Custom;
            this.apToolStripNavigation.CustomImageList = null;
            resources.ApplyResources(this.apToolStripNavigation, "apToolStripNavigation");
            this.apToolStripNavigation.GradientEndColor = Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.GradientStartColor = Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.GripStyle = ToolStripGripStyle.Hidden;
            this.apToolStripNavigation.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabelViews,
                this.toolStripSeparator1,
                this.toolStripButtonPrev,
                this.toolStripButtonNext,
                this.toolStripSeparator2,
                this.toolStripLabel1,
                this.toolStripButtonAudibleMonitorOnOff});
            this.apToolStripNavigation.Name = "apToolStripNavigation";
            this.apToolStripNavigation.SelectedGradientEndColor = Color.FromArgb(60, 88, 104);
            this.apToolStripNavigation.SelectedGradientStartColor = Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabelViews
            // 
            this.toolStripLabelViews.ForeColor = Color.Black;
            this.apToolStripNavigation.SetImageIndex(this.toolStripLabelViews, -1);
            this.toolStripLabelViews.Name = "toolStripLabelViews";
            resources.ApplyResources(this.toolStripLabelViews, "toolStripLabelViews");
            // 
            // toolStripSeparator1
            // 
            this.apToolStripNavigation.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonPrev
            // 
            this.toolStripButtonPrev.ForeColor = Color.Black;
            resources.ApplyResources(this.toolStripButtonPrev, "toolStripButtonPrev");
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonPrev, 35);
            this.toolStripButtonPrev.Name = "toolStripButtonPrev";
            this.toolStripButtonPrev.Click += new EventHandler(this.buttonPrev_Click);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.ForeColor = Color.Black;
            resources.ApplyResources(this.toolStripButtonNext, "toolStripButtonNext");
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonNext, 36);
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // toolStripSeparator2
            // 
            this.apToolStripNavigation.SetImageIndex(this.toolStripSeparator2, -1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = Color.Black;
            this.apToolStripNavigation.SetImageIndex(this.toolStripLabel1, -1);
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripButtonAudibleMonitorOnOff
            // 
            this.toolStripButtonAudibleMonitorOnOff.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAudibleMonitorOnOff.ForeColor = Color.Black;
            this.toolStripButtonAudibleMonitorOnOff.Image = Properties.Resources.toggle_switch_OFF;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonAudibleMonitorOnOff, -1);
            resources.ApplyResources(this.toolStripButtonAudibleMonitorOnOff, "toolStripButtonAudibleMonitorOnOff");
            this.toolStripButtonAudibleMonitorOnOff.Name = "toolStripButtonAudibleMonitorOnOff";
            this.toolStripButtonAudibleMonitorOnOff.Click += new EventHandler(this.toolStripButtonAudibleMonitorOnOff_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // progressMarquee
            // 
            resources.ApplyResources(this.progressMarquee, "progressMarquee");
            this.progressMarquee.Name = "progressMarquee";
            this.progressMarquee.Style = ProgressBarStyle.Marquee;
            // 
            // progressBlocks
            // 
            resources.ApplyResources(this.progressBlocks, "progressBlocks");
            this.progressBlocks.Name = "progressBlocks";
            // 
            // WaitForBlockingContextDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.progressMarquee);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBlocks);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.apToolStripNavigation);
            this.Cursor = Cursors.WaitCursor;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForBlockingContextDialog";
            this.ShowInTaskbar = true;
            this.KeyDown += new KeyEventHandler(this.WaitForBlockingContextDialog_KeyDown);
            this.apToolStripNavigation.ResumeLayout(false);
            this.apToolStripNavigation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region ProgressDialogBlockingAction

        /// <summary>
        /// Adapts the dialog to BlockingAction. Start shows it modally, which runs the action
        /// inside OnLoad and returns once the dialog closes.
        /// </summary>
        private class ProgressDialogBlockingAction : BlockingAction
        {
            private WaitForBlockingContextDialog _progressDialog;

            /// <summary>
            /// autoClose is passed straight through to the dialog's AutoClose.
            /// </summary>
            public ProgressDialogBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoClose)
                : base(action, null)
            {
                _progressDialog = new WaitForBlockingContextDialog(action)
                {
                    AutoClose = autoClose
                };
            }

            /// <summary>
            /// This path leaves AutoClose true, as set by the dialog's constructor.
            /// </summary>
            public ProgressDialogBlockingAction(IGraph[] graphs, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false)
                : base(action, graphs)
            {
                _progressDialog = new WaitForBlockingContextDialog(graphs, action);
                _progressDialog.WpfMessages = wpfMessages;
            }

            /// <summary>
            /// The action name doubles as the window-preferences key; an empty name falls back to
            /// the default key.
            /// </summary>
            public override string ActionName
            {
                get => _progressDialog.WindowPreferencesName;
                set => _progressDialog.WindowPreferencesName = value;
            }

            public override void Start()
            {
                // Blocks until the dialog closes.
                _progressDialog.ShowDialog(InstanceMgr.MainForm);
            }

            public override void End()
            {
                // Pending messages are pumped before and after closing, and then the main form is
                // reactivated. Another End is queued, and that repeat stops once the dialog is
                // nulled or has no handle.
                if (_progressDialog != null && _progressDialog.IsHandleCreated)
                {
                    Utility.PeekAndPumpMessages(_progressDialog.Handle, Utility.PeekAndPumpMessageType.AllMessages, false);
                    _progressDialog.Close();
                    Utility.PeekAndPumpMessages(_progressDialog.Handle, Utility.PeekAndPumpMessageType.AllMessages, false);
                    InstanceMgr.MainForm.Activate();

                    InvokeServices.BeginInvoke((InvokeServices.NoArgumentDelegate)End);
                }
            }

            public override void Dispose()
            {
                // Nulling the field makes a later End skip its work.
                _progressDialog.Dispose();
                _progressDialog = null;
            }

            public override bool CancelEnabled
            {
                get => _progressDialog.CancelEnabled;
                set => _progressDialog.CancelEnabled = value;
            }

            public override void ResetCancel()
            {
                _progressDialog.ResetCancel();
            }

            public override bool CancelRequested => _progressDialog.CancelRequested;

            public override Exception Exception => _progressDialog.Exception;

            public override bool IsProgressLengthConstant
            {
                // Constant length means the block bar; false switches to the marquee bar.
                get => _progressDialog.ProgressStyle != ProgressBarStyle.Marquee;
                set => _progressDialog.ProgressStyle = value ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            }

            public override bool ThrottleTimeDomainReadings
            {
                get => _progressDialog.ThrottleTimeDomainReadings;
                set => _progressDialog.ThrottleTimeDomainReadings = value;
            }
        }
        #endregion

        #region SequenceProgressDialogBlockingAction

        /// <summary>
        /// Delegates to the sequence execution dialog. Exception, progress length and throttling
        /// are plain properties not linked to that dialog, and Exception has no setter, so it stays
        /// null.
        /// </summary>
        private class SequenceProgressDialogBlockingAction : BlockingAction
        {
            private WaitForSequenceExecutionDialog _dialog;

            public SequenceProgressDialogBlockingAction(Action<MeasurementProgressEventHandler> action)
                : base(action, null)
            {
                _dialog = new WaitForSequenceExecutionDialog(InstanceMgr.MainForm.ProjectUiModel, action);
            }

            public override void Start()
            {
                // Hands the modal run entirely to the sequence dialog.
                _dialog.ShowModalAndThrowExceptions();
            }

            public override void End()
            {
                // No need and may result in a hung dialog
            }

            public override void Dispose()
            {
                // Null-safe, so a second Dispose does nothing.
                _dialog?.Dispose();
                _dialog = null;
            }

            public override bool CancelEnabled
            {
                get => _dialog.CancelEnabled;
                // The sequence dialog exposes a method rather than a setter for enabling Cancel.
                set => _dialog.EnableCancelButton(value);
            }

            public override void ResetCancel()
            {
                _dialog.ResetCancel();
            }

            public override bool CancelRequested => _dialog.CancelRequested;

            public override Exception Exception { get; }
            public override bool IsProgressLengthConstant { get; set; }
            public override bool ThrottleTimeDomainReadings { get; set; }
        }

        #endregion

        /// <summary>
        /// Three creation paths: a plain progress action, a progress action with result navigation,
        /// and a sequence action.
        /// </summary>
        private class WaitDialogActionFactory : IBlockingActionFactory
        {
            /// <summary>
            /// autoCleanup maps to the dialog's AutoClose.
            /// </summary>
            public BlockingAction CreateBlockingAction(Action<MeasurementProgressEventHandler> action, bool autoCleanup = true)
            {
                return new ProgressDialogBlockingAction(action, autoCleanup);
            }

            public BlockingAction CreateBlockingAction(IGraph[] graphs, Action<MeasurementProgressEventHandler> action, bool wpfMessages = false)
            {
                return new ProgressDialogBlockingAction(graphs, action, wpfMessages);
            }

            public BlockingAction CreateBlockingSequenceAction(Action<MeasurementProgressEventHandler> action)
            {
                return new SequenceProgressDialogBlockingAction(action);
            }

        }
    }
}
