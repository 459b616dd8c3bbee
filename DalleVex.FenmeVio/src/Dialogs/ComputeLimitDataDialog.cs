/*
 * A dialog that shifts a graph limit's per-channel data by an offset, either as scalar values
 * typed into a two-column grid or as a selected limit curve applied to the checked channels. The
 * constructor fills the grid and channel list while a Blocker keyed by BLOCKER_KEY is alive, so
 * the CellChanged handler ignores those programmatic writes. Edits are parsed into the offsets
 * array, and UpdateRows and UpdateRadio lock or enable controls from the track-first checkbox and
 * the mode radios. On OK, buttonOK_Click calls the OffsetValues overload that matches the mode. On
 * failure it resets DialogResult to None so the form does not close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reactive.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Compute;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Dialogs
{
	using DalleVex.Components;
	
	internal partial class ComputeLimitDataDialog : Form
	{
		private const int COLUMN_CHANNEL = 0;
		private const int COLUMN_OFFSET = 1;
		/// <summary>
		/// Shared by the constructor, UpdateRows and the CellChanged handler; while a Blocker with
		/// this key exists, fpSpreadOffsets_Sheet1_CellChanged returns at once, so writing cell
		/// text in code does not re-trigger parsing.
		/// </summary>
		private const string BLOCKER_KEY = "ComputeLimitLoad";
		
		/// <summary>
		/// One entry per channel, in targetUnit. It starts at zero and changes only through grid
		/// edits or track-first copying; OK reads it in scalar mode.
		/// </summary>
		private readonly double[] offsets;
		private readonly GraphLimit limit;

		private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
		private readonly Unit targetUnit;
		private readonly bool _forceTrackFirst;
		private LimitCurveSelector _limitCurveSelector;

		public ComputeLimitDataDialog()
		{
			InitializeComponent();
		}

		public ComputeLimitDataDialog(GraphLimit graphLimit, ICustomKind_ReadOnly<ReferencedValues> refs, string graphName, Unit yUnit, bool? trackFirst) : this()
		{
			using (new Blocker(BLOCKER_KEY))
			{
				limit = graphLimit;
				_unitRefs = refs;

				labelGraphName.Text = graphName;

				// For a dB y unit, grid values are parsed and formatted with Unit.Auto instead.
				this.targetUnit = yUnit.IsDb() ? DalleVex.Core.Unit.Auto : yUnit;

				this.fpSpreadOffsets_Sheet1.Columns[COLUMN_OFFSET].Label += String.Format(" ({0})", this.targetUnit.GetUnitString());

				this.fpSpreadOffsets_Sheet1.Columns[COLUMN_CHANNEL].Locked = false;
				this.fpSpreadOffsets_Sheet1.Columns[COLUMN_CHANNEL].CanFocus = false;

				this.fpSpreadOffsets_Sheet1.LockBackColor = SystemColors.GrayText;
				this.fpSpreadOffsets_Sheet1.LockForeColor = SystemColors.WindowText;

				// Channels with data show a formatted zero; channels without data show NaN
				// formatted in Auto, though their offsets entry is still 0.
				string defaultOffset = DalleVex.Core.UnitServices.GetStringWithoutUnit(_unitRefs.Value, 0, targetUnit, targetUnit);
				string defaultLimitOffset = DalleVex.Core.UnitServices.GetStringWithoutUnit(_unitRefs.Value, double.NaN, Core.Unit.Auto, Core.Unit.Auto);

				// With no data at all, every row gets the NaN text; otherwise only rows whose
				// Data[i] is null do.
				bool unloaded = limit.Data == null;

				var nChannels = graphLimit.ChannelCount;
				offsets = new double[nChannels];

				this.fpSpreadOffsets_Sheet1.RowCount = nChannels;

				string[,] cells = new string[nChannels, 3];

				for (int i = 0; i < nChannels; i++)
				{
					cells[i, COLUMN_CHANNEL] = Core.ResourceService.GetString(Core.ResourceString.StringChannel_D, i + 1);

					if (unloaded)
					{
						cells[i, COLUMN_OFFSET] = defaultLimitOffset;
					}
					else
					{
						cells[i, COLUMN_OFFSET] = limit.Data[i] == null ? defaultLimitOffset : defaultOffset;
					}
				}

				this.fpSpreadOffsets_Sheet1.SetArray(0, 0, cells);
				this.fpSpreadOffsets_Sheet1.GetArray(0, 0, nChannels, this.fpSpreadOffsets_Sheet1.ColumnCount);

				for (int i = 0; i < nChannels; i++)
				{
					var label = Core.ResourceService.GetString(Core.ResourceString.StringChannel_D, i + 1);
					checkedListBoxOffsetChannels.Items.Add(label, true);
				}

				// Null hides and unchecks track-first; true forces it checked and disabled and,
				// through _forceTrackFirst, also keeps the channel panel disabled; false leaves
				// the designer default (checked) and lets the user change it.
				if (trackFirst.HasValue == false)
				{
					checkBoxTrackFirst.Visible = false;
					checkBoxTrackFirst.Checked = false;
				}
				else if (trackFirst.Value)
				{
					checkBoxTrackFirst.Checked = true;
					checkBoxTrackFirst.Enabled = false;
					_forceTrackFirst = true;
				}
			}

			// Runs after the constructor's blocker is released so that lock states and track-first
			// copying match the final checkbox state.
			this.UpdateRows();

			this.openFileDialog1.InitializeFileDialogFilter(Core.ResourceService.GetString(FenmeVio.State.FileFilter.FileFilterGraph));

			// The selector reads the limit's result kind through GetResult, and the combo box
			// calls PromptUserForFileName when the user browses for a curve file.
			_limitCurveSelector = new LimitCurveSelector(GetResult, new DisconnectedBlobHandleSelector(null, ApplyLimitCurvesControl.BlobTypes), this, _unitRefs);
			_limitCurveSelector.SignalDefinitionChanged += LimitCurveSelectorOnSignalDefinitionChanged;
			signalSelectorComboBoxLimitCurve.Connect(_limitCurveSelector, PromptUserForFileName);

			// UpdateRadio is also called directly below, because the scalar radio's CheckedChanged
			// fires only if its state actually changes.
			this.radioButtonOffsetCurve.Checked = true;

			this.UpdateEditButton();
			this.UpdateRadio();

			this.fpSpreadOffsets.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.IBeam);
			this.fpSpreadOffsets.SetCursor(FarPoint.Win.Spread.CursorType.ColumnResize, Cursors.No);
			this.fpSpreadOffsets_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
		}

		private void LimitCurveSelectorOnSignalDefinitionChanged(object sender, EventArgs eventArgs)
		{
			this.UpdateEditButton();
		}

		/// <summary>
		/// Editing needs curve mode and a chosen curve; the selector's SignalDefinitionChanged
		/// event re-runs this check.
		/// </summary>
		private void UpdateEditButton()
		{
			this.buttonEditCurve.Enabled =
				this.radioButtonOffsetCurve.Checked
				&& _limitCurveSelector.SelectedBlobHandle != null;
		}

		private DataResultConfigKind GetResult()
		{
			return limit.ResultKind;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			fpSpreadOffsets_Sheet1.SetActiveCell(0, COLUMN_OFFSET);
		}

		private double[] Offset => offsets;

		private void checkBoxTrackFirst_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateRows();
		}

		/// <summary>
		/// Row 0 is editable whenever the limit has data; rows 1 and up are also locked when
		/// track-first is checked. In that case row 0's value and text are copied down, e.g. three
		/// channels with row 0 at 1.5 give offsets {1.5, 1.5, 1.5}.
		/// </summary>
		private void UpdateRows()
		{
			using (new Blocker(BLOCKER_KEY))
			{
				bool unloaded = limit.Data == null;
				fpSpreadOffsets_Sheet1.Cells[0, COLUMN_OFFSET].Locked = unloaded;
				fpSpreadOffsets_Sheet1.Cells[0, COLUMN_OFFSET].CanFocus = !unloaded;

				unloaded = this.checkBoxTrackFirst.Checked || limit.Data == null;
				for (int i = 1; i < fpSpreadOffsets_Sheet1.RowCount; i++)
				{
					fpSpreadOffsets_Sheet1.Cells[i, COLUMN_OFFSET].Locked = unloaded;
					fpSpreadOffsets_Sheet1.Cells[i, COLUMN_OFFSET].CanFocus = !unloaded;

					if (this.checkBoxTrackFirst.Checked)
					{
						offsets[i] = offsets[0];
						fpSpreadOffsets_Sheet1.Cells[i, COLUMN_OFFSET].Text = fpSpreadOffsets_Sheet1.Cells[0, COLUMN_OFFSET].Text;
					}
				}
			}
		}

		/// <summary>
		/// Parses the edited text in targetUnit; a NaN result becomes 0. The text is then rewritten
		/// in canonical form inside the blocker, which avoids recursion.
		/// </summary>
		private void fpSpreadOffsets_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if (Blocker.IsBlocked(BLOCKER_KEY))
				return;

			using (new Blocker(BLOCKER_KEY))
			{
				int row = e.Row;
				int column = e.Column;

				string text = fpSpreadOffsets_Sheet1.Cells[row, column].Text;

				try
				{
					var unit = this.targetUnit;
					// If parsing throws an APException, offsets[row] keeps its old value and the
					// error is reported.
					double newValue = _unitRefs.Value.GetDouble(text, this.targetUnit, double.NaN, ref unit);
					if (double.IsNaN(newValue))
						newValue = 0.0;

					string newText = DalleVex.Core.UnitServices.GetStringWithoutUnit(_unitRefs.Value, newValue, targetUnit, targetUnit);

					offsets[row] = newValue;
					fpSpreadOffsets_Sheet1.Cells[row, column].Text = newText;

					// With track-first, an edit to row 0 also sets every other row's value and
					// text.
					if (row == 0 && this.checkBoxTrackFirst.Checked)
					{
						for (int i = 1; i < fpSpreadOffsets_Sheet1.RowCount; i++)
						{
							offsets[i] = offsets[0];
							fpSpreadOffsets_Sheet1.Cells[i, column].Text = newText;
						}
					}

					fpSpreadOffsets_Sheet1.GetArray(0, 0, fpSpreadOffsets_Sheet1.RowCount, fpSpreadOffsets_Sheet1.ColumnCount);
				}
				catch (APException ex)
				{
					ErrorService.ReportError(ex);
				}
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		/// <summary>
		/// Curve mode passes the combo box's selected item text, the invert flag and one checked
		/// flag per channel. Scalar mode passes either row 0's value alone or the whole array. With
		/// no data, scalar mode applies nothing but the dialog still closes with OK.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (radioButtonOffsetCurve.Checked)
				{
					bool[] channels = new bool[checkedListBoxOffsetChannels.Items.Count];
					for (int i = 0; i < channels.Length; i++)
					{
						channels[i] = checkedListBoxOffsetChannels.GetItemChecked(i);
					}
					limit.OffsetValues(signalSelectorComboBoxLimitCurve.SelectedItem.ToString(), checkBoxInvert.Checked, channels);
				}
				else
				{
					if (checkBoxTrackFirst.Checked)
					{
						if (limit.Data != null)
							limit.OffsetValues(Offset[0]);
					}
					else
					{
						if (limit.Data != null)
							limit.OffsetValues(Offset);
					}
				}
			}
			catch (APException ex)
			{
				this.DialogResult = DialogResult.None;
				ErrorService.ReportError(ex);
			}
			catch (Exception ex)
			{
				this.DialogResult = DialogResult.None;
				ErrorService.ReportError(new APException(Core.ResourceService.GetString(APError.StringGraphLimitOffset_PortField_D), APError.StringGraphLimitOffset_PortField_D, ex));
			}
		}

		private void radioButtonOffset_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdateRadio();
		}

		/// <summary>
		/// Each radio enables only its own controls; _forceTrackFirst keeps the track-first
		/// checkbox and the channel panel disabled in either mode.
		/// </summary>
		private void UpdateRadio()
		{
			fpSpreadOffsets.Enabled = radioButtonOffsetScalar.Checked;
			checkBoxTrackFirst.Enabled = radioButtonOffsetScalar.Checked && !_forceTrackFirst;
			signalSelectorComboBoxLimitCurve.Enabled = radioButtonOffsetCurve.Checked;
			checkBoxInvert.Enabled = radioButtonOffsetCurve.Checked;
			panelOffsetChannels.Enabled = radioButtonOffsetCurve.Checked && !_forceTrackFirst;

			UpdateEditButton();
		}

		/// <summary>
		/// Starts in the tracked current directory if one is set, and stores the chosen file's
		/// folder back there; returns an empty string when the user cancels.
		/// </summary>
		private string PromptUserForFileName()
		{
			if (!String.IsNullOrEmpty(CurrentDirectoryTracker.CurrentDirectory))
			{
				openFileDialog1.InitialDirectory = CurrentDirectoryTracker.CurrentDirectory;
			}

			if (openFileDialog1.ShowDialog(this.Owner) == DialogResult.OK) 
			{
				CurrentDirectoryTracker.CurrentDirectory = Path.GetDirectoryName(openFileDialog1.FileName);
				return openFileDialog1.FileName;
			}
			
			return string.Empty;
		}

		private void toolStripButtonCheckAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBoxOffsetChannels.Items.Count; i++)
			{
				checkedListBoxOffsetChannels.SetItemChecked(i, true);
			}
		}

		private void toolStripButtonUncheckAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < checkedListBoxOffsetChannels.Items.Count; i++)
			{
				checkedListBoxOffsetChannels.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Loads the selected curve's data in the limit's x unit and opens it in the table editor
		/// with the manual-equation help context.
		/// </summary>
		private void buttonEditCurve_Click(object sender, EventArgs e)
		{
			BlobHandle blobHandle = this._limitCurveSelector.SelectedBlobHandle;
			Unit xUnit = limit.XUnit;
			ChannelData channelData = LimitCurve.GetBlobData(blobHandle, xUnit, _unitRefs.Value);

			this._limitCurveSelector.EditEqTable(channelData, blobHandle, HelpContextId.ManualEqCompLimit);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the handler so the selector holds no reference back to this form after
				// it is disposed.
				if (_limitCurveSelector != null)
				{
					_limitCurveSelector.SignalDefinitionChanged -= LimitCurveSelectorOnSignalDefinitionChanged;
					_limitCurveSelector = null;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
