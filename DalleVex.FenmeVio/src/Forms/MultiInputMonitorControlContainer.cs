/*
 * Hosts one time-domain or frequency-domain monitor control per input in a single-column table,
 * and lets the whole set either dock into a host or float in its own window. Connect builds the
 * rows from the model's MonitorSettings and subscribes to each input's active flag and to the
 * project lock. UpdateVisibility then splits the height evenly among the active inputs. Undocking
 * moves the table panel into a FloatingMultiInputWindow. Docking moves that window's first control
 * back into this container before closing the window, and the FormClosed handler detaches and
 * disposes it. Dispose removes the subscriptions that Connect made.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Services;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.UiServices;

namespace DalleVex.FenmeVio.Forms
{
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.FenmeVio.UserModel.Measurements;
    using DalleVex.FenmeVio.UserModel.Monitors;

    internal class MultiInputMonitorControlContainer : UserControl, ISignalMonitorWindow, IDockableWindow, IDockableWindowBase
    {
        /// <summary>
        /// Minimum size of the floating window: the width is fixed at 500, and the height is 300
        /// per active input, so three active inputs need at least 900 pixels.
        /// </summary>
        private const int MINFLOATINGHEIGHT = 300;
        private const int MINFLOATINGWIDTH = 500;

        /// <summary>
        /// Set by Connect. Docking, undocking, IsDocked and preference access all dereference it,
        /// so Connect must run before any of them.
        /// </summary>
        private SignalMonitorModelBase _model;
        private IInputSignalMonitorDockHost _dockHost;
        private IBoolKind_ReadOnly _projectLocked;
        /// <summary>
        /// Holds the settings of whichever model type Connect recognised. It stays null for other
        /// model types, and then UpdateVisibility does nothing.
        /// </summary>
        private IEnumerable<IMultiInputSignalMonitor> _monitorSettings;
        private FloatingMultiInputWindow _floatingWindow;
        /// <summary>
        /// True when the model was already undocked at Connect. The first Undock treats this like
        /// leaving the docked state, so the monitors still get UndockResult, and then the flag is
        /// cleared.
        /// </summary>
        private bool _wasMonitorUndockedAtConnect;
        private IContainer components;

        public MultiInputMonitorControlContainer()
        {
            InitializeComponent();
            // Starts true, so closing the floating window redocks the panel unless Dispose clears
            // the flag first.
            DockOnClose = true;
        }

        public void Connect(SignalMonitorModelBase model, IInputSignalMonitorDockHost host)
        {
            _model = model;
            _model.Connect(this);
            // Captured before any dock or undock call, because the first Undock reads it.
            _wasMonitorUndockedAtConnect = !_model.IsDocked;
            _dockHost = host;
            // Only ScopeMonitorModel and FftMonitorModel produce rows. Each setting gets its own
            // control in column 0 at row i, in the order MonitorSettings yields them.
            if (model is ScopeMonitorModel scopeModel)
            {
                _monitorSettings = scopeModel.MonitorSettings;
                int i = 0;
                foreach (var s in scopeModel.MonitorSettings)
                {
                    s.IsInputActive.ValueChanged += IsInputActiveOnValueChanged;
                    var control = new SignalMonitorControlTimeDomain() { Dock = DockStyle.Fill };
                    control.Connect(scopeModel, s);
                    // UpdateVisibility later finds each row through setting.Input.ToIndex(). This
                    // enumeration order must therefore match those indices, or the wrong control
                    // is shown or hidden.
                    apTableLayoutPanel1.SetCellPosition(control, new TableLayoutPanelCellPosition(0, i++));
                    apTableLayoutPanel1.Controls.Add(control);
                }
            }

            if (model is FftMonitorModel spectrumModel)
            {
                _monitorSettings = spectrumModel.MonitorSettings;
                int i = 0;
                foreach (var s in spectrumModel.MonitorSettings)
                {
                    s.IsInputActive.ValueChanged += IsInputActiveOnValueChanged;
                    var control = new SignalMonitorControlFreqDomain() { Dock = DockStyle.Fill };
                    control.Connect(spectrumModel, s);
                    apTableLayoutPanel1.SetCellPosition(control, new TableLayoutPanelCellPosition(0, i++));
                    apTableLayoutPanel1.Controls.Add(control);
                }
            }

            // The flag is kept so that Dispose can detach the handler. Its changes enable or
            // disable the context menus of all monitors.
            _projectLocked = State.Facade.OmManager.Instance.Statebase.ProjectLocked;
            _projectLocked.ValueChanged += OnProjectLockedChanged;

            // Applies the starting row heights and visibility at once, instead of waiting for the
            // first change to an active flag.
            UpdateVisibility();
        }

        private void IsInputActiveOnValueChanged(object sender, System.EventArgs e)
        {
            UpdateVisibility();
        }

        /// <summary>
        /// Returns whatever control sits at that row of the single column, or null if the cell is
        /// empty.
        /// </summary>
        public Control GetControl(int index)
        {
            return apTableLayoutPanel1.GetControlFromPosition(0, index);
        }

        /// <summary>
        /// Recounted on every call, so it reflects the current flags. The floating minimum height
        /// and the row percentages both depend on it.
        /// </summary>
        private int NumActiveInputs
        {
            get
            {
                int count = 0;
                foreach (var setting in _monitorSettings)
                {
                    if (setting.IsInputActive.Value)
                    {
                        count++;
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// The active rows share 100 percent equally and the inactive rows collapse to 0. With two
        /// inputs both active, each row gets 50; with only one active, it gets 100 and the other
        /// gets 0. When no input is active, the count is 0, but the division is never reached
        /// because only active rows divide by it.
        /// </summary>
        private void UpdateVisibility()
        {
            if (_monitorSettings != null)
            {
                int activeSettings = NumActiveInputs;
                // Layout is suspended so that all the row style changes apply in one pass at
                // ResumeLayout.
                apTableLayoutPanel1.SuspendLayout();
                foreach (var setting in _monitorSettings)
                {
                    int index = setting.Input.ToIndex();
                    var ctrl = apTableLayoutPanel1.GetControlFromPosition(0, index);
                    if (ctrl != null)
                    {
                        ctrl.Visible = setting.IsInputActive.Value;
                    }

                    // RowStyles is indexed by the input index, so that index must be below the
                    // number of row styles; InitializeComponent adds three.
                    apTableLayoutPanel1.RowStyles[index].SizeType = SizeType.Percent;
                    apTableLayoutPanel1.RowStyles[index].Height = setting.IsInputActive.Value ? 100f / activeSettings : 0;
                }

                if (_floatingWindow != null)
                {
                    // The minimum height follows the active count: two active inputs give 500 by
                    // 600, and none active gives 500 by 0.
                    _floatingWindow.MinimumSize = new Size(MINFLOATINGWIDTH, MINFLOATINGHEIGHT * activeSettings);
                }

                apTableLayoutPanel1.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Reports a fixed preferred size of width 0 and height 260, whatever size is proposed.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(0, 260);
        }

        private void OnProjectLockedChanged(object sender, System.EventArgs e)
        {
            // Reads the lock value from the statebase again instead of from the sender. The menus
            // are enabled only while the project is unlocked.
            SetContextMenuEnableState(!State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value);
        }

        private void SetContextMenuEnableState(bool enable)
        {
            ForEachSignalMonitor(sigMon => sigMon.SetContextMenuEnableState(enable));
        }

        private void ForEachSignalMonitor(System.Action<SignalMonitorControl> action)
        {
            // Only direct children of the table that are SignalMonitorControl instances get the
            // action; other controls are skipped.
            foreach(var ctrl in apTableLayoutPanel1.Controls)
            {
                if (ctrl is SignalMonitorControl sigMon)
                {
                    action(sigMon);
                }
            }
        }

        string ISignalMonitorWindow.Name
        {
            get
            {
                // Falls back to a fixed name until Connect supplies a model.
                if (_model == null)
                {
                    return "SignalMonitor";
                }

                return _model.Name;
            }
        }

        public void CloseFloatingWindow()
        {
            // Closing raises FormClosing, which redocks the panel while DockOnClose is true, and
            // then FormClosed, which disposes the window and clears the field.
            _floatingWindow?.Close();
        }

        private void InitializeComponent()
        {
            this.apTableLayoutPanel1 = new FenmeVio.Controls.ApTableLayoutPanel();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            this.apTableLayoutPanel1.ColumnCount = 1;
            this.apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.apTableLayoutPanel1.Dock = DockStyle.Fill;
            this.apTableLayoutPanel1.Location = new Point(0, 0);
            this.apTableLayoutPanel1.Margin = new Padding(0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            this.apTableLayoutPanel1.RowCount = 2;
            this.apTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.apTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.apTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.apTableLayoutPanel1.Size = new Size(513, 457);
            this.apTableLayoutPanel1.TabIndex = 0;
            // 
            // MultiInputMonitorControlContainer
            // 
            this.AutoScaleDimensions = new SizeF(10F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "MultiInputMonitorControlContainer";
            this.Size = new Size(513, 457);
            this.ResumeLayout(false);
        }

        private FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;

        private void FloatingWindowOnFormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes the floating window, the panel is redocked unless DockOnClose
            // has been cleared, as Dispose does.
            if (DockOnClose)
            {
                ((IDockableWindowBase)this).Dock();
            }
        }

        private void FloatingWindowOnResizeEnd(object sender, System.EventArgs e)
        {
        }

        private void FloatingWindowOnFormClosed(object sender, FormClosedEventArgs e)
        {
            // All three handlers are removed before disposing. The field is then set to null so
            // that a later Undock builds a new window.
            _floatingWindow.FormClosing -= FloatingWindowOnFormClosing;
            _floatingWindow.FormClosed -= FloatingWindowOnFormClosed;
            _floatingWindow.ResizeEnd -= FloatingWindowOnResizeEnd;

            _floatingWindow.Dispose();
            _floatingWindow = null;
        }

        public bool DockOnClose { get; set; }

        void IDockableWindowBase.Dock()
        {
            InvokeServices.DoInvoke(() =>
                {
                    this.Focus();
                    // alreadyDocked is true only when the model reports docked and no floating
                    // window exists. In every other case the monitors receive DockResult.
                    var alreadyDocked = _model.IsDocked && _floatingWindow == null;
                    _model.IsDocked = true;
                    if (!alreadyDocked)
                    {
                        ForEachSignalMonitor(sigMon => sigMon.DockResult());
                    }

                    // The panel must leave the floating window before Close is called, because
                    // FormClosed disposes that window together with any child controls still
                    // inside it.
                    if (_floatingWindow != null && _floatingWindow.Controls.Count > 0)
                    {
                        this.Controls.Add(_floatingWindow.Controls[0]);
                        _floatingWindow.Close();
                    }

                    // The host is told last, after the panel is back in this container.
                    _dockHost?.DockSignalMonitor(this);
                });
        }

        private void UndockControls(bool wasDocked)
        {
            // Does nothing when a floating window already exists, so repeated undocks never create
            // a second window.
            if (_floatingWindow == null)
            {
                _floatingWindow = new FloatingMultiInputWindow(_model.Name)
                {
                    FormBorderStyle = FormBorderStyle.Sizable,
                    MinimumSize = new Size(MINFLOATINGWIDTH, MINFLOATINGHEIGHT * NumActiveInputs),
                    ShowIcon = false,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent,
                    Text = _model.Name,
                    WindowState = FormWindowState.Normal
                };
                _floatingWindow.FormClosed += FloatingWindowOnFormClosed;
                _floatingWindow.FormClosing += FloatingWindowOnFormClosing;
                _floatingWindow.ResizeEnd += FloatingWindowOnResizeEnd;
                // Adding the panel to the floating window removes it from this container, because
                // a control has only one parent.
                _floatingWindow.Controls.Add(this.apTableLayoutPanel1);

                // Monitors get UndockResult only when leaving the docked state, or on the first
                // float after Connect found the model undocked.
                if (wasDocked)
                {
                    ForEachSignalMonitor(sigMon => sigMon.UndockResult());
                }

                _floatingWindow.Show(InstanceMgr.MainForm);
            }
        }

        void IDockableWindowBase.Undock()
        {
            InvokeServices.DoInvoke(() =>
            {

                this.Focus();
                // The flag is read before IsDocked is set to false, because after that the docked
                // state can no longer show whether the monitors need UndockResult.
                UndockControls(_model.IsDocked || _wasMonitorUndockedAtConnect);
                _wasMonitorUndockedAtConnect = false;
                _model.IsDocked = false;
                _dockHost?.UpdateSelectedMonitor();
            });
        }

        public bool IsDocked { get { return _model.IsDocked; } }

        public bool IsVisible
        {
            get
            {
                // A floating monitor always counts as visible. A docked one asks the host, or uses
                // its own Visible property when no host is set.
                return InvokeServices.DoInvoke<bool>(() => IsDocked ? _dockHost != null ? _dockHost.IsMonitorVisible(this) : this.Visible : true);

            }
        }

        void ISignalMonitorWindow.Show()
        {
            InvokeServices.DoInvoke(() =>
            {
                // A docked monitor is shown by running Dock again, which also informs the host. A
                // floating one is raised and activated. An undocked monitor with no window is left
                // alone.
                if (IsDocked)
                {
                    ((IDockableWindowBase)this).Dock();
                    return;
                }

                // When the monitor floats, the floating window that holds its panel is
                // brought to the front.
                _floatingWindow?.BringToFront();
                _floatingWindow?.Activate();
            });
        }

        public void Minimize()
        {
            InvokeServices.DoInvoke(() =>
            {
                // Minimize, Maximize and Restore act only on the floating window; while the
                // monitor is docked they do nothing.
                if (_floatingWindow != null)
                {
                    _floatingWindow.WindowState = FormWindowState.Minimized;
                }
            });
        }

        public void Maximize()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_floatingWindow != null)
                {
                    _floatingWindow.WindowState = FormWindowState.Maximized;
                }
            });
        }

        public void Restore()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_floatingWindow != null)
                {
                    _floatingWindow.WindowState = FormWindowState.Normal;
                }
            });
        }

        private int GetWindowPreference(string prefName)
        {
            // In the designer no preference is read and 0 is returned. Otherwise the value is
            // keyed by the model name and the preference name.
            if (DesignMode)
            {
                return 0;
            }

            int val;
            SystemPreferences.Instance.GetNamedItemPreferenceInt(_model.Name, prefName, out val);
            return val;
        }

        private void SetWindowPreference(string prefName, int prefVal)
        {
            if (!DesignMode)
            {
                SystemPreferences.Instance.StoreNamedItemPreferenceInt(_model.Name, prefName, prefVal);
            }
        }

        /// <summary>
        /// The getter prefers the live floating window's width and falls back to the stored
        /// preference when there is no window. The setter always stores the preference, and also
        /// resizes the window when one exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedWidth
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Width ?? GetWindowPreference("WindowSizeX"));
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    SetWindowPreference("WindowSizeX", value);
                    if (_floatingWindow != null)
                    {
                        _floatingWindow.Width = value;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the same pattern as UndockedWidth, using the WindowSizeY preference and the
        /// window height.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedHeight
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Height ?? GetWindowPreference("WindowSizeY"));
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    SetWindowPreference("WindowSizeY", value);
                    if (_floatingWindow != null)
                    {
                        _floatingWindow.Height = value;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the same pattern as UndockedWidth, using the WindowLocationX preference and the
        /// window's left edge.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedLeft
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Left ?? GetWindowPreference("WindowLocationX"));
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    SetWindowPreference("WindowLocationX", value);
                    if (_floatingWindow != null)
                    {
                        _floatingWindow.Left = value;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the same pattern as UndockedWidth, using the WindowLocationY preference and the
        /// window's top edge.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedTop
        {
            get
            {
                return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Top ?? GetWindowPreference("WindowLocationY"));
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    SetWindowPreference("WindowLocationY", value);
                    if (_floatingWindow != null)
                    {
                        _floatingWindow.Top = value;
                    }
                });
            }
        }

        /// <summary>
        /// Both handlers ignore displayControl and forward to the host, so _dockHost must be set
        /// before either is called.
        /// </summary>
        public void DockDisplayControl(DisplayControl displayControl) { _dockHost.DockSignalMonitor(this); }

        public void UndockDisplayControl(DisplayControl displayControl) { _dockHost.UpdateSelectedMonitor(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleared before closing, so the closing floating window does not redock into a
                // container that is being disposed. After that, the handlers on the lock flag and
                // on each input's active flag are detached.
                DockOnClose = false;
                CloseFloatingWindow();
                if (_projectLocked != null)
                {
                    _projectLocked.ValueChanged -= OnProjectLockedChanged;
                    _projectLocked = null;
                }

                if (_monitorSettings != null)
                {
                    foreach (var setting in _monitorSettings)
                    {
                        setting.IsInputActive.ValueChanged -= IsInputActiveOnValueChanged;
                    }
                }

                _monitorSettings = null;
                _model = null;
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A form that restores its saved bounds on load and saves them after each resize and on close,
    /// keyed by the model name it is given. An empty name turns off both the restoring and the
    /// saving.
    /// </summary>
    internal class FloatingMultiInputWindow : Form
    {
        private const int WmExitSizeMove = 0x0232;

        private readonly string _windowPrefKey;
        private bool _firstLoad = true;

        public FloatingMultiInputWindow(string modelName)
        {
            _windowPrefKey = modelName;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (_windowPrefKey.Length > 0)
            {
                WindowUtilities.RestoreWindowPreferences(this, _windowPrefKey);
            }

            // Because _firstLoad is cleared here, the message is sent at most once even if OnLoad
            // runs again. It is not sent at all while InstanceMgr reports that the application is
            // not running.
            if (_firstLoad && InstanceMgr.IsRunning)
            {
                Win32ImportMethods.SendMessage(this.Handle, WmExitSizeMove, 0, System.IntPtr.Zero);
                _firstLoad = false;
            }
        }

        protected override void OnResizeEnd(System.EventArgs e)
        {
            // Saves the bounds before the base call raises ResizeEnd, so the stored bounds are
            // already current when subscribers run.
            if (_windowPrefKey.Length > 0)
            {
                WindowUtilities.SaveWindowPreferences(this, _windowPrefKey);
            }

            base.OnResizeEnd(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_windowPrefKey.Length > 0)
            {
                WindowUtilities.SaveWindowPreferences(this, _windowPrefKey);
            }

            base.OnFormClosed(e);
        }
    }
}
