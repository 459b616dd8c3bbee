/*
 * Shows the audio info frame fields from the latest digital metadata reading in a two-column grid,
 * with the raw frame bytes in a one-row hex grid below it, and adds a CEC tab that sends a message
 * and shows the result. Connect stores the model, hooks model and statebase change events, binds
 * the CEC setting controls and seeds the operand text; most handlers read fields that Connect
 * assigns. New metadata, undocking, parent changes and enable changes all end in
 * LoadGridsWithLatestReadings. That method shows either grey placeholders or decoded values, and
 * notes mismatches against the status bar. Operand bytes travel both ways between the model and a
 * hex text setting backed by a string field, and Dispose unhooks everything Connect set up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.RealTimeComm;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DalleVex.FenmeVio.Forms
{
	internal class AudioInfoFramesMonitor : MetadataMonitorBase
	{
		/// <summary>
		/// Operands as plain hex text. The hex setting reads and writes them only through
		/// GetMessageByte and SetMessageByte, and MessageBytesSettingOnValueChanged parses them
		/// back into bytes.
		/// </summary>
		private string _messageBytesStr;

		/// <summary>
		/// Created only when InstanceMgr.IsRunning, so it stays null in a designer host; the
		/// operands text box binds to it in Connect.
		/// </summary>
		private DisconnectedHexStringSetting _messageBytesSetting;

		/// <summary>
		/// Assigned in Connect and set back to null in Dispose after its events are unhooked.
		/// </summary>
		private HdmiMonitorModel _model;

		/// <summary>
		/// When false, the paint overlay reads "signal monitors are off" and incoming readings are
		/// replaced by null.
		/// </summary>
		private IBoolKind_ReadOnly _enabled;

		/// <summary>
		/// Gates the status strip's visibility and whether its height counts in MinHeight.
		/// </summary>
		private IBoolKind_ReadOnly _monitorActive;

		/// <summary>
		/// Effective connectors of inputs 0 and 1; a change to either recomputes _hdmiInputIndex.
		/// </summary>
		private IEnumKind_ReadOnly<InputConnectorType> _input1;

		private IEnumKind_ReadOnly<InputConnectorType> _input2;

		/// <summary>
		/// 0 or 1 for the first input found on HDMI, or -1 when neither input is HDMI.
		/// </summary>
		private int _hdmiInputIndex;

		/// <summary>
		/// Passed by ref to Utility.DrawInvalidText, which keeps the chosen font size here between
		/// paints; -1 asks for a new size.
		/// </summary>
		private float messageFontSize = -1f;

		/// <summary>
		/// Re-entrancy guard for the font and grid work in OnResize.
		/// </summary>
		private bool updatingSize;

		private IContainer components;

		/// <summary>
		/// Two locked columns, Field and Reading, with rows added or trimmed to match the fields
		/// written.
		/// </summary>
		private APSpread apSpreadInfoFrame;

		private SheetView apSpreadInfoFrame_Sheet1;

		/// <summary>
		/// One row of ten columns, one hex byte per column, docked to the bottom of the metadata
		/// tab.
		/// </summary>
		private APSpread apSpreadHex;

		private SheetView apSpreadHex_Sheet1;

		private ToolTip toolTip1;

		private APContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem helpToolStripMenuItem;

		private SettingComboBox settingComboBoxCecAddress;

		private Button buttonSendPing;

		private FlowLayoutPanel panelCecPing;

		private ErrorProvider errorProvider1;

		private SettingComboBox settingComboBoxSendFrom;

		private Label labelCommand;

		private FlowLayoutPanel flowLayoutPanelSendMessage;

		private PictureBox pictureBoxLed;

		private Label labelMessageId;

		private Label labelMessageBytes;

		private SettingComboBox settingComboBoxMessageType;

		private SettingTextBox settingTextBoxMessageId;

		private SettingTextBox settingTextBoxMessageBytes;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPageCec;

		private Label labelPingType;

		private Label labelPingAddress;

		private ContextMenuStrip contextMenuStripCec;

		private ToolStripMenuItem helpToolStripMenuItem1;

		private ApTableLayoutPanel tableLayoutPanel1;

		public AudioInfoFramesMonitor()
			: base(UserModelResources.SignalMonitor_AudioInfoFrames, "AudioInfoFramesMonitor")
		{
			InitializeComponent();
			apSpreadHex_Sheet1.RowHeader.Visible = false;
			// These row colours replace the black on lime that InitializeComponent sets for the
			// hex row.
			apSpreadHex_Sheet1.Rows.Get(0).BackColor = Utility.ReadingBackColor;
			apSpreadHex_Sheet1.Rows.Get(0).ForeColor = Utility.ReadingForeColor;
			errorProvider1.Icon = StaticResources.Warning;
			// The warning icon sits left of the send panel; MinWidth reserves the icon width plus
			// 6 px for it.
			errorProvider1.SetIconAlignment(flowLayoutPanelSendMessage, ErrorIconAlignment.MiddleLeft);
			// Size and setting work is skipped when the control is hosted by a designer rather
			// than the running application.
			if (InstanceMgr.IsRunning)
			{
				// The button is capped to the combo box height plus 2 px so the send row lines up
				// with the other rows, and the LED takes the same height.
				buttonSendPing.MaximumSize = new Size(buttonSendPing.Width, settingComboBoxMessageType.Height + 2);
				pictureBoxLed.Height = buttonSendPing.Height;
				// The parse error code passed here is the same one
				// MessageBytesSettingOnValueChanged uses when it turns the string into bytes.
				_messageBytesSetting = new DisconnectedHexStringSetting(GetMessageByte, SetMessageByte, CoreUtils.AlwaysTrue, APError.CecMessageOperandParseError);
				// Starts with the LED grey, with no image and no tooltip, until a message is sent.
				UpdateMessageIndicator(null);
			}
		}

		private void SetMessageByte(string messageBytes)
		{
			_messageBytesStr = messageBytes;
		}

		private string GetMessageByte()
		{
			return _messageBytesStr;
		}

		/// <summary>
		/// Null clears the LED. Success shows the pass image, and any other result shows the fail
		/// image. Either way the tooltip is set to the result's resource text.
		/// </summary>
		private void UpdateMessageIndicator(CecSendResult? result)
		{
			if (!result.HasValue)
			{
				pictureBoxLed.Image = null;
				pictureBoxLed.BackColor = SystemColors.ControlDark;
				toolTip1.SetToolTip(pictureBoxLed, string.Empty);
			}
			else
			{
				if (result.GetValueOrDefault() == CecSendResult.Success)
				{
					pictureBoxLed.Image = StaticResources.PassSmall;
					pictureBoxLed.BackColor = SystemColors.Control;
				}
				else
				{
					pictureBoxLed.Image = StaticResources.FailSmall;
					pictureBoxLed.BackColor = SystemColors.Control;
				}
				toolTip1.SetToolTip(pictureBoxLed, ResourceService.GetString(result.Value));
			}
			// Pumps pending paint messages so the cleared LED appears before the blocking send in
			// buttonPing_Click and the result appears right after.
			Utility.PeekAndPumpMessages(base.Handle, Utility.PeekAndPumpMessageType.PaintMessages, discardInputMessages: false);
		}

		public void Connect(HdmiMonitorModel model, IInputSignalMonitorDockHost host)
		{
			_model = model;
			// The base class is connected before the CEC events are hooked and the controls are
			// bound.
			base.Connect(model, host);
			_model.CecMessageBytesChanged += ModelOnCecMessageBytesChanged;
			_model.CecMessageActiveChanged += ModelOnCecMessageActiveChanged;
			CoronaKind statebase = OmManager.Instance.Statebase;
			_enabled = statebase.SignalMonitorsEnabled;
			_enabled.ValueChanged += SignalMonitorsEnabled_ValueChanged;
			_monitorActive = statebase.AudioInfoFramesMonitorActive;
			_monitorActive.ValueChanged += AudioInfoFramesMonitorActive_ValueChanged;
			_input1 = statebase.Inputs(0).EffectiveInputConnector;
			_input1.ValueChanged += InputOnValueChanged;
			_input2 = statebase.Inputs(1).EffectiveInputConnector;
			_input2.ValueChanged += InputOnValueChanged;
			// The HDMI index is worked out before any reading is loaded, because
			// LoadGridsWithLatestReadings branches on it.
			UpdateHdmiInputIndex();
			settingComboBoxCecAddress.Setting = model.MessageTargetSetting;
			// Every CEC control is enabled or disabled with the target setting; the send panel is
			// bound per child so the button and LED follow it while the panel itself, which
			// carries the error icon, stays enabled.
			foreach (Control control in tableLayoutPanel1.Controls)
			{
				if (control != flowLayoutPanelSendMessage)
				{
					EventBindings.Set(control, model.MessageTargetSetting, EventBindings.Type.Enabled);
					continue;
				}
				foreach (Control childControl in flowLayoutPanelSendMessage.Controls)
				{
					EventBindings.Set(childControl, model.MessageTargetSetting, EventBindings.Type.Enabled);
				}
			}
			settingComboBoxSendFrom.Setting = model.SendFromSetting;
			settingComboBoxMessageType.Setting = model.MessageTypeSetting;
			settingTextBoxMessageId.Setting = model.MessageIdSetting;
			// All four visibility bindings follow MessageIdSetting, so the opcode row and the
			// operands row show and hide together.
			EventBindings.Set(labelMessageId, model.MessageIdSetting, EventBindings.Type.Visible);
			EventBindings.Set(settingTextBoxMessageId, model.MessageIdSetting, EventBindings.Type.Visible);
			EventBindings.Set(labelMessageBytes, model.MessageIdSetting, EventBindings.Type.Visible);
			EventBindings.Set(settingTextBoxMessageBytes, model.MessageIdSetting, EventBindings.Type.Visible);
			byte[] cecMessageOperands = model.CecMessageOperands;
			// The backing string is seeded before the setting is bound to the text box so the box
			// opens showing the model's current operands.
			_messageBytesStr = CoreUtils.ByteArrayToHexString(cecMessageOperands, 0, cecMessageOperands.Length, prependBackslashX: false);
			settingTextBoxMessageBytes.Setting = _messageBytesSetting;
			// The value-change handler is attached only after the text box is bound to the
			// setting.
			_messageBytesSetting.ValueChanged += MessageBytesSettingOnValueChanged;
			// Sets the starting visibility and CEC warning state for the newly connected model.
			UpdateVisibleControls();
			UpdateCecWarnings();
		}

		/// <summary>
		/// Input 0 wins when both inputs are on HDMI; -1 means no HDMI input and forces placeholder
		/// values.
		/// </summary>
		private void UpdateHdmiInputIndex()
		{
			if (IsInputConnectorHdmi(_input1.Value))
			{
				_hdmiInputIndex = 0;
			}
			else if (IsInputConnectorHdmi(_input2.Value))
			{
				_hdmiInputIndex = 1;
			}
			else
			{
				_hdmiInputIndex = -1;
			}
		}

		/// <summary>
		/// Both the plain HDMI connector and the ARC connector count as HDMI.
		/// </summary>
		private static bool IsInputConnectorHdmi(InputConnectorType inputConnector)
		{
			return inputConnector == InputConnectorType.Hdmi || inputConnector == InputConnectorType.HdmiArc;
		}

		private void InputOnValueChanged(object sender, EventArgs e)
		{
			// Only the index is updated; the grids change at the next reading or reload.
			UpdateHdmiInputIndex();
		}

		private void ModelOnCecMessageActiveChanged(object sender, EventArgs eventArgs)
		{
			UpdateCecWarnings();
		}

		private void UpdateCecWarnings()
		{
			string error = string.Empty;
			// A warning is shown only when no CEC message is active and the hardware cannot ping;
			// the text depends on whether HDMI ARC hardware is present.
			if (!_model.CecMessageActive && !OmManager.Instance.HardwareInfo.HasCecPing)
			{
				error = ResourceService.GetString(!OmManager.Instance.HardwareInfo.IsHdmiArcPresent ? APError.HdArcNotSupported : APError.HdArcNotSupported2);
			}
			// An empty string removes the icon, so this call also clears a warning left from an
			// earlier check.
			errorProvider1.SetError(flowLayoutPanelSendMessage, error);
		}

		/// <summary>
		/// Pushes model operands into the text setting as plain hex without a "\x" prefix, matching
		/// the format parsed back in MessageBytesSettingOnValueChanged.
		/// </summary>
		private void ModelOnCecMessageBytesChanged(object sender, EventArgs eventArgs)
		{
			byte[] cecMessageOperands = _model.CecMessageOperands;
			// Assigning the value raises the setting's change event, and
			// MessageBytesSettingOnValueChanged handles it.
			_messageBytesSetting.Value = CoreUtils.ByteArrayToHexString(cecMessageOperands, 0, cecMessageOperands.Length, prependBackslashX: false);
		}

		/// <summary>
		/// Writes back to the model only when the parsed bytes differ, so the echo from
		/// ModelOnCecMessageBytesChanged does not loop.
		/// </summary>
		private void MessageBytesSettingOnValueChanged(object sender, EventArgs eventArgs)
		{
			// The whole current string is parsed, and the result is compared byte by byte with the
			// model's operands.
			byte[] bytes = DisconnectedHexStringSetting.GetBytes(_messageBytesStr, APError.CecMessageOperandParseError);
			if (!CoreUtils.ByteArraysEqual(bytes, _model.CecMessageOperands))
			{
				_model.CecMessageOperands = bytes;
			}
		}

		private void AudioInfoFramesMonitorActive_ValueChanged(object sender, EventArgs e)
		{
			UpdateVisibleControls();
		}

		protected override void ResizeColumns()
		{
			// Text is measured through a Graphics for this control's handle, in the hex grid's own
			// font.
			using (Graphics graphics = Graphics.FromHwnd(base.Handle))
			{
				// Each hex column is sized to two wide characters plus 15%, enough for one "X2"
				// byte; for example a 20 px "WW" gives 23 px.
				SizeF sizeF = graphics.MeasureString("WW", apSpreadHex.Font);
				sizeF.Width *= 1.15f;
				FarpointCells.SetGridColumnWidth(apSpreadHex_Sheet1, sizeF.Width, true, false);
			}
		}

		protected override void AfterUndock()
		{
			base.AfterUndock();
			// Undocking changes which fields are shown, because GetHdmiKeys takes IsDocked, so the
			// grids are reloaded from the current statebase reading.
			UpdateVisibleControls();
			LoadGridsWithLatestReadings(OmManager.Instance.Statebase.DigitalMetadata.Value);
		}

		private void UpdateVisibleControls()
		{
			if (InstanceMgr.IsRunning)
			{
				// The hex grid and status strip only appear when undocked; the status strip also
				// needs the monitor to be active.
				apSpreadHex.Visible = !IsDocked;
				statusStrip1.Visible = !IsDocked && _monitorActive.Value;
				// The hex grid's visibility may have changed, so the column widths are recomputed.
				UpdateGridSizes();
			}
		}

		private void UpdateGridSizes()
		{
			// Sizing is skipped before the control has a width or before the grids exist.
			if (base.ClientSize.Width != 0 && apSpreadInfoFrame != null)
			{
				if (!IsDocked)
				{
					using (Graphics graphics = Graphics.FromHwnd(apSpreadInfoFrame.Handle))
					{
						SizeF sizeF = graphics.MeasureString(apSpreadInfoFrame_Sheet1.Columns[0].Label, apSpreadInfoFrame.Font);
						float preferredWidth = apSpreadInfoFrame_Sheet1.Columns[0].GetPreferredWidth();
						// The field column is at least 1.2 times the header label width, so the
						// header never clips even when the values are short.
						float width = Math.Max(preferredWidth, sizeF.Width * 1.2f);
						apSpreadInfoFrame_Sheet1.Columns[0].Width = width;
					}
					// The reading column takes the remaining width, never less than 1 px.
					apSpreadInfoFrame_Sheet1.Columns[1].Width = Math.Max(1f, (float)apSpreadInfoFrame.ClientSize.Width - apSpreadInfoFrame_Sheet1.Columns[0].Width - (float)SystemInformation.Border3DSize.Width);
				}
				else
				{
					if (base.ClientSize.Width == 0)
					{
						return;
					}
					// Docked, the two columns split the client width evenly, each less one 3D
					// border width.
					apSpreadInfoFrame_Sheet1.Columns[0].Width = (int)((float)base.ClientSize.Width / 2f) - SystemInformation.Border3DSize.Width;
					apSpreadInfoFrame_Sheet1.Columns[1].Width = (int)((float)base.ClientSize.Width / 2f) - SystemInformation.Border3DSize.Width;
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// Resetting the size to -1 makes the next overlay paint recompute its font for the new
			// size.
			messageFontSize = -1f;
			base.OnResize(e);
			// A zero-by-zero resize, such as while hidden, skips the font and grid work.
			if (base.Width != 0 || base.Height != 0)
			{
				// The flag keeps a resize raised by the font adjustment or layout from re-entering
				// this block.
				if (!updatingSize)
				{
					SuspendLayout();
					updatingSize = true;
					// AdjustFontSizeToFit runs with layout suspended, so the layout is
					// recalculated once, at ResumeLayout.
					AdjustFontSizeToFit();
					ResumeLayout();
					// Grid widths are set after layout resumes, so they use the final client
					// sizes.
					UpdateGridSizes();
					updatingSize = false;
				}
			}
		}

		protected override void OnDigitalMetadataChanged(DigitalMetaDataReading reading)
		{
			// The base handler runs first, before the reading may be dropped.
			base.OnDigitalMetadataChanged(reading);
			// With signal monitors turned off the reading is dropped so the grids show
			// placeholders instead of stale data.
			if (!OmManager.Instance.Statebase.SignalMonitorsEnabled.Value)
			{
				reading = null;
			}
			LoadGridsWithLatestReadings(reading);
		}

		/// <summary>
		/// Writes each key's label with "----" beside it, all in grey, adding rows one at a time
		/// when the sheet is too short.
		/// </summary>
		private static void LoadInactiveGridValues(IEnumerable<MetadataField> keys, SheetView sheet)
		{
			int row = 0;
			foreach (MetadataField key in keys)
			{
				if (sheet.RowCount <= row)
				{
					sheet.RowCount++;
				}
				sheet.Cells[row, 0].Text = ResourceService.GetString(key);
				sheet.Cells[row, 0].ForeColor = SystemColors.GrayText;
				sheet.Cells[row, 1].Text = "----";
				sheet.Cells[row, 1].ForeColor = SystemColors.GrayText;
				row++;
			}
			// Clears any unlocked-input note that an earlier call left on the first reading cell;
			// this assumes the sheet has at least one row.
			FarpointCells.ClearErrorCell(sheet.Cells[0, 1]);
			// Keeps one spare row beyond the keys written; rows are only trimmed when two or more
			// are surplus.
			if (sheet.RowCount > row + 1)
			{
				sheet.RowCount = row + 1;
			}
		}

		private void LoadHexValues(DigitalMetaDataReading reading)
		{
			byte[] frameBytes = null;
			// The hex row has 10 columns; unfilled columns stay null, so a shorter frame or a null
			// reading blanks the rest. A frame longer than 10 bytes would index past the array.
			string[,] hexValues = new string[1, 10];
			if (reading != null)
			{
				frameBytes = reading.AudioInfoFrame;
			}
			if (frameBytes != null)
			{
				for (int i = 0; i < frameBytes.Length; i++)
				{
					// "X2" gives two uppercase hex digits; for example, byte 10 becomes "0A".
					hexValues[0, i] = frameBytes[i].ToString("X2");
				}
			}
			object[,] arrayOfValues = hexValues;
			// SetArray writes the ten values into row 0, starting at column 0, so every cell is
			// overwritten, including with null.
			apSpreadHex_Sheet1.SetArray(0, 0, arrayOfValues);
		}

		private void LoadGridsWithLatestReadings(DigitalMetaDataReading reading)
		{
			// With no reading, or with neither input on an HDMI connector, every field shows
			// "----" in grey; the paint handler keys on that text in cell [0,1] to overlay the
			// "not available" message.
			if (reading == null || _hdmiInputIndex == -1)
			{
				LoadInactiveGridValues(MetaDataGroups.GetHdmiKeys(IsDocked), apSpreadInfoFrame_Sheet1);
				LoadHexValues(reading);
				return;
			}
			// Readings from a non-digital input leave the grids as they are, so the last HDMI
			// values stay on screen.
			if (reading.Input != InputType.Digital)
			{
				return;
			}
			// The starting row count is kept so the finally block can tell whether the number of
			// rows changed.
			int rowCount = apSpreadInfoFrame_Sheet1.RowCount;
			int rowsFilled = 0;
			try
			{
				LoadHexValues(reading);
				if (reading.Input == InputType.Digital && reading.Unlocked)
				{
					// When the input is digital but unlocked, the grid is reset to grey
					// placeholders and row 0 is reused to show "not detected" with an error note.
					LoadInactiveGridValues(MetaDataGroups.GetHdmiKeys(IsDocked), apSpreadInfoFrame_Sheet1);
					// rowsFilled takes the placeholder row count, so the finally compares the real
					// number of rows.
					rowsFilled = apSpreadInfoFrame_Sheet1.RowCount;
					apSpreadInfoFrame_Sheet1.Cells[0, 0].Text = Resources.DigitalInput;
					apSpreadInfoFrame_Sheet1.Cells[0, 1].Text = ResourceService.GetString(ResourceString.not_detected);
					FarpointCells.SetErrorCell(apSpreadInfoFrame_Sheet1.Cells[0, 1], Resources.HdmiBits_UnlockedMessage);
					return;
				}
				SheetView sheetView = apSpreadInfoFrame_Sheet1;
				if (sheetView.RowCount > 0)
				{
					// Removes the unlocked note that an earlier reading may have left on the first
					// reading cell.
					FarpointCells.ClearErrorCell(sheetView.Cells[0, 1]);
				}
				// The docked view may use a different key set from the undocked view.
				MetadataField[] hdmiKeys = MetaDataGroups.GetHdmiKeys(IsDocked);
				foreach (MetadataField metadataField in hdmiKeys)
				{
					string decodedValue = reading.GetDecodedValue(metadataField);
					if (decodedValue == null)
					{
						continue;
					}
					// Rows are filled densely: fields whose decoded value is null are skipped
					// without leaving a gap, so the row index trails the field index.
					int row = rowsFilled;
					if (sheetView.RowCount <= rowsFilled)
					{
						sheetView.RowCount++;
					}
					rowsFilled++;
					sheetView.Cells[row, 0].ForeColor = Color.Empty;
					sheetView.Cells[row, 0].Text = ResourceService.GetString(metadataField);
					sheetView.Cells[row, 1].ForeColor = Color.Empty;
					sheetView.Cells[row, 1].Text = decodedValue;
					// Only AudioCodingType and SamplingFrequency are checked against the status
					// bar; every other field is just written.
					if (metadataField != MetadataField.AudioCodingType)
					{
						if (metadataField != MetadataField.SamplingFrequency)
						{
							continue;
						}
						// Compared with the status bar's Hdmisr entry; nothing is checked when
						// that entry is null.
						StatusBarInfo statusBarInfo = OmManager.Instance.Statebase.StatusBarInfo.Value[StatusBarField.Hdmisr];
						// Sample rates are compared as numbers with a tolerance of 0.05, so text
						// such as "48" and "48.0" does not raise a mismatch.
						if (statusBarInfo != null && !Utility.AreDoubleStringsWithinTolerance(decodedValue, statusBarInfo.Text, 0.05))
						{
							FarpointCells.SetErrorCell(sheetView.Cells[row, 1], string.Format(Resources.StatusBitsSampleRateMismatch, statusBarInfo.Text));
						}
						continue;
					}
					// Compared with the status bar's Audiomode entry; nothing is checked when that
					// entry is null.
					StatusBarInfo audioModeInfo = OmManager.Instance.Statebase.StatusBarInfo.Value[StatusBarField.Audiomode];
					if (audioModeInfo != null)
					{
						string audioMode = audioModeInfo.Text;
						// PCM in the info frame but a non-PCM audio mode is flagged; a coded type
						// other than "not indicated" while the audio mode reads PCM is flagged the
						// other way.
						if (decodedValue == ResourceService.GetString(AudioInfoFrameCodingType.Pcm))
						{
							if (audioMode != "PCM")
							{
								string message = string.Format(Resources.StatusBitsAudioModeNotPCM, audioMode);
								FarpointCells.SetErrorCell(sheetView.Cells[row, 1], message);
							}
						}
						else if (decodedValue != ResourceService.GetString(AudioInfoFrameCodingType.NotIndicated) && audioMode == "PCM")
						{
							FarpointCells.SetErrorCell(sheetView.Cells[row, 1], Resources.StatusBitsAudioModeNotEncoded);
						}
					}
				}
				// Trims rows left over from an earlier reading that produced more fields.
				apSpreadInfoFrame_Sheet1.RowCount = rowsFilled;
			}
			finally
			{
				// The row count is compared in a finally so the host is told about a height change
				// on every exit path, including the early unlocked return and an exception while
				// filling rows.
				if (rowsFilled != rowCount)
				{
					FireMinHeightChanged();
				}
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			UpdateVisibleControls();
			if (InstanceMgr.IsRunning)
			{
				// After the control moves to a new parent, the grids are reloaded from the current
				// statebase reading for the new docked state.
				LoadGridsWithLatestReadings(OmManager.Instance.Statebase.DigitalMetadata.Value);
			}
		}

		protected override Control PrimaryControl => apSpreadInfoFrame;

		protected override IEnumerable<FpSpread> SpreadControls
		{
			get
			{
				yield return apSpreadHex;
				yield return apSpreadInfoFrame;
			}
		}

		protected override bool UsePreferredColumnWidthForCalculations => true;

		protected override void SetFonts(Font font)
		{
			base.SetFonts(font);
			// The status strip takes the same font as the rest of the monitor.
			statusStrip1.Font = font;
		}

		public override int MinHeight
		{
			get
			{
				// The minimum height is the tab strip, grid header, rows (at least 100 px), hex
				// row, four resize borders, and the status strip when it is visible.
				float height = (float)tabControl1.GetTabRect(0).Height + (float)tabControl1.Margin.Vertical;
				SheetView sheetView = apSpreadInfoFrame_Sheet1;
				height += sheetView.ColumnHeader.Rows.Default.Height;
				float rowsHeight = 0f;
				for (int i = 0; i < sheetView.RowCount; i++)
				{
					rowsHeight += sheetView.GetRowHeight(i);
				}
				height += Math.Max(100f, rowsHeight);
				height += apSpreadHex.Height;
				height += SystemInformation.HorizontalResizeBorderThickness * 4;
				if (!IsDocked && _monitorActive.Value)
				{
					height += statusStrip1.Height;
				}
				// Math.Ceiling rounds a fractional total up, so the result is never smaller than
				// the height computed.
				return (int)Math.Ceiling(height);
			}
		}

		public override int MinWidth
		{
			get
			{
				// Room for the visible status items plus two vertical scrollbar widths.
				int val = CalcVisibleStatusItemsWidth(statusStrip1) + SystemInformation.VerticalScrollBarWidth * 2;
				// The 12 px added to the hex grid width leaves room for its borders.
				val = Math.Max(val, FloatingMeterHelper.CalcRequiredGridWidth(apSpreadHex, usePreferredWidthCalculation: false) + apSpreadHex.Margin.Horizontal + 12);
				// Leaves room for the warning icon placed to the left of the send panel, plus 6
				// px.
				val = Math.Max(val, tableLayoutPanel1.Width + StaticResources.Warning.Width + 6);
				return Math.Max(base.MinWidth, val);
			}
		}

		private void menuButtonItemHelp_Activate(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		private void apSpreadInfoFrame_MouseMove(object sender, MouseEventArgs e)
		{
			// Gets the cell under the pointer in viewport 0,0; a single cell shows its note as the
			// tooltip, and anything else clears the tooltip.
			CellRange cellFromPixel = apSpreadInfoFrame.GetCellFromPixel(0, 0, e.X, e.Y);
			if (cellFromPixel.RowCount == 1 && cellFromPixel.ColumnCount == 1)
			{
				toolTip1.SetToolTip(apSpreadInfoFrame, apSpreadInfoFrame_Sheet1.Cells[cellFromPixel.Row, cellFromPixel.Column].Note);
			}
			else
			{
				toolTip1.SetToolTip(apSpreadInfoFrame, "");
			}
		}

		protected override void OnSignalMonitorsEnabledChanged()
		{
			base.OnSignalMonitorsEnabledChanged();
			// While monitors are off the reading is null, so the grids show placeholders and the
			// paint overlay explains why.
			DigitalMetaDataReading reading = _enabled.Value ? OmManager.Instance.Statebase.DigitalMetadata.Value : null;
			LoadGridsWithLatestReadings(reading);
			// Repaints the grid so its overlay message is updated straight away.
			apSpreadInfoFrame.Invalidate();
		}

		private void SignalMonitorsEnabled_ValueChanged(object sender, EventArgs e)
		{
			// Repaints the whole control, so every overlay follows the new enabled state.
			Invalidate();
		}

		private void apSpreadInfoFrame_Paint(object sender, PaintEventArgs e)
		{
			if (InstanceMgr.IsRunning)
			{
				APSpread spread = (APSpread)sender;
				string message = null;
				// "Off" takes precedence; "not available" is shown only when monitors are on and
				// cell [0,1] holds "----".
				if (!_enabled.Value)
				{
					message = Resources.SignalMonitorsAreOff;
				}
				else if (spread.Sheets[0].RowCount > 0 && spread.Sheets[0].Cells[0, 1].Text == "----")
				{
					message = Resources.AudioInfoFramesNotAvailable;
				}
				if (message != null)
				{
					// The overlay text is inset by one scrollbar width on each side and by one
					// header row height at the top and bottom.
					Rectangle clientRectangle = spread.ClientRectangle;
					clientRectangle.X += SystemInformation.VerticalScrollBarWidth;
					clientRectangle.Y += (int)spread.Sheets[0].ColumnHeader.Rows[0].Height;
					clientRectangle.Width -= SystemInformation.VerticalScrollBarWidth * 2;
					clientRectangle.Height -= (int)spread.Sheets[0].ColumnHeader.Rows[0].Height * 2;
					Utility.DrawInvalidText(clientRectangle, Font.FontFamily, message, e.Graphics, ref messageFontSize);
				}
			}
		}

		public override bool IsValid
		{
			get
			{
				// The monitor is offered when either of the two hardware options is present.
				if (!OmManager.Instance.HardwareInfo.IsViderePresent)
				{
					return OmManager.Instance.HardwareInfo.IsVidere2Present;
				}
				return true;
			}
		}

		/// <summary>
		/// The indicator is cleared first so a repeated result of the same kind is visibly
		/// refreshed.
		/// </summary>
		private void buttonPing_Click(object sender, EventArgs e)
		{
			UpdateMessageIndicator(null);
			CecSendResult cecSendResult = _model.SendCecMessage();
			UpdateMessageIndicator(cecSendResult);
		}

		private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// The CEC tab's help context is HdmiCec, set in InitializeComponent.
			helpContextProvider1.ShowHelp(tabPageCec);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The model is disconnected and unhooked before the other sources so no change
				// events reach a half-disposed control.
				if (_model != null)
				{
					_model.Disconnect();
					_model.CecMessageBytesChanged -= ModelOnCecMessageBytesChanged;
					_model.CecMessageActiveChanged -= ModelOnCecMessageActiveChanged;
					_model = null;
				}
				if (_input1 != null)
				{
					_input1.ValueChanged -= InputOnValueChanged;
					_input1 = null;
				}
				if (_input2 != null)
				{
					_input2.ValueChanged -= InputOnValueChanged;
					_input2 = null;
				}
				if (_enabled != null)
				{
					_enabled.ValueChanged -= SignalMonitorsEnabled_ValueChanged;
					_enabled = null;
				}
				if (_monitorActive != null)
				{
					_monitorActive.ValueChanged -= AudioInfoFramesMonitorActive_ValueChanged;
					_monitorActive = null;
				}
				// Unbinds the setting controls Connect bound, so the model's settings no longer
				// refer to this control.
				settingComboBoxCecAddress.Setting = null;
				settingComboBoxSendFrom.Setting = null;
				settingComboBoxMessageType.Setting = null;
				settingTextBoxMessageId.Setting = null;
				EventBindings.Clear(labelMessageId);
				EventBindings.Clear(settingTextBoxMessageId);
				EventBindings.Clear(labelMessageBytes);
				EventBindings.Clear(settingTextBoxMessageBytes);
				// Clears the same enabled bindings that Connect set, with the send panel handled
				// child by child in the same way.
				foreach (Control control in tableLayoutPanel1.Controls)
				{
					if (control != flowLayoutPanelSendMessage)
					{
						EventBindings.Clear(control);
						continue;
					}
					foreach (Control childControl in flowLayoutPanelSendMessage.Controls)
					{
						EventBindings.Clear(childControl);
					}
				}
				// The hex setting is created only while running, so it may be null here.
				if (_messageBytesSetting != null)
				{
					_messageBytesSetting.ValueChanged -= MessageBytesSettingOnValueChanged;
					// The setting is disposed here, since this control created it in the
					// constructor.
					_messageBytesSetting.Dispose();
					_messageBytesSetting = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed last, after every subscription held by this class is
			// removed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds two tabs: HDMI Metadata, with the info grid filling it and the hex grid docked at
		/// the bottom, and CEC, with a six-row table of send controls. The hex sheet's ten columns
		/// match the ten-slot array used in LoadHexValues.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer renderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.TextCellType cellType = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType cellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.DefaultScrollBarRenderer renderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer renderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			apSpreadInfoFrame = new DalleVex.Common.Controls.APSpread();
			contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(components);
			helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			apSpreadInfoFrame_Sheet1 = new FarPoint.Win.Spread.SheetView();
			apSpreadHex = new DalleVex.Common.Controls.APSpread();
			apSpreadHex_Sheet1 = new FarPoint.Win.Spread.SheetView();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			settingTextBoxMessageBytes = new DalleVex.Components.SettingTextBox();
			settingTextBoxMessageId = new DalleVex.Components.SettingTextBox();
			labelMessageBytes = new System.Windows.Forms.Label();
			labelMessageId = new System.Windows.Forms.Label();
			settingComboBoxMessageType = new DalleVex.Components.SettingComboBox();
			flowLayoutPanelSendMessage = new System.Windows.Forms.FlowLayoutPanel();
			buttonSendPing = new System.Windows.Forms.Button();
			pictureBoxLed = new System.Windows.Forms.PictureBox();
			labelCommand = new System.Windows.Forms.Label();
			labelPingAddress = new System.Windows.Forms.Label();
			labelPingType = new System.Windows.Forms.Label();
			settingComboBoxCecAddress = new DalleVex.Components.SettingComboBox();
			settingComboBoxSendFrom = new DalleVex.Components.SettingComboBox();
			panelCecPing = new System.Windows.Forms.FlowLayoutPanel();
			errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			tabPageCec = new System.Windows.Forms.TabPage();
			contextMenuStripCec = new System.Windows.Forms.ContextMenuStrip(components);
			helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)apSpreadInfoFrame).BeginInit();
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)apSpreadInfoFrame_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex_Sheet1).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			flowLayoutPanelSendMessage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLed).BeginInit();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPageCec.SuspendLayout();
			contextMenuStripCec.SuspendLayout();
			SuspendLayout();
			apSpreadInfoFrame.AccessibleDescription = "apSpreadInfoFrame, Sheet1";
			apSpreadInfoFrame.AllowUserZoom = false;
			apSpreadInfoFrame.BackColor = System.Drawing.SystemColors.Control;
			apSpreadInfoFrame.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadInfoFrame, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			apSpreadInfoFrame.ContextMenuStrip = contextMenuStrip1;
			apSpreadInfoFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			apSpreadInfoFrame.FocusRenderer = focusRenderer;
			apSpreadInfoFrame.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadInfoFrame.HorizontalScrollBar.Name = "";
			apSpreadInfoFrame.HorizontalScrollBar.Renderer = renderer;
			apSpreadInfoFrame.HorizontalScrollBar.TabIndex = 4;
			apSpreadInfoFrame.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			apSpreadInfoFrame.Location = new System.Drawing.Point(3, 3);
			apSpreadInfoFrame.Name = "apSpreadInfoFrame";
			apSpreadInfoFrame.RetainSelectionBlock = false;
			apSpreadInfoFrame.RightToLeft = System.Windows.Forms.RightToLeft.No;
			apSpreadInfoFrame.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			apSpreadInfoFrame.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[1] { apSpreadInfoFrame_Sheet1 });
			apSpreadInfoFrame.Size = new System.Drawing.Size(409, 244);
			apSpreadInfoFrame.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			apSpreadInfoFrame.TabIndex = 202;
			apSpreadInfoFrame.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadInfoFrame.VerticalScrollBar.Name = "";
			apSpreadInfoFrame.VerticalScrollBar.Renderer = renderer2;
			apSpreadInfoFrame.VerticalScrollBar.TabIndex = 5;
			apSpreadInfoFrame.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			apSpreadInfoFrame.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadInfoFrame.MouseMove += new System.Windows.Forms.MouseEventHandler(apSpreadInfoFrame_MouseMove);
			helpContextProvider1.SetContextId(contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			contextMenuStrip1.CustomImageList = null;
			contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { helpToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
			contextMenuStrip1.SetImageIndex(helpToolStripMenuItem, -1);
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Click += new System.EventHandler(menuButtonItemHelp_Activate);
			helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
			helpToolStripMenuItem.Text = "&Help";
			apSpreadInfoFrame_Sheet1.Reset();
			apSpreadInfoFrame_Sheet1.SheetName = "Sheet1";
			apSpreadInfoFrame_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadInfoFrame_Sheet1.ColumnCount = 2;
			apSpreadInfoFrame_Sheet1.RowCount = 0;
			apSpreadInfoFrame_Sheet1.ActiveRowIndex = -1;
			apSpreadInfoFrame_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			apSpreadInfoFrame_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
			apSpreadInfoFrame_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Reading";
			apSpreadInfoFrame_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadInfoFrame_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadInfoFrame_Sheet1.ColumnHeader.Rows.Default.Height = 23f;
			apSpreadInfoFrame_Sheet1.Columns.Get(0).CellType = cellType;
			apSpreadInfoFrame_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			apSpreadInfoFrame_Sheet1.Columns.Get(0).Label = "Field";
			apSpreadInfoFrame_Sheet1.Columns.Get(0).Locked = true;
			apSpreadInfoFrame_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadInfoFrame_Sheet1.Columns.Get(1).CellType = cellType2;
			apSpreadInfoFrame_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			apSpreadInfoFrame_Sheet1.Columns.Get(1).Label = "Reading";
			apSpreadInfoFrame_Sheet1.Columns.Get(1).Locked = true;
			apSpreadInfoFrame_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadInfoFrame_Sheet1.RowHeader.Columns.Default.Resizable = false;
			apSpreadInfoFrame_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadInfoFrame_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			apSpreadInfoFrame_Sheet1.RowHeader.Visible = false;
			apSpreadInfoFrame_Sheet1.Rows.Default.Height = 23f;
			apSpreadInfoFrame_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadInfoFrame_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			apSpreadInfoFrame_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			apSpreadInfoFrame.SetActiveViewport(0, -1, 0);
			apSpreadHex.AccessibleDescription = "";
			apSpreadHex.AllowUserZoom = false;
			apSpreadHex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadHex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			apSpreadHex.Dock = System.Windows.Forms.DockStyle.Bottom;
			apSpreadHex.FocusRenderer = focusRenderer;
			apSpreadHex.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadHex.HorizontalScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			apSpreadHex.HorizontalScrollBar.Name = "";
			apSpreadHex.HorizontalScrollBar.Renderer = renderer3;
			apSpreadHex.HorizontalScrollBar.TabIndex = 2;
			apSpreadHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			apSpreadHex.Location = new System.Drawing.Point(3, 247);
			apSpreadHex.Name = "apSpreadHex";
			apSpreadHex.RetainSelectionBlock = false;
			apSpreadHex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			apSpreadHex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[1] { apSpreadHex_Sheet1 });
			apSpreadHex.Size = new System.Drawing.Size(409, 50);
			apSpreadHex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			apSpreadHex.TabIndex = 203;
			apSpreadHex.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadHex.VerticalScrollBar.Name = "";
			apSpreadHex.VerticalScrollBar.Renderer = renderer4;
			apSpreadHex.VerticalScrollBar.TabIndex = 3;
			apSpreadHex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			apSpreadHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadHex_Sheet1.Reset();
			apSpreadHex_Sheet1.SheetName = "Sheet1";
			apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadHex_Sheet1.ColumnCount = 10;
			apSpreadHex_Sheet1.RowCount = 1;
			apSpreadHex_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
			apSpreadHex_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 0).Locked = true;
			apSpreadHex_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 1).Locked = true;
			apSpreadHex_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 2).Locked = true;
			apSpreadHex_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 3).Locked = true;
			apSpreadHex_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 4).Locked = true;
			apSpreadHex_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			apSpreadHex_Sheet1.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			apSpreadHex_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
			apSpreadHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.ColumnHeader.Rows.Default.Height = 23f;
			apSpreadHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.Columns.Get(0).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(1).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(2).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(3).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(4).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(5).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(6).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(7).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(8).Width = 24f;
			apSpreadHex_Sheet1.Columns.Get(9).Width = 24f;
			apSpreadHex_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Letters;
			apSpreadHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.Rows.Default.Height = 23f;
			apSpreadHex_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.Black;
			apSpreadHex_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Lime;
			apSpreadHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			apSpreadHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			helpContextProvider1.SetContextId(tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			tableLayoutPanel1.ContextMenuStrip = contextMenuStrip1;
			tableLayoutPanel1.Controls.Add(settingTextBoxMessageBytes, 1, 4);
			tableLayoutPanel1.Controls.Add(settingTextBoxMessageId, 1, 3);
			tableLayoutPanel1.Controls.Add(labelMessageBytes, 0, 4);
			tableLayoutPanel1.Controls.Add(labelMessageId, 0, 3);
			tableLayoutPanel1.Controls.Add(settingComboBoxMessageType, 1, 2);
			tableLayoutPanel1.Controls.Add(flowLayoutPanelSendMessage, 1, 5);
			tableLayoutPanel1.Controls.Add(labelCommand, 0, 2);
			tableLayoutPanel1.Controls.Add(labelPingAddress, 0, 1);
			tableLayoutPanel1.Controls.Add(labelPingType, 0, 0);
			tableLayoutPanel1.Controls.Add(settingComboBoxCecAddress, 1, 1);
			tableLayoutPanel1.Controls.Add(settingComboBoxSendFrom, 1, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 6;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(272, 183);
			tableLayoutPanel1.TabIndex = 209;
			helpContextProvider1.SetContextId(settingTextBoxMessageBytes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			settingTextBoxMessageBytes.HideTextWhenDisabled = false;
			settingTextBoxMessageBytes.Location = new System.Drawing.Point(105, 121);
			settingTextBoxMessageBytes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			settingTextBoxMessageBytes.Name = "settingTextBoxMessageBytes";
			settingTextBoxMessageBytes.Size = new System.Drawing.Size(101, 23);
			settingTextBoxMessageBytes.TabIndex = 10;
			settingTextBoxMessageBytes.UseDefaultWindowEditingRules = false;
			helpContextProvider1.SetContextId(settingTextBoxMessageId, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			settingTextBoxMessageId.HideTextWhenDisabled = false;
			settingTextBoxMessageId.Location = new System.Drawing.Point(105, 90);
			settingTextBoxMessageId.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			settingTextBoxMessageId.Name = "settingTextBoxMessageId";
			settingTextBoxMessageId.Size = new System.Drawing.Size(34, 23);
			settingTextBoxMessageId.TabIndex = 8;
			settingTextBoxMessageId.UseDefaultWindowEditingRules = false;
			labelMessageBytes.AutoSize = true;
			helpContextProvider1.SetContextId(labelMessageBytes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			labelMessageBytes.Dock = System.Windows.Forms.DockStyle.Fill;
			labelMessageBytes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelMessageBytes.Location = new System.Drawing.Point(3, 118);
			labelMessageBytes.Name = "labelMessageBytes";
			labelMessageBytes.Size = new System.Drawing.Size(96, 31);
			labelMessageBytes.TabIndex = 9;
			labelMessageBytes.Text = "Operands (hex):";
			labelMessageBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelMessageId.AutoSize = true;
			helpContextProvider1.SetContextId(labelMessageId, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			labelMessageId.Dock = System.Windows.Forms.DockStyle.Fill;
			labelMessageId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelMessageId.Location = new System.Drawing.Point(3, 87);
			labelMessageId.Name = "labelMessageId";
			labelMessageId.Size = new System.Drawing.Size(96, 31);
			labelMessageId.TabIndex = 7;
			labelMessageId.Text = "Opcode:";
			labelMessageId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			helpContextProvider1.SetContextId(settingComboBoxMessageType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			settingComboBoxMessageType.CustomIncFunc = null;
			settingComboBoxMessageType.FormattingEnabled = true;
			settingComboBoxMessageType.HideTextWhenDisabled = false;
			settingComboBoxMessageType.Location = new System.Drawing.Point(105, 61);
			settingComboBoxMessageType.Name = "settingComboBoxMessageType";
			settingComboBoxMessageType.ShowUpownButtons = false;
			settingComboBoxMessageType.Size = new System.Drawing.Size(68, 23);
			settingComboBoxMessageType.TabIndex = 6;
			flowLayoutPanelSendMessage.AutoSize = true;
			flowLayoutPanelSendMessage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			helpContextProvider1.SetContextId(flowLayoutPanelSendMessage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			flowLayoutPanelSendMessage.Controls.Add(buttonSendPing);
			flowLayoutPanelSendMessage.Controls.Add(pictureBoxLed);
			flowLayoutPanelSendMessage.Location = new System.Drawing.Point(104, 149);
			flowLayoutPanelSendMessage.Margin = new System.Windows.Forms.Padding(2, 0, 3, 3);
			flowLayoutPanelSendMessage.Name = "flowLayoutPanelSendMessage";
			flowLayoutPanelSendMessage.Size = new System.Drawing.Size(122, 31);
			flowLayoutPanelSendMessage.TabIndex = 210;
			buttonSendPing.AutoSize = true;
			buttonSendPing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			helpContextProvider1.SetContextId(buttonSendPing, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			buttonSendPing.Location = new System.Drawing.Point(0, 3);
			buttonSendPing.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			buttonSendPing.Name = "buttonSendPing";
			buttonSendPing.Size = new System.Drawing.Size(92, 25);
			buttonSendPing.TabIndex = 2;
			buttonSendPing.Text = "Send Message";
			buttonSendPing.UseVisualStyleBackColor = true;
			buttonSendPing.Click += new System.EventHandler(buttonPing_Click);
			pictureBoxLed.BackColor = System.Drawing.SystemColors.ControlDark;
			pictureBoxLed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			helpContextProvider1.SetContextId(pictureBoxLed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			pictureBoxLed.Dock = System.Windows.Forms.DockStyle.Left;
			pictureBoxLed.Location = new System.Drawing.Point(96, 3);
			pictureBoxLed.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
			pictureBoxLed.Name = "pictureBoxLed";
			pictureBoxLed.Size = new System.Drawing.Size(25, 25);
			pictureBoxLed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			pictureBoxLed.TabIndex = 9;
			pictureBoxLed.TabStop = false;
			labelCommand.AutoSize = true;
			helpContextProvider1.SetContextId(labelCommand, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			labelCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			labelCommand.Location = new System.Drawing.Point(3, 58);
			labelCommand.Name = "labelCommand";
			labelCommand.Size = new System.Drawing.Size(96, 29);
			labelCommand.TabIndex = 5;
			labelCommand.Text = "Cmd:";
			labelCommand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelPingAddress.AutoSize = true;
			helpContextProvider1.SetContextId(labelPingAddress, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			labelPingAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			labelPingAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelPingAddress.Location = new System.Drawing.Point(2, 29);
			labelPingAddress.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			labelPingAddress.Name = "labelPingAddress";
			labelPingAddress.Size = new System.Drawing.Size(97, 29);
			labelPingAddress.TabIndex = 210;
			labelPingAddress.Text = "To Device:";
			labelPingAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelPingType.AutoSize = true;
			helpContextProvider1.SetContextId(labelPingType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			labelPingType.Dock = System.Windows.Forms.DockStyle.Fill;
			labelPingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelPingType.Location = new System.Drawing.Point(2, 0);
			labelPingType.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			labelPingType.Name = "labelPingType";
			labelPingType.Size = new System.Drawing.Size(97, 29);
			labelPingType.TabIndex = 210;
			labelPingType.Text = "From Connector:";
			labelPingType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			helpContextProvider1.SetContextId(settingComboBoxCecAddress, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			settingComboBoxCecAddress.CustomIncFunc = null;
			settingComboBoxCecAddress.FormattingEnabled = true;
			settingComboBoxCecAddress.HideTextWhenDisabled = false;
			settingComboBoxCecAddress.Location = new System.Drawing.Point(105, 32);
			settingComboBoxCecAddress.Name = "settingComboBoxCecAddress";
			settingComboBoxCecAddress.ShowUpownButtons = false;
			settingComboBoxCecAddress.Size = new System.Drawing.Size(139, 23);
			settingComboBoxCecAddress.TabIndex = 1;
			helpContextProvider1.SetContextId(settingComboBoxSendFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			settingComboBoxSendFrom.CustomIncFunc = null;
			settingComboBoxSendFrom.FormattingEnabled = true;
			settingComboBoxSendFrom.HideTextWhenDisabled = false;
			settingComboBoxSendFrom.Location = new System.Drawing.Point(105, 3);
			settingComboBoxSendFrom.Margin = new System.Windows.Forms.Padding(3, 3, 28, 3);
			settingComboBoxSendFrom.Name = "settingComboBoxSendFrom";
			settingComboBoxSendFrom.ShowUpownButtons = false;
			settingComboBoxSendFrom.Size = new System.Drawing.Size(139, 23);
			settingComboBoxSendFrom.TabIndex = 4;
			panelCecPing.AutoSize = true;
			panelCecPing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panelCecPing.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			helpContextProvider1.SetContextId(panelCecPing, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			panelCecPing.Location = new System.Drawing.Point(0, 27);
			panelCecPing.Name = "panelCecPing";
			panelCecPing.Size = new System.Drawing.Size(4, 4);
			panelCecPing.TabIndex = 208;
			errorProvider1.ContainerControl = this;
			helpContextProvider1.SetContextId(tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPageCec);
			tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			tabControl1.Location = new System.Drawing.Point(0, 0);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(423, 328);
			tabControl1.TabIndex = 209;
			helpContextProvider1.SetContextId(tabPage1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			tabPage1.Controls.Add(apSpreadInfoFrame);
			tabPage1.Controls.Add(apSpreadHex);
			tabPage1.Location = new System.Drawing.Point(4, 24);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(415, 300);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "HDMI Metadata";
			tabPage1.UseVisualStyleBackColor = true;
			helpContextProvider1.SetContextId(tabPageCec, DalleVex.FenmeVio.UserModel.HelpContextId.HdmiCec);
			tabPageCec.ContextMenuStrip = contextMenuStripCec;
			tabPageCec.Controls.Add(tableLayoutPanel1);
			tabPageCec.Location = new System.Drawing.Point(4, 24);
			tabPageCec.Name = "tabPageCec";
			tabPageCec.Padding = new System.Windows.Forms.Padding(3);
			tabPageCec.Size = new System.Drawing.Size(415, 300);
			tabPageCec.TabIndex = 1;
			tabPageCec.Text = "CEC";
			tabPageCec.UseVisualStyleBackColor = true;
			helpContextProvider1.SetContextId(contextMenuStripCec, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			contextMenuStripCec.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { helpToolStripMenuItem1 });
			contextMenuStripCec.Name = "contextMenuStripCec";
			contextMenuStripCec.Size = new System.Drawing.Size(100, 26);
			helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			helpToolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
			helpToolStripMenuItem1.Text = "&Help";
			helpToolStripMenuItem1.Click += new System.EventHandler(helpToolStripMenuItem1_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AudioInfoFramesMonitor);
			Controls.Add(tabControl1);
			Controls.Add(panelCecPing);
			Name = "AudioInfoFramesMonitor";
			Size = new System.Drawing.Size(423, 350);
			Controls.SetChildIndex(panelCecPing, 0);
			Controls.SetChildIndex(tabControl1, 0);
			((System.ComponentModel.ISupportInitialize)apSpreadInfoFrame).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)apSpreadInfoFrame_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex_Sheet1).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			flowLayoutPanelSendMessage.ResumeLayout(false);
			flowLayoutPanelSendMessage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxLed).EndInit();
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPageCec.ResumeLayout(false);
			tabPageCec.PerformLayout();
			contextMenuStripCec.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
