/*
 * Binds a bandpass level measurement's settings to a grid of labelled combo boxes, and rebuilds
 * its second and third rows whenever the selectivity setting changes. Connect stores the
 * measurement, subscribes to selectivity changes and fills the rows; Disconnect, also run from
 * Dispose, unbinds the boxes and unsubscribes. In rectangular mode the rows show minimum and
 * maximum band frequency; otherwise they show tuning mode and fixed frequency, and the frequency
 * row's visibility follows the fixed-frequency setting. The column methods read and set widths of
 * the layout panel's columns.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.AnalysisControls
{
	internal partial class BandpassAnalysisControl : UserControl, IConnectableControl, IColumnControl
	{
		#region Private Fields

		private BandpassLevelMeasurement measurement;

		#endregion Private Fields

		public BandpassAnalysisControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// SetSelectivityBindings reads measurement without a null check, so a measurement must be
		/// passed here before it runs.
		/// </summary>
		public void Connect(BandpassLevelMeasurement m)
		{
			measurement = m;

			measurement.SelectivitySetting.ValueChanged += new System.EventHandler(SelectivitySetting_ValueChanged);
			settingComboBoxSelectivity.Setting = measurement.SelectivitySetting;

			SetSelectivityBindings();
		}

		/// <summary>
		/// Works when nothing is connected, since the unsubscribe step runs only when a measurement
		/// is set.
		/// </summary>
		public void Disconnect()
		{
			ClearSelectivityBindings();
			settingComboBoxSelectivity.Setting = null;
			settingComboBoxDynamic1.Setting = null;
			settingComboBoxDynamic2.Setting = null;

			if(measurement != null)
			{
				measurement.SelectivitySetting.ValueChanged -= new System.EventHandler(SelectivitySetting_ValueChanged);
				measurement = null;
			}
		}

		public Control UserControl => this;

		private void SelectivitySetting_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing first removes the visibility bindings set in the non-rectangular branch, so
			// they do not stay attached after a switch to rectangular.
			ClearSelectivityBindings();
			SetSelectivityBindings();
		}

		/// <summary>
		/// Clear any event bindings for the selectivity-related controls
		/// </summary>
		private void ClearSelectivityBindings()
		{
			EventBindings.Clear(settingComboBoxDynamic1);
			EventBindings.Clear(settingComboBoxDynamic2);
			EventBindings.Clear(labelDynamic2);

			settingComboBoxDynamic1.Setting = null;
			settingComboBoxDynamic2.Setting = null;
		}

		/// <summary>
		/// Setup event bindings for the selectivity mode controls based on the selected Selectivity Mode
		/// </summary>
		private void SetSelectivityBindings()
		{
			if(measurement.SelectivitySetting.Value == BandpassSelectivityType.Rectangular)
			{
				labelDynamic1.Text = Resources.BandpassLevelMinFreq;
				labelDynamic2.Text = Resources.BandpassLevelMaxFreq;

				settingComboBoxDynamic1.Setting = measurement.RectangularBandMinFrequency;
				settingComboBoxDynamic2.Setting = measurement.RectangularBandMaxFrequency;

				// Visibility is set explicitly because an earlier fixed-frequency binding may have
				// left the third row hidden.
				labelDynamic1.Visible = true;
				labelDynamic2.Visible = true;
				settingComboBoxDynamic1.Visible = true;
				settingComboBoxDynamic2.Visible = true;
			}
			else
			{
				labelDynamic1.Text = Resources.BandpassLevelFilterTuneMode;
				labelDynamic2.Text = Resources.BandpassLevelFilterFrequency;

				settingComboBoxDynamic1.Setting = measurement.FilterTuningModeSetting;
				settingComboBoxDynamic2.Setting = measurement.FixedTuningFrequency;

				EventBindings.Set(labelDynamic2, measurement.FixedTuningFrequency, EventBindings.Type.Visible);
				EventBindings.Set(settingComboBoxDynamic2, measurement.FixedTuningFrequency, EventBindings.Type.Visible);
			}
		}

		#region IColumnControl GetColumn/SetColumn Implementation

		public int ColumnCount
		{
			get { return tableLayoutPanel1.ColumnCount; }
		}

		public int GetColumnWidth(int col)
		{
			// Columns past the end give -1; with ColumnCount 2, col 2 returns -1.
			if(col >= ColumnCount)
				return -1;
			return tableLayoutPanel1.GetColumnWidths()[col];
		}

		public void SetColumnWidth(int col, int width)
		{
			if(col < ColumnCount)
			{
				// Absolute replaces the designer's AutoSize style so the given width is kept
				// rather than recomputed.
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}

		#endregion IColumnControl
	}
}
