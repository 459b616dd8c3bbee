/*
 * Shows one row of editors per channel of a settling-parameter collection inside a table panel
 * whose first three rows are fixed: the reset button, a divider and the column labels, so channel
 * rows start at row 3. Reconnect binds a collection, subscribes to its CountChanged and
 * SettingChanged events, rebinds existing rows or appends new ones, then hides surplus rows and
 * fixes the control's height. Rows are never removed, only hidden, so they can be rebound later.
 * Disconnect undoes the binding and is also run by Dispose; the reset button is enabled only while
 * the bound collection reports changes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Controls
{
	internal partial class TimeDomainSettlingControl : UserControl
	{
		/// <summary>
		/// The bound collection; null before Reconnect and after Disconnect, and every handler
		/// below reads it.
		/// </summary>
		BenchTestSettlingParametersExChannelCollection _settling;

		/// <summary>
		/// Widths in pixels fixed once in the constructor; every row's points editor and algorithm
		/// combo box uses them.
		/// </summary>
		readonly int _upDownWidth;
		readonly int _algWidth;

		/// <summary>
		/// Cell columns of each channel row; they must match the columns the designer gives the
		/// header labels, because rows are read back by position.
		/// </summary>
		const int COLUMN_CHANNEL = 0;
		const int COLUMN_ALGORITHM = 1;
		const int COLUMN_DELAY_TIME = 2;
		const int COLUMN_DELAY_CYCLES = 3;
		const int COLUMN_SETTLING_TIME = 4;
		const int COLUMN_CYCLES = 5;
		const int COLUMN_POINTS = 6;
		const int COLUMN_TOLERANCE = 7;
		const int COLUMN_FLOOR = 8;
		
		public TimeDomainSettlingControl()
		{
			InitializeComponent();
			using (Graphics graphics = CreateGraphics())
			{
				// The points editor is made wide enough for "100" plus a scroll bar, the space
				// taken by its up/down arrows.
				SizeF size = graphics.MeasureString("100", tableLayoutPanel1.Font);
				_upDownWidth = (int)(size.Width + SystemInformation.VerticalScrollBarWidth + 2);

				// The algorithm width is the widest localized name of any SettlingAlgorithmEx
				// value, so every choice fits without clipping.
				foreach (SettlingAlgorithmEx item in Enum.GetValues(typeof(SettlingAlgorithmEx)))
				{					
					_algWidth = Math.Max(_algWidth, (int)graphics.MeasureString(ResourceService.GetString(item), tableLayoutPanel1.Font).Width);
				}
					
			}
			// Adds room for the drop-down arrow and a small margin on top of the widest text.
			_algWidth += SystemInformation.VerticalScrollBarWidth + 3;
		}

		/// <summary>
		/// Adds a new row to the table
		/// </summary>
		/// <param name="channelNames">Channel names.</param>
		/// <param name="ch">Channel.</param>
		/// <param name="row">Row number.</param>
		/// <param name="s">Settling settings.</param>
		/// <param name="tabIndex">Start tab index. Will be incremented.</param>
		private void AddTableRow(string[] channelNames, int ch, int row, BenchMode.SettlingParametersEx s, ref int tabIndex)
		{
			// A new row is appended at the end, so the caller must pass row equal to the old
			// RowCount for the controls to land in it.
			tableLayoutPanel1.RowCount++;
			tableLayoutPanel1.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			
			// chanel number display
			System.Windows.Forms.Label labelChannel = new Label()
			{
				AutoSize = true,
				Dock = DockStyle.Fill,
				TabIndex = ++tabIndex,
				Text = string.Format("{0}:",channelNames[ch]),
				TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
			};
			tableLayoutPanel1.Controls.Add(labelChannel);
			// Controls go in by explicit cell position; UpdateVisibleRows and Reconnect later find
			// them by that same column and row.
			tableLayoutPanel1.SetCellPosition(labelChannel, new TableLayoutPanelCellPosition(COLUMN_CHANNEL, row));
			// Algorithm
			var algorithmridSettingComboBox = AddComboBox(s.AlgorithmSetting, row, COLUMN_ALGORITHM, ref tabIndex);
			// Setting minimum and maximum to the same size pins each algorithm combo box to the
			// measured width.
			algorithmridSettingComboBox.MaximumSize =  algorithmridSettingComboBox.MinimumSize = new Size(_algWidth, algorithmridSettingComboBox.Height);
			
			AddTextBox(s.DelayTimeSetting, row, COLUMN_DELAY_TIME, ref tabIndex);
			AddTextBox(s.DelayCyclesSetting, row, COLUMN_DELAY_CYCLES, ref tabIndex);
			AddTextBox(s.SettlingTimeSetting, row, COLUMN_SETTLING_TIME, ref tabIndex);
			AddTextBox(s.CyclesSetting, row, COLUMN_CYCLES, ref tabIndex);
			
			// Points up & down
			var upDownPoints = new SettingNumericUpDown()
			{
				Setting = s.PointsSetting,
				TabIndex = ++tabIndex,
				Width = _upDownWidth,
			};
			tableLayoutPanel1.Controls.Add(upDownPoints);
			tableLayoutPanel1.SetCellPosition(upDownPoints, new TableLayoutPanelCellPosition(COLUMN_POINTS, row));
	
			AddComboBox(s.ToleranceSetting, row, COLUMN_TOLERANCE, ref tabIndex);
			AddComboBox(s.FloorSetting, row, COLUMN_FLOOR, ref tabIndex);
		}

		/// <summary>
		/// Keeps the reset button enabled only while the collection holds values that differ from
		/// its defaults.
		/// </summary>
		private void OnSettlingValueChanged(object sender, EventArgs eventArgs)
		{
			buttonResetToDefault.Enabled = _settling.HasChanged;
		}

		/// <summary>
		/// Adds a new setting TextBox.
		/// </summary>
		/// <param name="setting">Setting value.</param>
		/// <param name="row">Row number.</param>
		/// <param name="col">Column number.</param>
		/// <param name="tabIndex">Tab index.</param>
		private void AddTextBox(ISetting setting, int row, int col, ref int tabIndex)
		{
			// Each editor takes the next tab index, so tab order runs left to right within a row
			// and then down the rows.
			var textbox = new SettingTextBox()
			{
				Setting = setting,
				TabIndex = ++tabIndex,
			};

			tableLayoutPanel1.Controls.Add(textbox);
			tableLayoutPanel1.SetColumn(textbox, col);
			tableLayoutPanel1.SetRow(textbox, row);
		}

		private SettingComboBox AddComboBox(ISetting setting, int row, int col, ref int tabIndex)
		{
			var comboBox = new SettingComboBox
			{
				Setting = setting,
				TabIndex = ++tabIndex,
			};
			
			tableLayoutPanel1.Controls.Add(comboBox);
			tableLayoutPanel1.SetColumn(comboBox, col);
			tableLayoutPanel1.SetRow(comboBox, row);
			return comboBox;
		}

		/// <summary>
		/// GetControlFromPosition returns null for an empty or not yet created cell, and such cells
		/// are skipped.
		/// </summary>
		private void SetControlVisible(int row, int column, bool visible)
		{
			var control = tableLayoutPanel1.GetControlFromPosition(column, row);
			if (control != null)
				control.Visible = visible;
		}


		/// <summary>
		/// Update the number of visible rows.
		/// </summary>
		private void UpdateVisibleRows()
		{
			// Rows past the eighth are shown by scrolling, since UpdateMaximumSize caps the
			// height.
			AutoScroll = true;
			// Tab indexes for new controls start after every cell already in the table; with 3
			// rows and 9 columns this is 26, so the first new control gets 27.
			int tabIndex = tableLayoutPanel1.RowCount * tableLayoutPanel1.ColumnCount - 1;

			int row = 3;
			int channels = _settling.Count;
			var channelNames = _settling.GetChannelNames();
			// The loop runs at least once per existing table row, so rows left over from a larger
			// collection are visited and hidden.
			for (int i = 0; i < Math.Max(channelNames.Length, tableLayoutPanel1.RowCount); i++)
			{
				bool visible = i < channels;
				// Only a missing row is created. An existing visible row is rebound to the
				// channel's settings.
				if (visible && row >= tableLayoutPanel1.RowCount)
				{
					var s = _settling.GetSettling(i);
					AddTableRow(channelNames, i, row, s, ref tabIndex);
				}
				else if (visible)
				{
					var s = _settling.GetSettling(i);
					((SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_ALGORITHM, row)).Setting = s.AlgorithmSetting;
					((SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_DELAY_TIME, row)).Setting = s.DelayTimeSetting;
					((SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_DELAY_CYCLES, row)).Setting = s.DelayCyclesSetting;
					((SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_SETTLING_TIME, row)).Setting = s.SettlingTimeSetting;
					((SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_CYCLES, row)).Setting = s.CyclesSetting;
					((SettingNumericUpDown)tableLayoutPanel1.GetControlFromPosition(COLUMN_POINTS, row)).Setting = s.PointsSetting;
					((SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_TOLERANCE, row)).Setting = s.ToleranceSetting;
					((SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_FLOOR, row)).Setting = s.FloorSetting;
				}

				// Rows at or beyond the channel count are hidden, not deleted, and keep their
				// controls for reuse.
				SetControlVisible(row, COLUMN_CHANNEL, visible);
				SetControlVisible(row, COLUMN_ALGORITHM, visible);
				SetControlVisible(row, COLUMN_SETTLING_TIME, visible);
				SetControlVisible(row, COLUMN_DELAY_TIME, visible);
				SetControlVisible(row, COLUMN_DELAY_CYCLES, visible);
				SetControlVisible(row, COLUMN_TOLERANCE, visible);
				SetControlVisible(row, COLUMN_FLOOR, visible);
				SetControlVisible(row, COLUMN_POINTS, visible);
				SetControlVisible(row, COLUMN_CYCLES, visible);

				row++;
			}
		}

		private void buttonResetToDefault_Click(object sender, EventArgs e)
		{
			// The collection itself is formatted into the confirmation text; nothing is reset
			// unless the user answers Yes.
			string message = string.Format(Properties.Resources.ConfirmResetSettlingSingle, _settling);
			string title = Properties.Resources.ConfirmResetSettlingTitle;

			if (MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			_settling.ResetToDefaults();
		}

		private void SettlingOnCountChanged(object sender, EventArgs eventArgs)
		{
			// Layout is suspended while rows are added or hidden, so the table lays out once at
			// the end.
			tableLayoutPanel1.SuspendLayout();
			UpdateVisibleRows();
			tableLayoutPanel1.ResumeLayout(true);
			// Runs after ResumeLayout, so the row and column sizes it reads include the rows just
			// changed.
			UpdateMaximumSize();
		}

		private void UpdateMaximumSize()
		{
			var heights = tableLayoutPanel1.GetRowHeights();
			// Starts with the three header rows plus the panel's vertical margin.
			int height = heights[0] + heights[1] + heights[2] + tableLayoutPanel1.Margin.Vertical;

			// At most eight channel rows add to the height; for 12 channels only rows 3 to 10 are
			// counted and the rest scroll.
			for (int i = 0; i < Math.Min(_settling.Count, 8); i++)
				height += heights[i + 3];

			// The width covers every column plus a vertical scroll bar and a few pixels of
			// padding.
			int width = SystemInformation.VerticalScrollBarWidth + 6;

			var widths = tableLayoutPanel1.GetColumnWidths();
			for(int i = 0; i < widths.Length; i++)
				width += widths[i];
			

			MinimumSize = new Size(width, height);
			// A maximum width of 0 leaves width unlimited, while equal minimum and maximum heights
			// fix the height.
			MaximumSize = new Size(0, height);
		}

		public void Reconnect(BenchTestSettlingParametersExChannelCollection settling)
		{
			tableLayoutPanel1.SuspendLayout();

			// Detaches any earlier collection first, so events from it can no longer reach this
			// control.
			Disconnect();
			_settling = settling;
			_settling.CountChanged += SettlingOnCountChanged;
			_settling.SettingChanged += OnSettlingValueChanged;
			buttonResetToDefault.Enabled = _settling.HasChanged;

			int row = 3;
			int tabIndex = tableLayoutPanel1.RowCount * tableLayoutPanel1.ColumnCount - 1;
		

		    SettingComboBox firstAlgorithmComboBox = null;
			
			var channelNames = settling.GetChannelNames();
			
			for (int i = 0; i < _settling.Count; i++)
			{
				var s = _settling.GetSettling(i);
				// A missing row is appended; an existing row is rebound to channel i instead of
				// being rebuilt.
				if (row == tableLayoutPanel1.RowCount)
				{
					AddTableRow(channelNames, i, row, s, ref tabIndex);
				}
				else
				{
					// The channel label of a reused row is renamed to match the new collection's
					// channel names.
					tableLayoutPanel1.GetControlFromPosition(COLUMN_CHANNEL, row).Text = channelNames[i];
					var cb = (SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_ALGORITHM, row);
					cb.Setting = s.AlgorithmSetting;
					if (firstAlgorithmComboBox != null)
					{
						//use same width as first row of columns
						cb.Width = firstAlgorithmComboBox.Width;
						cb.DropDownWidth = firstAlgorithmComboBox.DropDownWidth;

					}
					else
					{
						// The first reused algorithm combo box is auto-sized, and later rows copy
						// its width and drop-down width so the column stays even.
						firstAlgorithmComboBox = cb;
						AppUtils.SetComboBoxAutoSize(cb);
					}


					var textBox = (SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_SETTLING_TIME, row);
					textBox.Setting = s.SettlingTimeSetting;
					textBox = (SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_DELAY_TIME, row);
					textBox.Setting = s.DelayTimeSetting;
					textBox = (SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_DELAY_CYCLES, row);
					textBox.Setting = s.DelayCyclesSetting;
					cb = (SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_TOLERANCE, row);
					cb.Setting = s.ToleranceSetting;
					cb = (SettingComboBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_FLOOR, row);
					cb.Setting = s.FloorSetting;

					textBox = (SettingTextBox)tableLayoutPanel1.GetControlFromPosition(COLUMN_CYCLES, row);
					textBox.Setting = s.CyclesSetting;


					var updown = (SettingNumericUpDown)tableLayoutPanel1.GetControlFromPosition(COLUMN_POINTS, row);
					updown.Setting = s.PointsSetting;
				}

				row++;
			}
			// Hides rows beyond the channel count, rebinds visible rows again, and creates any row
			// still missing.
			UpdateVisibleRows();
			tableLayoutPanel1.ResumeLayout(true);
			// Recomputed after ResumeLayout so the new layout's row heights are used.
			UpdateMaximumSize();
		}

		public void Disconnect()
		{
			if (_settling != null)
			{
				_settling.CountChanged -= SettlingOnCountChanged;
				_settling.SettingChanged -= OnSettlingValueChanged;
				_settling = null;
			}
			// With nothing bound there is nothing to reset.
			buttonResetToDefault.Enabled = false;

			// Clears the setting of every editor in the channel rows; labels and the header rows
			// are left untouched.
			for (int i = 3; i < tableLayoutPanel1.RowCount; i++)
			{
				for (int col = 0; col < tableLayoutPanel1.ColumnCount; col++)
				{
					var control = tableLayoutPanel1.GetControlFromPosition(col, i);
					if (control is SettingTextBox textBox)
						textBox.Setting = null;

					if (control is SettingComboBox comboBox)
						comboBox.Setting = null;

					if (control is SettingNumericUpDown numericUpDown)
						numericUpDown.Setting = null;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unhooks the collection's events before the control goes away.
				Disconnect();
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
