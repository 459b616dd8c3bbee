using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.FenmeVio.UserModel;
using FarPoint.Win.Spread;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Base of the signal monitors that sit docked in the monitor panel or float in their own
    /// FloatingMeterWindow: the model's dock state, the floating window's size and place (kept
    /// under the monitor's preference name) and the fonts and minimum size of the grids the
    /// monitor shows. A monitor gives its grids (SpreadControls), the control that sets its size
    /// (PrimaryControl) and the toolbar shown in the floating window (MonitorToolbar).
    /// </summary>
    internal class FloatableSignalMeterControl : UserControl, IFloatableMeter, ISignalMonitorWindow
    {
        private readonly string _windowPrefName;
        private SignalMonitorModelBase _model;
        private IInputSignalMonitorDockHost _dockHost;
        private FloatingMeterWindow _floatingWindow;
        private Control _dockedParent;
        private int _lastMinHeight = -1;
        private Size _lastSize;

        /// <summary>The help topics of the monitor and its parts, which the monitors' designer code sets.</summary>
        protected DalleVex.Components.HelpContextProvider helpContextProvider1 = new DalleVex.Components.HelpContextProvider();

        /// <summary>For the designer.</summary>
        public FloatableSignalMeterControl() : this(string.Empty, string.Empty)
        {
        }

        /// <param name="monitorName">The monitor's name: the floating window's title.</param>
        /// <param name="windowPrefName">The name the floating window's size and place are kept under.</param>
        public FloatableSignalMeterControl(string monitorName, string windowPrefName)
        {
            Text = monitorName;
            _windowPrefName = windowPrefName;
        }

        public event EventHandler MinHeightChanged;

        /// <summary>The model gets this window for its API calls; the host docks and shows it.</summary>
        public void Connect(SignalMonitorModelBase model, IInputSignalMonitorDockHost host)
        {
            _model = model;
            _dockHost = host;
            _model.Connect(this);
        }

        #region Size and fonts

        public virtual Font MeterFont
        {
            get { return Font; }
            set
            {
                Font = value;
                SetFonts(value);
            }
        }

        /// <summary>The bottom of the primary control (the whole control without one).</summary>
        public virtual int MinHeight
        {
            get { return PrimaryControl != null ? PrimaryControl.Bottom + Padding.Bottom : Height; }
        }

        /// <summary>The widest grid with its columns, or the primary control's width.</summary>
        public virtual int MinWidth
        {
            get
            {
                int width = SpreadControls.Select(s => FloatingMeterHelper.CalcRequiredGridWidth(s, UsePreferredColumnWidthForCalculations) + s.Margin.Horizontal)
                    .DefaultIfEmpty(0).Max();
                if (PrimaryControl != null)
                    width = Math.Max(width, PrimaryControl.Left + PrimaryControl.Width);
                return width + Padding.Horizontal;
            }
        }

        /// <summary>The control whose size the monitor's size follows.</summary>
        protected virtual Control PrimaryControl => null;

        /// <summary>The grids whose fonts follow the meter font.</summary>
        protected virtual IEnumerable<FpSpread> SpreadControls => Enumerable.Empty<FpSpread>();

        /// <summary>Grid widths count each column's label width instead of its set width.</summary>
        protected virtual bool UsePreferredColumnWidthForCalculations => false;

        /// <summary>The floating window's border.</summary>
        protected virtual FormBorderStyle FloatingWindowBorderStyle => FormBorderStyle.Sizable;

        /// <summary>The toolbar shown in the floating window's tool strip; null for none.</summary>
        protected virtual ToolStrip MonitorToolbar => null;

        /// <summary>A monitor whose model is gone shows nothing valid.</summary>
        public virtual bool IsValid => _model != null && !IsDisposed;

        /// <summary>True while AdjustFontSizeToFit changes the fonts (their resizes are its own).</summary>
        protected bool AdjustingFontSize { get; set; }

        /// <summary>Sets the grids' fonts and row heights, then their columns.</summary>
        protected virtual void SetFonts(Font font)
        {
            foreach (FpSpread spread in SpreadControls)
            {
                FloatingMeterHelper.SetNewGridFont(font, Control.DefaultFont, spread);
            }
            ResizeColumns();
        }

        /// <summary>Fits the grids' columns to the control; tells the host when the minimum height moved.</summary>
        protected virtual void ResizeColumns()
        {
            if (MinHeight != _lastMinHeight)
            {
                FireMinHeightChanged();
            }
        }

        /// <summary>Tells the host that the minimum height changed (rows came or went), so it lays the panel out again.</summary>
        protected void FireMinHeightChanged()
        {
            _lastMinHeight = MinHeight;
            MinHeightChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether the control's size differs from the size this last saw (which it then keeps): a resize
        /// that leaves the size as it was needs no new layout.
        /// </summary>
        protected bool HasSizeChanged
        {
            get
            {
                if (Size == _lastSize)
                {
                    return false;
                }
                _lastSize = Size;
                return true;
            }
        }

        /// <summary>The height a grid needs to show its header and visible rows, with its border.</summary>
        protected static int ComputeSpreadHeight(FpSpread spread)
        {
            var sheet = spread.Sheets[0];
            float height = sheet.ColumnHeader.Visible ? sheet.ColumnHeader.Rows[0].Height : 0;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (sheet.Rows[i].Visible)
                    height += sheet.Rows[i].Height;
            }
            // 4 extra pixels cover the border, as FloatingMeterHelper.SetNewGridFont sizes a grid.
            return (int)height + 4 + spread.Margin.Vertical;
        }

        /// <summary>Scales the meter font by how far the control is larger than its minimum size.</summary>
        public virtual void AdjustFontSizeToFit()
        {
            if (AdjustingFontSize || MinWidth <= 0 || MinHeight <= 0)
                return;
            AdjustingFontSize = true;
            try
            {
                float scale = Math.Min(Width / (float)MinWidth, Height / (float)MinHeight);
                float size = Math.Max(Control.DefaultFont.Size, MeterFont.Size * scale);
                if (Math.Abs(size - MeterFont.Size) > 0.5f)
                {
                    MeterFont = new Font(MeterFont.FontFamily, size, MeterFont.Style);
                }
            }
            finally
            {
                AdjustingFontSize = false;
            }
        }

        public virtual void ResetFonts()
        {
            MeterFont = Control.DefaultFont;
        }

        public void ForceResize()
        {
            AdjustFontSizeToFit();
            PerformLayout();
            Invalidate(true);
        }

        Control IFloatableMeter.Control => this;

        #endregion

        #region Docking

        public virtual bool CanDock => _dockHost != null;

        public bool IsDocked => _model == null || _model.IsDocked;

        /// <summary>Called once the monitor is back in its dock.</summary>
        protected virtual void AfterDock()
        {
            _floatingWindow?.UndoMergeToolbar();
        }

        /// <summary>Called once the monitor floats: its toolbar joins the floating window's.</summary>
        protected virtual void AfterUndock()
        {
            _floatingWindow?.MergeToolbar(MonitorToolbar);
        }

        void IDockableWindowBase.Dock()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_model != null)
                    _model.IsDocked = true;
                if (_floatingWindow != null)
                {
                    AfterDock();
                    FloatingMeterWindow window = _floatingWindow;
                    _floatingWindow = null;
                    window.FormClosed -= FloatingWindowOnFormClosed;
                    (_dockedParent ?? window).Controls.Add(this);
                    Dock = DockStyle.Fill;
                    window.Close();
                    window.Dispose();
                }
                _dockHost?.DockSignalMonitor(this);
            });
        }

        public void Undock()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_floatingWindow == null)
                {
                    _dockedParent = Parent;
                    Form owner = FindForm();
                    _floatingWindow = new FloatingMeterWindow
                    {
                        Text = Text,
                        FormBorderStyle = FloatingWindowBorderStyle,
                        ShowInTaskbar = false,
                        StartPosition = FormStartPosition.Manual,
                        WindowPreferenceKeyName = _windowPrefName
                    };
                    int left = GetWindowPreference("WindowLocationX"), top = GetWindowPreference("WindowLocationY");
                    int width = GetWindowPreference("WindowSizeX"), height = GetWindowPreference("WindowSizeY");
                    if (width > 0 && height > 0)
                        _floatingWindow.Bounds = new Rectangle(left, top, width, height);
                    _floatingWindow.FormClosed += FloatingWindowOnFormClosed;
                    _floatingWindow.DockControl(this, _dockedParent);
                    AfterUndock();
                    _floatingWindow.Show(owner);
                }
                if (_model != null)
                    _model.IsDocked = false;
                _dockHost?.UpdateSelectedMonitor();
            });
        }

        /// <summary>Closing the floating window keeps its bounds and docks the monitor when the host says so.</summary>
        private void FloatingWindowOnFormClosed(object sender, FormClosedEventArgs e)
        {
            var window = (FloatingMeterWindow)sender;
            SetWindowPreference("WindowLocationX", window.Left);
            SetWindowPreference("WindowLocationY", window.Top);
            SetWindowPreference("WindowSizeX", window.Width);
            SetWindowPreference("WindowSizeY", window.Height);
            if (_dockHost == null || _dockHost.DockOnClose)
            {
                ((IDockableWindowBase)this).Dock();
            }
        }

        public bool IsVisible
        {
            get { return InvokeServices.DoInvoke<bool>(() => IsDocked ? _dockHost != null ? _dockHost.IsMonitorVisible(this) : Visible : _floatingWindow != null && _floatingWindow.Visible); }
        }

        void ISignalMonitorWindow.Show()
        {
            InvokeServices.DoInvoke(() =>
            {
                if (IsDocked)
                {
                    ((IDockableWindowBase)this).Dock();
                    return;
                }
                _floatingWindow?.BringToFront();
                _floatingWindow?.Activate();
            });
        }

        public void Minimize()
        {
            SetFloatingWindowState(FormWindowState.Minimized);
        }

        public void Maximize()
        {
            SetFloatingWindowState(FormWindowState.Maximized);
        }

        public void Restore()
        {
            SetFloatingWindowState(FormWindowState.Normal);
        }

        private void SetFloatingWindowState(FormWindowState state)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (_floatingWindow != null)
                    _floatingWindow.WindowState = state;
            });
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedWidth
        {
            get { return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Width ?? GetWindowPreference("WindowSizeX")); }
            set { SetUndocked("WindowSizeX", value, w => w.Width = value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedHeight
        {
            get { return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Height ?? GetWindowPreference("WindowSizeY")); }
            set { SetUndocked("WindowSizeY", value, w => w.Height = value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedLeft
        {
            get { return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Left ?? GetWindowPreference("WindowLocationX")); }
            set { SetUndocked("WindowLocationX", value, w => w.Left = value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UndockedTop
        {
            get { return InvokeServices.DoInvoke<int>(() => _floatingWindow?.Top ?? GetWindowPreference("WindowLocationY")); }
            set { SetUndocked("WindowLocationY", value, w => w.Top = value); }
        }

        /// <summary>The preference is kept while no window is open, so the next undock starts from it.</summary>
        private void SetUndocked(string prefName, int value, Action<FloatingMeterWindow> apply)
        {
            InvokeServices.DoInvoke(() =>
            {
                SetWindowPreference(prefName, value);
                if (_floatingWindow != null)
                    apply(_floatingWindow);
            });
        }

        private int GetWindowPreference(string prefName)
        {
            if (DesignMode || string.IsNullOrEmpty(_windowPrefName))
                return 0;
            SystemPreferences.Instance.GetNamedItemPreferenceInt(_windowPrefName, prefName, out int value);
            return value;
        }

        private void SetWindowPreference(string prefName, int value)
        {
            if (!DesignMode && !string.IsNullOrEmpty(_windowPrefName))
                SystemPreferences.Instance.StoreNamedItemPreferenceInt(_windowPrefName, prefName, value);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_floatingWindow != null)
                {
                    _floatingWindow.FormClosed -= FloatingWindowOnFormClosed;
                    _floatingWindow.Dispose();
                    _floatingWindow = null;
                }
                _model?.Disconnect();
                _model = null;
                _dockHost = null;
                helpContextProvider1.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
