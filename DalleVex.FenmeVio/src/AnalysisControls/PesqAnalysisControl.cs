/*
 * Lets the user edit a PESQ measurement's settings by binding its child controls to that
 * measurement's settings, and lets a parent align columns through the IColumnControl members.
 * Connect must run before the mode handler or the file prompt, as both read _measurement.
 * Disconnect undoes each binding and is also called from Dispose.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DalleVex.API;
using DalleVex.FenmeVio.AnalysisControls;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using static DalleVex.FenmeVio.Controls.EventBindings;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class PesqAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
		/// <summary>
		/// Null until Connect and again after Disconnect.
		/// </summary>
		private PesqMeasurement _measurement;

        public PesqAnalysisControl()
        {
            InitializeComponent();
        }

        public void Connect(PesqMeasurement meas)
        {
            _measurement = meas;

            // Shows the reference label and selector only while the reference-file setting makes
            // them visible.
            Set(labelReferenceSignal, _measurement.ContextRecord.Settings.ReferenceFileHandle, EventBindings.Type.Visible);
            Set(signalSelectorComboBoxReference, _measurement.ContextRecord.Settings.ReferenceFileHandle, EventBindings.Type.Visible);
            // PromptUserForFileName is passed as the callback the selector uses to ask for a WAV
            // file.
            signalSelectorComboBoxReference.Connect(new PesqSignalSelector(_measurement), PromptUserForFileName, null, null);

            settingComboBoxMode.Setting = _measurement.ModeSetting;
            settingComboBoxExtendAcqTime.Setting = _measurement.ExtendAcquisition;

            Set(labelExtendAcqTime, _measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);
            Set(settingComboBoxExtendAcqTime, _measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);
			settingCheckBoxConformance.Setting = _measurement.ConformanceAdjustmentSetting;
			fileRecordSettingsControl.Connect(_measurement.RecordSettings);
		}

        /// <summary>
        /// Releases the bindings that Connect made and nulls each setting, so the controls stop
        /// tracking the measurement.
        /// </summary>
        public void Disconnect()
        {
            signalSelectorComboBoxReference.Disconnect();
            Clear(labelReferenceSignal);
            Clear(signalSelectorComboBoxReference);
            Clear(labelExtendAcqTime);
            Clear(settingComboBoxExtendAcqTime);
			settingComboBoxMode.Setting = null;
            settingComboBoxExtendAcqTime.Setting = null;
            settingCheckBoxConformance.Setting = null;
            fileRecordSettingsControl.Disconnect();
            _measurement = null;
        }

        public Control UserControl => this;

        /// <summary>
        /// Returns the chosen path, or an empty string if the dialog is cancelled.
        /// </summary>
        private string PromptUserForFileName()
        {
            openFileDialog1.InitialDirectory = _measurement.BrowseForWaveformsFolder;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                var dirname = Path.GetDirectoryName(openFileDialog1.FileName);
                // The folder is stored as a user preference only when the path has a directory
                // part.
                if (!String.IsNullOrEmpty(dirname))
                {
                    AppServices.SystemPreferences.Instance.StorePreference(
                        _measurement.BrowseForWaveformsFolderPrefsKeyName, dirname, PreferencesType.User);
                }
                return openFileDialog1.FileName;
            }

            return string.Empty;
        }
        /// <summary>
        /// Asks for confirmation only when the mode really changes and the measurement already
        /// holds data.
        /// </summary>
        private void settingComboBoxMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var current = (int)_measurement.Mode;
            // Compares the combo box index with the Mode enum's integer value, so the items must
            // be in enum order.
            if (settingComboBoxMode.SelectedIndex == current) 
                return;

            if (!_measurement.HasData)
                return;

            // Answering No restores the combo box to the current mode's index.
            if (MessageBox.Show(this, Properties.Resources.ConfirmChangePesqMode,
                Properties.Resources.ChangePesqModeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                settingComboBoxMode.SelectedIndex = current;
        }

        public int ColumnCount => Math.Max(tableLayoutPanel1.ColumnCount, fileRecordSettingsControl.ColumnCount);

        public int GetColumnWidth(int col)
        {
            if (col < ColumnCount)
            {
				// A column past the table's range counts as -1. For example, with two table
				// columns, column 2 takes the file record control's width.
				var tableWidth = col < tableLayoutPanel1.ColumnCount ? tableLayoutPanel1.GetColumnWidths()[col] : -1;
				return Math.Max(tableWidth, fileRecordSettingsControl.GetColumnWidth(col));
			}

            return -1;
        }

        public void SetColumnWidth(int col, int width)
        {
            // Only the table's own columns switch to a fixed width, but the file record control is
            // always passed the width.
            if (col < tableLayoutPanel1.ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
			fileRecordSettingsControl.SetColumnWidth(col, width);
		}
    }
}
