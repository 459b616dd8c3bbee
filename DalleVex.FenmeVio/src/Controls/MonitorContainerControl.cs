/*
 * Hosts one signal monitor (a scope, an FFT spectrum or a meter) under a tool strip and keeps the
 * strip's unit combo boxes in step with the result's graph axis display units. The constructor
 * settles which result kind to show, taking it from the model's first monitor setting when none is
 * passed. It then subscribes to change events on the setup, the input's domain, both axis units
 * and the result name, fills the combos, and builds the inner monitor control inside panelControl.
 * Picking a combo item writes the unit back to the axis. While a Blocker for the control's Name is
 * active, the selection handlers return early, so programmatic reloads do not write back. Dispose
 * removes the event subscriptions.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using ResourceService = DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio.Controls
{
    internal partial class MonitorContainerControl : UserControl, IInputSignalMonitorDockHost
    {
        #region Member Variables

        /// <summary>
        /// Gives the input settings, the active input count and the active data bits that this
        /// control reads and watches.
        /// </summary>
        private SignalPathSetupContext _setup;
        /// <summary>
        /// The result whose axis units and name the tool strip shows; all unit handlers read it.
        /// </summary>
        private ResultKindBase _monitorResultKind;
        /// <summary>
        /// Held so Dispose can unsubscribe from the same domain instance it subscribed to.
        /// </summary>
        private IEnumKind_ReadOnly<InputDomain> _inputDomain;
        #endregion

        #region Constructor

        public MonitorContainerControl(ResultKindBase monitorResultKind, SignalPathSetupContext setup, SignalMonitorModelBase model)
        {
            InitializeComponent();
            _setup = setup;

            _monitorResultKind = monitorResultKind;
            // A null result kind means a scope or FFT model is being shown; the kind is then taken
            // from its first monitor setting. For the lines below to have a result kind, the model
            // must be one of these two types.
            if (null == _monitorResultKind)
            {
                _setup.NumActiveInputs.ValueChanged += NumActiveInputsOnValueChanged;
                // With more than one active input, the unit controls and the properties button are
                // hidden.
                UpdateUnitsVisbility();

                if (model is ScopeMonitorModel scopeMonitorModel)
                    _monitorResultKind = scopeMonitorModel.MonitorSettings.First().Result.ResultKind;

                if (model is FftMonitorModel fftMonitorModel)
                    _monitorResultKind = fftMonitorModel.MonitorSettings.First().Result.ResultKind;
            }

            _monitorResultKind.Graph.XAxis.DisplayUnit.ValueChanged += XAxisDisplayUnitOnValueChanged;
            _monitorResultKind.Graph.DataAxis.DisplayUnit.ValueChanged += DataAxisDisplayUnitOnValueChanged;

            // InputIndex selects the input whose domain is watched; a domain change reloads the
            // unit lists in InputDomainOnValueChanged.
            _inputDomain = _setup.InputSettings[_monitorResultKind.InputIndex].InputDomain;
            _inputDomain.ValueChanged += InputDomainOnValueChanged;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            var monitorResultType = _monitorResultKind.ResultType;
            // Scope and FFT monitors show the fixed type name; other results show their own name
            // and follow renames through NameOnValueChanged.
            if (monitorResultType.Equals(MeasurementResultType.FftSpectrumMonitor)
                || monitorResultType.Equals(MeasurementResultType.ScopeMonitor))
            {
                toolStripLabelFunction.Text = monitorResultType.Name;
            }
            else
            {
                toolStripLabelFunction.Text = _monitorResultKind.Name.Value;
                _monitorResultKind.Name.ValueChanged += NameOnValueChanged;
            }

            // Only meters get the limits drop-down, and meters never show X units.
            var meter = _monitorResultKind as MeterKind;
            toolStripDropDownButtonLimits.Visible = null != meter;
            if (null != meter)
            {
                toolStripLabelXUnit.Visible = false;
                toolStripLabelYUnit.Visible = false;
                toolStripComboBoxUnit.Visible = false;
                // A bits meter lists ActiveDataBitsType choices in the Y combo instead of units.
                // The Blocker stops the selection handler from writing a value while the list
                // loads.
                if (meter.ResultType.Equals(MeasurementResultType.BitsMeter))
                {
                    _setup.ActiveDataBits.ValueChanged += ActiveDataBitsOnValueChanged;
                    editLimitsToolStripMenuItem.Visible = false;
                    toolStripDropDownButtonLimits.Visible = false;
                    toolStripButtonProperties.Visible = false;
                    using (new Blocker(Name))
                    {
                        Common.Controls.Utility.LoadComboBox<ActiveDataBitsType>(toolStripComboBoxYUnit.ComboBox, null, null);
                    }
                }
                else LoadUnitComboBox(toolStripComboBoxYUnit, toolStripLabelYUnit, false, _monitorResultKind.Graph.DataAxis.DisplayUnit.Value, Name);
                // The selection handlers read the result back from Tag, so each loaded combo must
                // carry it.
                toolStripComboBoxYUnit.Tag = meter;
            }
            else
            {
                LoadUnitComboBox(toolStripComboBoxUnit, toolStripLabelXUnit, true, _monitorResultKind.Graph.XAxis.DisplayUnit.Value, Name);
                toolStripComboBoxUnit.Tag = _monitorResultKind;
                LoadUnitComboBox(toolStripComboBoxYUnit, toolStripLabelYUnit, true, _monitorResultKind.Graph.DataAxis.DisplayUnit.Value, Name);
                toolStripComboBoxYUnit.Tag = _monitorResultKind;
            }
            // The designer sets DropDownList only on the X combo; both are set here so neither
            // accepts typed text.
            toolStripComboBoxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxYUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            // Applied again because LoadUnitComboBox has just set visibility from item counts,
            // which would otherwise override the single-input rule.
            if (null == monitorResultKind) UpdateUnitsVisbility();

            CreateResultControl(_monitorResultKind, model);

            // Stays true until Dispose clears it.
            DockOnClose = true;
        }

        #endregion

        private void NameOnValueChanged(object sender, EventArgs e)
        {
            toolStripLabelFunction.Text = _monitorResultKind.Name.Value;
        }

        private void UpdateUnitsVisbility()
        {
            // For example, with two active inputs both unit labels, both combos and the properties
            // button are hidden.
            var visible = _setup.NumActiveInputs.Value == 1;
            toolStripLabelXUnit.Visible = toolStripComboBoxUnit.Visible = visible;
            toolStripLabelYUnit.Visible = toolStripComboBoxYUnit.Visible = visible;
            toolStripButtonProperties.Visible = visible;
        }

        private void NumActiveInputsOnValueChanged(object sender, EventArgs e)
        {
            UpdateUnitsVisbility();
        }

        /// <summary>
        /// Selects the item whose text is the resource string for the current data-bits value.
        /// </summary>
        private void ActiveDataBitsOnValueChanged(object sender, EventArgs eventArgs)
            => toolStripComboBoxYUnit.SelectedItem = ResourceService.GetString(_setup.ActiveDataBits.Value);

        private void XAxisDisplayUnitOnValueChanged(object sender, EventArgs eventArgs)
        {
            var unitString = UnitServices.GetUnitString(_monitorResultKind.Graph.XAxis.DisplayUnit.Value);
            var isMeter = _monitorResultKind is MeterKind;
            // A meter keeps its X unit list hidden and empty; for other results the list is
            // reloaded only when the new unit belongs to a family that is not currently listed.
            if (!isMeter && !toolStripComboBoxUnit.Items.Contains(unitString))
            {
                LoadUnitComboBox(toolStripComboBoxUnit, toolStripLabelXUnit, true, _monitorResultKind.Graph.XAxis.DisplayUnit.Value, Name);
            }
            // This is not inside a Blocker, so if the index changes,
            // toolStripComboBoxUnit_SelectedIndexChanged runs and writes the parsed unit back to
            // the axis.
            toolStripComboBoxUnit.SelectedItem = UnitServices.GetUnitString(_monitorResultKind.Graph.XAxis.DisplayUnit.Value);
        }

        private void DataAxisDisplayUnitOnValueChanged(object sender, EventArgs eventArgs)
        {
            // A bits meter's Y combo holds data-bit choices rather than units, so axis unit
            // changes are ignored for it.
            if (_monitorResultKind.ResultType.Equals(MeasurementResultType.BitsMeter)) return;
            var unitString = UnitServices.GetUnitString(_monitorResultKind.Graph.DataAxis.DisplayUnit.Value);
            if (!toolStripComboBoxYUnit.Items.Contains(unitString))
            {
                LoadUnitComboBox(toolStripComboBoxYUnit, toolStripLabelYUnit, !(_monitorResultKind is MeterKind), _monitorResultKind.Graph.DataAxis.DisplayUnit.Value, Name);
            }
            toolStripComboBoxYUnit.SelectedItem = UnitServices.GetUnitString(_monitorResultKind.Graph.DataAxis.DisplayUnit.Value);
        }

        /// <summary>
        /// The result is found through the Y combo's Tag. Both lists are reloaded because a new
        /// input domain can bring a different unit family.
        /// </summary>
        private void InputDomainOnValueChanged(object sender, EventArgs eventArgs)
        {
            if (toolStripComboBoxYUnit.Tag is ResultKindBase resultKind)
            {
                var meter = resultKind as MeterKind;
                if (resultKind.ResultType.Equals(MeasurementResultType.BitsMeter))
                {
                    // For a bits meter only the data-bit list is reloaded, and the X label stays
                    // hidden.
                    toolStripLabelXUnit.Visible = false;
                    using (new Blocker(Name))
                    {
                        Common.Controls.Utility.LoadComboBox<ActiveDataBitsType>(toolStripComboBoxYUnit.ComboBox, null, null);
                        toolStripComboBoxYUnit.Visible = true;
                    }
                }
                else
                {
                    // Meters have no X unit list, and their Y label stays hidden because showLabel
                    // is false.
                    if(null == meter) LoadUnitComboBox(toolStripComboBoxUnit, toolStripLabelXUnit, true, resultKind.Graph.XAxis.DisplayUnit.Value, Name);
                    LoadUnitComboBox(toolStripComboBoxYUnit, toolStripLabelYUnit, null == meter, resultKind.Graph.DataAxis.DisplayUnit.Value, Name);
                }
            }
        }

        #region Functions

        /// <summary>
        /// Fills the combo with every unit of the display unit's family except Unit.Undefined and
        /// selects the item that matches the display unit. For example, a family of three units
        /// plus Undefined gives three items, with the display unit's index selected. An empty
        /// family hides both the combo and the label. The label is also hidden when showLabel is
        /// false. Filling happens under a Blocker named by blockerName, so the combo's selection
        /// handler ignores the changes. Auto-sizing runs after the list is final.
        /// </summary>
        private static void LoadUnitComboBox(ToolStripComboBox combo, ToolStripItem label, bool showLabel, Unit displayUnit, string blockerName)
        {
            using (new Blocker (blockerName))
            {
                combo.Items.Clear();
                foreach (var unit in UnitServices.GetUnitFamily(displayUnit))
                {
                    if (Unit.Undefined != unit)
                    {
                        var index = combo.Items.Add(UnitServices.GetUnitString(unit));
                        if (unit == displayUnit)
                            combo.SelectedIndex = index;
                    }
                }
                combo.Visible = combo.Items.Count > 0;
                label.Visible = showLabel && combo.Items.Count > 0;
            }
            AppUtils.SetComboBoxAutoSize(combo.ComboBox);
        }

        #endregion
        
        /// <summary>
        /// Set once by CreateResultControl and cleared by Dispose; the tool strip handlers act on
        /// it.
        /// </summary>
        public ISignalMonitorWindow MonitorControl { get; private set; }

        /// <summary>
        /// Scope and FFT results get a MultiInputMonitorControlContainer connected to the model
        /// with this control as dock host. Meter results get a MeterMonitorControl that shares this
        /// tool strip, and the meter kind must be a DisplayTwoChannelsMeterKind for the cast to
        /// succeed. Any other result type throws ArgumentOutOfRangeException.
        /// </summary>
        private void CreateResultControl(ResultKindBase monitorResultKind, SignalMonitorModelBase model)
        {
            Control result;
            if (monitorResultKind.ResultType.Equals(MeasurementResultType.ScopeMonitor))
            {
                var monitorControl = (ScopeMonitorModel)model;
                var multiInputControl = new MultiInputMonitorControlContainer()
                {
                    Dock = DockStyle.Fill
                };
                multiInputControl.Connect(monitorControl, this);
                result = multiInputControl;
            }
            else if (monitorResultKind.ResultType.Equals(MeasurementResultType.FftSpectrumMonitor))
            {
                var monitorControl = (FftMonitorModel)model;

                var multiInputControl = new MultiInputMonitorControlContainer()
                {
                    Dock = DockStyle.Fill
                };
                multiInputControl.Connect(monitorControl, this);

                result = multiInputControl;

            }
            else if (monitorResultKind.ResultType.IsMeter())
            {
                var meter = new MeterMonitorControl((DisplayTwoChannelsMeterKind)monitorResultKind, _setup, apToolStrip1, (MeterMonitorModel)model, this)
                {
                    MinimumSize = GetPreferredSize(Size.Empty)
                };
                result = meter;
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }

            // The inner minimum height plus the strip and the divider with their margins. For
            // example, a 100-pixel inner minimum, a 25-pixel strip and a 2-pixel divider, both
            // with no margin, give 127.
            MinimumSize = new Size(result.MinimumSize.Width, result.MinimumSize.Height + apToolStrip1.Height + apToolStrip1.Margin.Vertical + horizontalDivider1.Height + horizontalDivider1.Margin.Vertical);

            SetControlSize(result);
            MonitorControl = result as ISignalMonitorWindow;
        }

        private void toolStripComboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(Name)) return;
            var result = (ResultKindBase)toolStripComboBoxUnit.Tag;
            // The selected text is turned back into a Unit, with the current axis unit passed
            // along to that lookup.
            result.Graph.XAxis.DisplayUnit.Value = UnitServices.GetUnitFromStringExact(toolStripComboBoxUnit.Text, result.Graph.XAxis.DisplayUnit.Value, true);
        }

        private void toolStripComboBoxYUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Blocker.IsBlocked(Name)) return;
            var result = (ResultKindBase)toolStripComboBoxYUnit.Tag;
            if (result.ResultType.Equals(MeasurementResultType.BitsMeter))
            {
                // Treats the selected index as the enum value, so the list order must match the
                // ActiveDataBitsType values.
                _setup.ActiveDataBits.Value = (ActiveDataBitsType)toolStripComboBoxYUnit.SelectedIndex;
            }
            else
            {
                result.Graph.DataAxis.DisplayUnit.Value = UnitServices.GetUnitFromStringExact(toolStripComboBoxYUnit.Text, result.Graph.DataAxis.DisplayUnit.Value, true);
            }
        }

        /// <summary>
        /// Widens the inner control to at least MinWidth, docks it to fill panelControl, then sizes
        /// this control to hold it plus the strip and the divider.
        /// </summary>
        private void SetControlSize(Control monitorControl)
        {
            var minWidth = MinWidth;
            if (monitorControl.Width < minWidth) monitorControl.Width = minWidth;
            monitorControl.Dock = DockStyle.Fill;

            panelControl.Controls.Add(monitorControl);

            Size = new Size(Math.Max(minWidth, monitorControl.Width + monitorControl.Margin.Horizontal), monitorControl.Height + horizontalDivider1.Height + horizontalDivider1.Margin.Vertical + apToolStrip1.Height + apToolStrip1.Margin.Vertical);
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // For example, a 25-pixel strip gives a preferred height of 125; the width is
            // MinWidth.
            return new Size(MinWidth, apToolStrip1.Height * 5);
        }

        public int MinWidth
        {
            get
            {
                // Adds 15% to the strip's preferred width; for example, 400 becomes 460.
                var ps = apToolStrip1.GetPreferredSize(Size.Empty);
                return (int)(ps.Width * 1.15);
            }
        }

        public event EventHandler CloseRequested;

        private void toolStripButtonCloseMonitor_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (CloseRequested != null)
                CloseRequested(this, EventArgs.Empty);
        }

        private void MonitorContainerControl_Paint(object sender, PaintEventArgs e)
        {
        }

        private void toolStripLabelFunction_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag.
            if (e.Button != MouseButtons.Left) return;

            MonitorPanel monitorPanel = null;
            var parent = Parent;
            // Walks up the parent chain to the nearest MonitorPanel; without one, no drag starts.
            while (null == monitorPanel && null != parent)
            {
                monitorPanel = parent as MonitorPanel;
                if (null == monitorPanel) parent = parent.Parent;
            }
            monitorPanel?.BeginDragItem(this);
        }

        void IInputSignalMonitorDockHost.DockSignalMonitor(ISignalMonitorWindow monitor)
        {
            // Acts on this control's own MonitorControl. A docked monitor is put back into
            // panelControl if it is missing and made visible along with this control; otherwise it
            // is asked to undock.
            if (MonitorControl.IsDocked)
            {
                var c = (Control)MonitorControl;
                if (!panelControl.Controls.Contains(c)) panelControl.Controls.Add(c);
                c.BringToFront();
                c.Visible = true;
                Visible = true;
            }
            else MonitorControl.Undock();
        }

        bool IInputSignalMonitorDockHost.IsMonitorVisible(ISignalMonitorWindow monitor)
        {
            return true;
        }

        public void UpdateSelectedMonitor()
        {
        }

        public bool DockOnClose { get; private set; }

        private void toolStripButtonEditLimits_Click(object sender, EventArgs e)
        {
            ((MeterMonitorControl)MonitorControl).EditLimits();
        }

        private void toolStripButtonUndock_Click(object sender, EventArgs e)
        {
            MonitorControl.Undock();
            // The container is hidden while its monitor is undocked; DockSignalMonitor shows it
            // again.
            Visible = false;
        }

        public MeterMonitorControl AsMeter()
        {
            return MonitorControl as MeterMonitorControl;
        }

        private void toolStripButtonProperties_Click(object sender, EventArgs e)
        {
            // A meter opens its own properties. A multi-input container opens the dialog of its
            // first inner control when that control is a SignalMonitorControl.
            var meter = AsMeter();
            if (null != meter) meter.ShowProperties();
            var container = MonitorControl as MultiInputMonitorControlContainer;
            if (null != container)
            {
                var controlOne = container.GetControl(0) as SignalMonitorControl;
                controlOne?.ShowPropertiesDialog();
            }
        }

        private void drawUpperLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void drawLowerLimitToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void clearLimitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MeterMonitorControl)MonitorControl).ClearLimits();
        }

        private void toolStripDropDownButtonLimits_DropDownOpening(object sender, EventArgs e)
        {
            // Refreshed each time the menu opens, so a limit that already exists cannot be drawn
            // again, and Clear is enabled only when limits exist.
            clearLimitsToolStripMenuItem.Enabled = ((MeterMonitorControl)MonitorControl).HasLimits;
            drawLowerLimitToolStripMenuItem.Enabled = !((MeterMonitorControl)MonitorControl).HasLowerLimit;
            drawUpperLimitToolStripMenuItem.Enabled = !((MeterMonitorControl)MonitorControl).HasUpperLimit;
        }

        public bool CloseButtonVisible
        {
            get { return toolStripButtonCloseMonitor.Visible; }
            set { toolStripButtonCloseMonitor.Visible = value; }
        }

        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleared first, so code that reads it during teardown does not treat the close as
                // a dock.
                DockOnClose = false;
                if (null != _inputDomain)
                {
                    _inputDomain.ValueChanged -= InputDomainOnValueChanged;
                    _inputDomain = null;
                }

                if (null != _setup)
                {
                    _setup.ActiveDataBits.ValueChanged -= ActiveDataBitsOnValueChanged;
                    _setup.NumActiveInputs.ValueChanged -= NumActiveInputsOnValueChanged; 
                    _setup = null;
                }

                if (null != MonitorControl)
                {
                    var c = (Control)MonitorControl;
                    // A monitor still inside panelControl is disposed along with the panel's child
                    // controls. One that was taken out of the panel, for example an undocked one,
                    // is disposed here.
                    if (!panelControl.Controls.Contains(c)) c.Dispose();
                    MonitorControl = null;
                }

                if (null != _monitorResultKind)
                {
                    // Removing NameOnValueChanged is harmless for scope and FFT results, which
                    // never added it.
                    _monitorResultKind.Name.ValueChanged -= NameOnValueChanged;
                    _monitorResultKind.Graph.XAxis.DisplayUnit.ValueChanged -= XAxisDisplayUnitOnValueChanged;
                    _monitorResultKind.Graph.DataAxis.DisplayUnit.ValueChanged -= DataAxisDisplayUnitOnValueChanged;
                    _monitorResultKind = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
