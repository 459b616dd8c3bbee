/*
 * Hosts a nested-sweep source picker and, below it, a child sweep control whose type depends on
 * the selected nested source. Connect binds the combo box to the settings' source setting,
 * subscribes to Source2Changed and builds the matching child. Each later source change rebuilds or
 * reuses the child through CreateSweepControl. Column widths set from outside are applied to this
 * table and passed on to the child's first column. Disconnect, which Dispose also calls,
 * unsubscribes and disposes the child.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal partial class NestedSweepControl : UserControl, IColumnControl, IConnectableControl
    {
        private NestedSweepSettings _nestedSweepSettings;
        private SignalPathSetupContext _setupContext;
        /// <summary>
        /// Current child sweep control hosted in table row 3; it is null while the nested source is
        /// Off or while disconnected.
        /// </summary>
        private IConnectableControl _control;
        /// <summary>
        /// Remembered from Connect so every rebuilt child gets the background color of the same
        /// theme surface.
        /// </summary>
        private UiThemeSurface _whichUiThemeSurface;

        public NestedSweepControl()
        {
            InitializeComponent();
            errorProvider1.Icon = StaticResources.Warning;
        }
        
        /// <summary>
        /// Must run before any source change arrives, because the handler reads
        /// _nestedSweepSettings and _setupContext stored here.
        /// </summary>
        public void Connect(NestedSweepSettings nestedSweepSettings, SignalPathSetupContext setupContext, UiThemeSurface whichSurface)
        {
            _whichUiThemeSurface = whichSurface;
            if (whichSurface == UiThemeSurface.GeneratorSweepSetup)
            {
                tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            }

            _nestedSweepSettings = nestedSweepSettings;
            // Disconnect removes this subscription; without that call the settings object keeps
            // this control alive and keeps rebuilding children.
            _nestedSweepSettings.Source2Changed += OnSource2Changed;
            _setupContext = setupContext;
            settingComboBoxSource.Setting = nestedSweepSettings.SourceSetting;
            CreateSweepControl(nestedSweepSettings.Source);
            tableLayoutPanel1.AutoSize = true;
        }

        /// <summary>
        /// Can be called more than once: the null checks make a second call do nothing except clear
        /// the combo box setting again.
        /// </summary>
        public void Disconnect()
        {
            if (_nestedSweepSettings != null)
            {
                _nestedSweepSettings.Source2Changed -= OnSource2Changed;
                _nestedSweepSettings = null;
            }

            _setupContext = null;
            if (_control != null)
            {
                _control.Disconnect();
                Control control = _control.UserControl;
                EventBindings.Clear(control);
                Controls.Remove(control);
                control.Dispose();
                _control = null;
            }

            settingComboBoxSource.Setting = null;
        }

        public Control UserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Every call disconnects the current child and drops its bindings, but removes and
        /// disposes it only when a different type is needed; a null type, as passed for Off, always
        /// disposes it. A child of the requested type stays in _control for the caller to
        /// reconnect.
        /// </summary>
        private void DisconnectAndMaybeDisposeOldControl(Type controlType)
        {
            if (_control != null)
            {
                _control.Disconnect();
                EventBindings.Clear(_control.UserControl);
                if (controlType == null || _control.GetType() != controlType)
                {
                    Control control = _control.UserControl;
                    Controls.Remove(control);
                    control.Dispose();
                    _control = null;
                }
            }
        }

        /// <summary>
        /// Off leaves no child at all; every other source value gets a child that is connected to
        /// the matching part of the settings. An unknown value throws before any child is placed.
        /// </summary>
        private void CreateSweepControl(NestedSweepParameterType source2)
        {
            switch (source2)
            {
                case NestedSweepParameterType.Off:
                    DisconnectAndMaybeDisposeOldControl(null);
                    break;
                case NestedSweepParameterType.StimulusChannel:
                case NestedSweepParameterType.StimulusCommonMode:
                case NestedSweepParameterType.StimulusSymmetry:
                case NestedSweepParameterType.StimulusInternalDCOffset:
                case NestedSweepParameterType.StimulusFilterSort:
                case NestedSweepParameterType.StimulusPower:
                case NestedSweepParameterType.StimulusLevel:
                case NestedSweepParameterType.StimulusLeftLevel:
                case NestedSweepParameterType.StimulusRightLevel:
                case NestedSweepParameterType.StimulusVoltage:
                case NestedSweepParameterType.StimulusLeftVoltage:
                case NestedSweepParameterType.StimulusRightVoltage:
                case NestedSweepParameterType.StimulusCurrent:
                case NestedSweepParameterType.StimulusResistance:
                case NestedSweepParameterType.AnalyzerSampleRate:
                case NestedSweepParameterType.AnalyzerTimeWindow:
                case NestedSweepParameterType.AnalyzerFilterSort:
                case NestedSweepParameterType.AnalyzerInputRoute:
                case NestedSweepParameterType.AnalyzerInputRange:
                {
                    // All of these stimulus and analyzer parameters share one child type; only the
                    // source parameters passed to it differ.
                    DisconnectAndMaybeDisposeOldControl(typeof(BenchModeSweepSourceControl));
                    BenchModeSweepSourceControl control = _control as BenchModeSweepSourceControl
                        ?? new BenchModeSweepSourceControl();
                    control.Connect(_nestedSweepSettings.SourceParams, _setupContext,
                        null, null, null, null, null, null, null, null, null, null, null);
                    _control = control;
                    break;
                }
                case NestedSweepParameterType.StimulusSwitcherSweep:
                {
                    DisconnectAndMaybeDisposeOldControl(typeof(SwitcherSweepControl));
                    SwitcherSweepControl control = _control as SwitcherSweepControl
                        ?? new SwitcherSweepControl();
                    control.Connect(_nestedSweepSettings.SwitcherSweepSettings);
                    _control = control;
                    break;
                }
                case NestedSweepParameterType.StimulusDcxSweep:
                {
                    DisconnectAndMaybeDisposeOldControl(typeof(DcxSweepControl));
                    DcxSweepControl control = _control as DcxSweepControl
                        ?? new DcxSweepControl();
                    control.Connect(_nestedSweepSettings.DcxSweepSettings, _setupContext, source2);
                    _control = control;
                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Still null here only in the Off case, so no child is placed.
            if (_control != null)
            {
                Control control = _control.UserControl;
                control.AutoSize = true;
                control.BackColor = UiThemeManager.Instance.GetTheme(_whichUiThemeSurface).ControlBackColor;
                control.Margin = new Padding(0);
                // The child sits in row 3, under the source row, spanning both columns, and that
                // row auto-sizes to the child's height.
                tableLayoutPanel1.SetColumnSpan(control, 2);
                tableLayoutPanel1.LayoutSettings.RowStyles[3].SizeType = SizeType.AutoSize;
                tableLayoutPanel1.Controls.Add(control, 0, 3);
                // Ties the child's Enabled state to the source setting's enabled rule;
                // EventBindings.Clear in the disconnect paths removes it before the child is
                // reused or disposed.
                EventBindings.Set(control, new ActiveRuleBinding(_nestedSweepSettings.SourceSetting, ActiveRuleType.Enabled), EventBindings.Type.Enabled);
                IColumnControl columnControl2 = control as IColumnControl;
                if (columnControl2 != null)
                {
                    // The child's first column takes this control's current first-column width, so
                    // the labels of both stay aligned.
                    columnControl2.SetColumnWidth(0, GetColumnWidth(0));
                }
            }
        }

        /// <summary>
        /// Disconnects the child from the old settings first; CreateSweepControl then reuses the
        /// child if it has the right type, or replaces it.
        /// </summary>
        private void OnSource2Changed(object sender, EventArgs eventArgs)
        {
            if (_control != null)
            {
                _control.Disconnect();
                EventBindings.Clear(_control.UserControl);
            }
            CreateSweepControl(_nestedSweepSettings.Source);
        }

        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        public int GetColumnWidth(int col)
        {
            // Columns at or past ColumnCount give -1 rather than throwing.
            if (col >= ColumnCount) return -1;
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Fixes the column at an absolute width; requests for columns past ColumnCount are
        /// ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;

                // The hosted child, if it exists, is read back from its table cell and gets the
                // same width for its first column.
                Control control = tableLayoutPanel1.GetControlFromPosition(0, 3);
                IColumnControl nestedSweep = control as IColumnControl;
                if (nestedSweep != null)
                {
                    nestedSweep.SetColumnWidth(0, width);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disconnect runs only on explicit disposal; it unsubscribes from the settings and
                // disposes the child before the base class disposes the remaining controls.
                Disconnect();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
