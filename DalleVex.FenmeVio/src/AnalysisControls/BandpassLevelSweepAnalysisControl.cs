/*
 * Ties a measurement's bandpass settings to a two-column grid of labels and combo boxes, and
 * exposes the grid's column widths so a host can line up columns across several such controls.
 * Connect gives each combo box its setting and binds the visibility of the frequency and tuning
 * rows to those settings through EventBindings. Disconnect undoes both steps, and Dispose calls it
 * as well.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class BandpassLevelSweepAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        public BandpassLevelSweepAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each label is bound to the same setting as the combo box beside it, so a row hides or
        /// shows as one unit. The selectivity row gets no visibility binding and stays shown.
        /// </summary>
        public void Connect(BandpassLevelSweepMeasurement measurement)
        {
            settingComboBoxSelectivity.Setting = measurement.SelectivitySetting;

            settingComboBoxMinFreq.Setting = measurement.RectangularBandMinFrequency;
            settingComboBoxMaxFreq.Setting = measurement.RectangularBandMaxFrequency;
            settingComboBoxTuningMode.Setting = measurement.FilterTuningModeSetting;
            settingComboBoxTuningFreq.Setting = measurement.FixedTuningFrequency;

            EventBindings.Set(labelMinFreq, measurement.RectangularBandMinFrequency, EventBindings.Type.Visible);
            EventBindings.Set(labelMaxFreq, measurement.RectangularBandMaxFrequency, EventBindings.Type.Visible);

            EventBindings.Set(settingComboBoxMinFreq, measurement.RectangularBandMinFrequency, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxMaxFreq, measurement.RectangularBandMaxFrequency, EventBindings.Type.Visible);

            EventBindings.Set(settingComboBoxTuningMode, measurement.FilterTuningModeSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxTuningFreq, measurement.FixedTuningFrequency, EventBindings.Type.Visible);

            EventBindings.Set(labelTuneMode, measurement.FilterTuningModeSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelTuneFreq, measurement.FixedTuningFrequency, EventBindings.Type.Visible);
        }

        /// <summary>
        /// Detaches all five combo boxes and clears the eight visibility bindings made in Connect.
        /// The selectivity box had no binding, so only its Setting is cleared.
        /// </summary>
        public void Disconnect()
        {
            settingComboBoxSelectivity.Setting = null;

            settingComboBoxMinFreq.Setting = null;
            settingComboBoxMaxFreq.Setting = null;
            settingComboBoxTuningFreq.Setting = null;
            settingComboBoxTuningMode.Setting = null;

            EventBindings.Clear(settingComboBoxMinFreq);
            EventBindings.Clear(settingComboBoxMaxFreq);
            EventBindings.Clear(labelMinFreq);
            EventBindings.Clear(labelMaxFreq);
            EventBindings.Clear(settingComboBoxTuningMode);
            EventBindings.Clear(settingComboBoxTuningFreq);
            EventBindings.Clear(labelTuneMode);
            EventBindings.Clear(labelTuneFreq);
        }
        #region IConnectableControl Members

        public Control UserControl
        {
            get { return this; }
        }

        #endregion
        /// <summary>
        /// This is 2, as set in the designer.
        /// </summary>
        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        /// <summary>
        /// Any column index at or past the count gives -1. Otherwise the width is read from the
        /// panel's current layout.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
                return -1;

            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Switching the column to Absolute makes the given width hold instead of autosizing.
        /// Out-of-range columns are ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = System.Windows.Forms.SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }           
        }
    }
}
