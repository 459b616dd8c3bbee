/*
 * Binds a TEDS measurement's interface, data source and microphone ID settings to a two-column
 * table of controls whose column widths can be read and set from outside. Disconnect undoes
 * Connect by nulling each control's setting and clearing the four visibility bindings.
 */
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.AnalysisControls
{
	internal partial class TedsAnalysisControl : UserControl, IConnectableControl, IColumnControl
	{
		public TedsAnalysisControl()
		{
			InitializeComponent();
		}

		public void Connect(TedsDataMeasurement meas)
		{
			settingComboBoxTedsInterface.Setting = meas.TedsInterfaceSetting;
			settingComboBoxChannel.Setting = meas.TedsChannelSetting;
			settingNumericUpDownMicChannel.Setting = meas.TedsMicChannelSetting;

			// One binding drives both rows: the microphone ID label and box carry plain Visible,
			// while the data source label and combo add WhenFalse.
			var micChannelBinding = new TedsInterfaceIntMicChannelBinding(meas.TedsInterfaceSetting, meas.SetupContext);
			EventBindings.Set(labelMicChannel, micChannelBinding, EventBindings.Type.Visible);
			EventBindings.Set(settingNumericUpDownMicChannel, micChannelBinding, EventBindings.Type.Visible);
			EventBindings.Set(labelSource, micChannelBinding, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
			EventBindings.Set(settingComboBoxChannel, micChannelBinding, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
		}

		public void Disconnect()
		{
			settingComboBoxTedsInterface.Setting = null;
			settingComboBoxChannel.Setting = null;
			settingNumericUpDownMicChannel.Setting = null;

			EventBindings.Clear(labelMicChannel);
			EventBindings.Clear(settingNumericUpDownMicChannel);
			EventBindings.Clear(labelSource);
			EventBindings.Clear(settingComboBoxChannel);
		}

		public Control UserControl => this;

		public int ColumnCount => tableLayoutPanel1.ColumnCount;

		/// <summary>
		/// The width is taken from the panel's preferred-size layout for that column.
		/// </summary>
		public int GetColumnWidth(int col)
		{
			return Utility.GetPreferredSizeColumnWidth(tableLayoutPanel1, col);
		}

		public void SetColumnWidth(int col, int width)
		{
			// Column indexes at or beyond ColumnCount are ignored. A valid column gets a fixed
			// absolute width.
			if (col < ColumnCount)
			{
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}
	}
}
