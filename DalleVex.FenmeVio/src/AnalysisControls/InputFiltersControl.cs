/*
 * Binds a three-row panel (high-pass, low-pass and weighting) to an InputFiltersSettingsContainer
 * and lets a caller read and fix its column widths. Connect attaches each row's controls to their
 * settings and hides any row whose key setting is null. Disconnect detaches them and clears the
 * visibility bindings, and Dispose calls it.
 */
using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.AnalysisControls {
    using API;
    using UserModel;
    using Controls;
    using Common.Controls;
    using Components;

    partial class InputFiltersControl : UserControl, IConnectableControl, IColumnControl {
        public System.Windows.Forms.Control UserControl => this;


        public int ColumnCount { get { return tableLayoutPanelFilters.ColumnCount; } }
        /// <summary>
        /// Returns -1 when col is at or beyond the column count; otherwise returns the width the
        /// panel currently shows for that column.
        /// </summary>
        public int GetColumnWidth(int col) {
            if (col >= tableLayoutPanelFilters.ColumnCount)
                return -1;
            return tableLayoutPanelFilters.GetColumnWidths()[col];
        }
        /// <summary>
        /// Switches the column to Absolute sizing so the given width holds. For example,
        /// SetColumnWidth(1, 150) turns the 100% column into a fixed 150, and an out-of-range col
        /// is ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width) {
            if (col < tableLayoutPanelFilters.ColumnCount) {
                tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].SizeType = System.Windows.Forms.SizeType.Absolute;
                tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }



        public InputFiltersControl() {
            InitializeComponent();
        }



        /// <summary>
        /// Each filter row depends only on its frequency setting, and the type setting is assigned
        /// as it is. Connect never sets a control back to visible.
        /// </summary>
        public void Connect(InputFiltersSettingsContainer settings) {
            if (settings.WeightingFilterSetting != null)
                settingComboBoxWeighting.Setting = settings.WeightingFilterSetting;
            else {
                settingComboBoxWeighting.Visible = false;
                labelWeighting.Visible = false;
            }

            if (settings.LowpassFilterFrequency != null) {
                settingComboBoxLowpass.Setting = settings.LowpassFilterTypeSetting;
                settingTextBoxLowpass.Setting = settings.LowpassFilterFrequency;
                // Registers a Visible binding between the text box and the frequency setting,
                // which Disconnect clears.
                EventBindings.Set(settingTextBoxLowpass, settings.LowpassFilterFrequency, EventBindings.Type.Visible);
            } else {
                labelLowpass.Visible = false;
                settingComboBoxLowpass.Visible = false;
                settingTextBoxLowpass.Visible = false;
            }

            if (settings.HighpassFilterFrequency != null) {
                settingComboBoxHighpass.Setting = settings.HighpassFilterTypeSetting;
                settingTextBoxHighpass.Setting = settings.HighpassFilterFrequency;
                EventBindings.Set(settingTextBoxHighpass, settings.HighpassFilterFrequency, EventBindings.Type.Visible);
            } else {
                labelHighpass.Visible = false;
                settingComboBoxHighpass.Visible = false;
                settingTextBoxHighpass.Visible = false;
            }
        }

        /// <summary>
        /// Dispose calls this before disposing components, so all settings are detached when the
        /// control is torn down.
        /// </summary>
        public void Disconnect() {
            settingComboBoxWeighting.Setting = null;

            settingTextBoxLowpass.Setting = null;
            settingComboBoxLowpass.Setting = null;

            settingComboBoxHighpass.Setting = null;
            settingTextBoxHighpass.Setting = null;

            EventBindings.Clear(settingTextBoxHighpass);
            EventBindings.Clear(settingTextBoxLowpass);
        }
    }
}
