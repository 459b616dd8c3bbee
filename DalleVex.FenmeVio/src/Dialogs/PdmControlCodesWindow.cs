/*
 * Edits a list of PDM output control codes held by a settings object. Each entry is a hex byte
 * code with a repetition count, and the dialog also sets the send mode, bit order and edge. The
 * constructor binds the setting controls and subscribes to the object's change events. Grid edits,
 * adds, deletes and moves all go through the settings object, and the CodesChanged handler
 * rebuilds the grid from it. In Continuously mode only a single-code box shows; otherwise the grid
 * and its toolbar show. Dispose removes the event subscriptions.
 */
using DalleVex.API;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DalleVex.FenmeVio.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common.Controls;
using FarPoint.Win.Spread.Model;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// Edits a PdmOutputControlCodes object in place. The grid mirrors its list and is rebuilt from
	/// it whenever the codes change, so the settings object stays the source of truth.
	/// </summary>
	class PdmControlCodesWindow : Form
	{
		const int CodeCol = 0;
		const int RepsCol = 1;
		/// <summary>
		/// Repetition bounds used when clamping typed and committed grid values.
		/// </summary>
		const short RepsMin = 16;
		const short RepsMax = 1024;
		/// <summary>
		/// The Add button is disabled once the grid holds this many rows.
		/// </summary>
		const int MaxCodes = 8;
		const byte DefaultCode = 0;
		const short DefaultRepetitions = 64;
		/// <summary>
		/// Image list indexes for the send button; UpdateStartButton picks one by whether a
		/// continuous send is running.
		/// </summary>
		const int ImageIndexSend = 67;
		const int ImageIndexStop = 68;

		/// <summary>
		/// Exposes entry 0's code to the single-code text box and also drives the visibility of
		/// that box, its label and the grid panel.
		/// </summary>
		readonly DisconnectedIntSetting _codeSetting;
		/// <summary>
		/// Wraps the repetitions of entry 0; it is told to re-check its active state whenever the
		/// send type changes.
		/// </summary>
		readonly DisconnectedIntSetting _valSetting;

		/// <summary>
		/// Set to null in Dispose once the event handlers are removed.
		/// </summary>
		PdmOutputControlCodes _settings;

		IContainer components;
		Button buttonHelp;
		Button buttonClose;
		SettingCheckBox settingCheckBoxMsbFirst;
		APSpread apSpread1;
		SheetView apSpread1_Sheet1;
		SettingTextBox settingTextBoxContinuousCode;
		Label labelCode;
		Button buttonStartRepeat;
		Panel panelMultipleCodes;
		HorizontalDivider horizontalDivider2;
		APToolStrip apToolStrip1;
		ToolStripButton toolStripButtonAdd;
		ToolStripButton toolStripButtonDelete;
		ToolStripSeparator toolStripSeparator1;
		ToolStripButton toolStripButtonMoveUp;
		ToolStripButton toolStripButtonMoveDown;
		Label labelSend;
		SettingComboBox settingComboBoxSend;
		Panel panelButtons;
		HorizontalDivider horizontalDivider1;
		HelpContextProvider helpContextProvider1;
		SettingComboBox settingComboBoxEdge;
		Label labelEdge;
		ApTableLayoutPanel tableLayoutPanel1;

		public PdmControlCodesWindow(PdmOutputControlCodes settings)
		{
			// Must run first, since every line below uses controls created there.
			InitializeComponent();

			// The repetitions column already has a number cell type with spin buttons; only its
			// bounds are replaced here.
			var repsCellType = (NumberCellType) apSpread1_Sheet1.Columns[RepsCol].CellType;
			repsCellType.MinimumValue = 16;
			repsCellType.MaximumValue = 10240;

			_settings = settings;
			// Each of these three subscriptions is removed again in Dispose.
			_settings.CodesChanged += _settings_CodesChanged;
			_settings.SendTypeChanged += _settings_SendTypeChanged;
			_settings.IsSendingContinuousCodeChanged += _settings_IsSendingContinuousCodeChanged;

			settingCheckBoxMsbFirst.Setting = settings.MsbFirstSetting;
			
			settingComboBoxSend.Setting = settings.SendTypeSetting;
			settingComboBoxSend.SetAutoSize();

			// The continuous code is entry 0 of the code list. It is active only in Continuously
			// mode.
			_codeSetting = new DisconnectedIntSetting(
				() => settings.GetCode(0),
				val => settings.SetCode(0, (byte) val),
				() => settings.SendType == PdmControlCodeSendType.Continuously,
				c => c,
				true);
			settingTextBoxContinuousCode.Setting = _codeSetting;

			EventBindings.Set(labelCode, _codeSetting, EventBindings.Type.Visible);
			EventBindings.Set(settingTextBoxContinuousCode, _codeSetting, EventBindings.Type.Visible);

			// Repetitions for entry 0 are coerced to 1..1024, so 0 becomes 1 and 2000 becomes
			// 1024.
			_valSetting = new DisconnectedIntSetting(
				() => settings.GetRepetitions(0),
				val => settings.SetRepetitions(0, (short) val),
				() => settings.SendType == PdmControlCodeSendType.Continuously,
				c => c >= 1 ? Math.Min(c, 1024) : 1,
				false);
			// The panel is bound to the same setting, inverted, so the grid shows only when the
			// single-code box is hidden.
			EventBindings.Set(panelMultipleCodes, _codeSetting, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);

			settingComboBoxEdge.Setting = settings.SendEdgeSetting;

			// Each column's width is recalculated from the sheet, replacing the fixed 80 set when
			// the controls are built.
			float width = FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, CodeCol, null, true);
			apSpread1_Sheet1.Columns[CodeCol].Width = width;
			width = FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, RepsCol, null, true);
			apSpread1_Sheet1.Columns[RepsCol].Width = width;

			// The grid and send button are filled once here; after that the CodesChanged and
			// IsSendingContinuousCodeChanged handlers keep them current.
			LoadGrid();
			UpdateStartButton();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Window preferences are keyed by the form's Name; OnFormClosed saves the location
			// under the same key.
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Location);
			base.OnFormClosed(e);
		}

		void _settings_IsSendingContinuousCodeChanged(object sender, EventArgs e)
		{
			UpdateStartButton();
		}

		/// <summary>
		/// Called from the constructor and from both the send-state and send-type handlers, because
		/// the button label depends on both values.
		/// </summary>
		void UpdateStartButton()
		{
			bool busy = _settings.IsSendingContinuousCode;
			buttonStartRepeat.ImageIndex = busy ? ImageIndexStop : ImageIndexSend;

			// In SingleBurst mode the text stays "Send"; only Continuously mode toggles to "Stop".
			if (_settings.SendType == PdmControlCodeSendType.SingleBurst)
				buttonStartRepeat.Text = Properties.Resources.ButtonSend;
			else
				buttonStartRepeat.Text = busy ? Properties.Resources.ButtonStop : Properties.Resources.ButtonSend;
		}

		void _settings_SendTypeChanged(object sender, EventArgs e)
		{
			// Both settings decide whether they are active from SendType, so they must re-check
			// it.
			_codeSetting.OnActiveChanged();
			_valSetting.OnActiveChanged();
			UpdateStartButton();
		}

		/// <summary>
		/// The Add handler reads the grid's RowCount right after calling Add to find the new row.
		/// That works only if this handler has already rebuilt the grid by then.
		/// </summary>
		void _settings_CodesChanged(object sender, EventArgs e)
		{
			LoadGrid();
		}

		void LoadGrid()
		{
			// Setting RowCount adds or drops rows to match the list before the cells are
			// rewritten, replacing the five rows the sheet starts with.
			apSpread1_Sheet1.RowCount = _settings.Count;
			for (int i = 0; i < _settings.Count; i++)
			{
				// Codes show as two uppercase hex digits (10 shows as "0A"), matching the hex
				// parse on edit.
				apSpread1_Sheet1.Cells[i, CodeCol].Text = _settings.GetCode(i).ToString("X2");
				apSpread1_Sheet1.Cells[i, RepsCol].Text = _settings.GetRepetitions(i).ToString();
			}

			// The row count may have changed, so the toolbar state is recomputed.
			EnableButtons();
		}

		void buttonStartRepeat_Click(object sender, EventArgs e)
		{
			// One button serves both actions: it stops a continuous send if one is running,
			// otherwise it sends.
			if (_settings.IsSendingContinuousCode)
				_settings.StopSending();
			else
				_settings.Send();
		}

		void toolStripButtonAdd_Click(object sender, EventArgs e)
		{
			// Edit mode is ended before every list change in this form, so no cell editor stays
			// open while the grid is rebuilt.
			apSpread1.EditMode = false;

			// The code is appended, so the new last row is selected.
			_settings.Add(DefaultCode, DefaultRepetitions);
			int newSelection = apSpread1_Sheet1.RowCount - 1;

			// The grid takes focus with the new row's code cell active and selected, ready for
			// typing.
			apSpread1.Focus();
			apSpread1_Sheet1.SetActiveCell(newSelection, 0);
			apSpread1_Sheet1.AddSelection(newSelection, 0, 1, 1);

			EnableButtons();
		}

		void apSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			EnableButtons();
		}

		void EnableButtons()
		{
			// Only the first selection is examined; the sheet's selection policy is Single.
			CellRange sel = apSpread1_Sheet1.GetSelection(0);
			if (sel != null)
			{
				// With row 0 selected there is nothing above, so Move Up is off.
				toolStripButtonMoveUp.Enabled = sel.Row > 0;
				// Enabled only when a row lies below the selected block. With 4 rows and row 3
				// selected, 3 + 1 < 4 is false.
				toolStripButtonMoveDown.Enabled = sel.Row >= 0 && sel.Row + sel.RowCount < apSpread1_Sheet1.RowCount;
				// Needs at least two rows, so this button never empties the list.
				toolStripButtonDelete.Enabled = apSpread1_Sheet1.RowCount > 1 && sel.RowCount > 0;
			}
			else
			{
				toolStripButtonMoveUp.Enabled = false;
				toolStripButtonMoveDown.Enabled = false;
				toolStripButtonDelete.Enabled = false;
			}

			// No more than MaxCodes (8) rows.
			toolStripButtonAdd.Enabled = apSpread1_Sheet1.RowCount < MaxCodes;
		}

		/// <summary>
		/// Wired to the Help button; shows help for the form's context id, PdmControlCodes.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this, null);
		}

		void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		void toolStripButtonDelete_Click(object sender, EventArgs e)
		{
			apSpread1.EditMode = false;

			var sel = apSpread1_Sheet1.GetSelections();
			if (sel != null && sel.Length > 0)
			{
				try
				{
					// Only the first row of the first selection is deleted.
					int position = sel[0].Row;
					// Delete may throw APException; the catch reports it and rebuilds the grid
					// from the list.
					_settings.Delete(position);

					// Selects the row above the deleted one. Deleting row 0 leaves row 0 selected,
					// and deleting row 3 selects row 2.
					int newSelection = Math.Max(0, position - 1);
					apSpread1_Sheet1.AddSelection(newSelection, 0, 1, 1);
					apSpread1_Sheet1.SetActiveCell(newSelection, 0);

					EnableButtons();
				}
				catch (APException ex)
				{
					ErrorService.ReportError(ex, false);

					// something changed.  revert to what's really in there
					LoadGrid();
				}
			}
		}

		void toolStripButtonMoveUp_Click(object sender, EventArgs e)
		{
			// Moves the active row, not the selection; row 0 has nothing above it.
			if (apSpread1_Sheet1.ActiveRowIndex <= 0)
				return;

			apSpread1.EditMode = false;

			_settings.MoveRowUp(apSpread1_Sheet1.ActiveRowIndex);
			// The active row follows the moved item, so moving row 2 up leaves row 1 active and
			// selected.
			apSpread1_Sheet1.ActiveRowIndex--;
			apSpread1_Sheet1.SetActiveCell(apSpread1_Sheet1.ActiveRowIndex, apSpread1_Sheet1.ActiveColumnIndex);
			apSpread1_Sheet1.AddSelection(apSpread1_Sheet1.ActiveRowIndex, apSpread1_Sheet1.ActiveColumnIndex, 1, 1);
			EnableButtons();
		}

		void toolStripButtonMoveDown_Click(object sender, EventArgs e)
		{
			// The last row can't move down; with 4 rows, index 3 returns early.
			if (apSpread1_Sheet1.ActiveRowIndex >= apSpread1_Sheet1.RowCount - 1)
				return;

			apSpread1.EditMode = false;

			_settings.MoveRowDown(apSpread1_Sheet1.ActiveRowIndex);
			apSpread1_Sheet1.ActiveRowIndex++;
			apSpread1_Sheet1.SetActiveCell(apSpread1_Sheet1.ActiveRowIndex, apSpread1_Sheet1.ActiveColumnIndex);
			apSpread1_Sheet1.AddSelection(apSpread1_Sheet1.ActiveRowIndex, apSpread1_Sheet1.ActiveColumnIndex, 1, 1);
			EnableButtons();
		}

		void apSpread1_EditError(object sender, EditErrorEventArgs e)
		{
			// On an edit error in the repetitions column, the editor text is clamped to both
			// bounds.
			if (e.Column == RepsCol)
				HandleMinMaxEditValue(e.View.EditingControl, true);
		}

		void apSpread1_EditChange(object sender, EditorNotifyEventArgs e)
		{
			// While typing, only the upper bound is applied to the repetitions editor.
			if (e.Column == RepsCol)
				HandleMinMaxEditValue(e.EditingControl, false);
		}

		/// <summary>
		/// Clamps the typed repetitions text in place. The maximum is enforced while typing, but
		/// the minimum only on an edit error. Clamping "2" to 16 while the user is typing "200"
		/// would make small first digits impossible to enter. Text that doesn't parse as a short,
		/// such as "40000", is left untouched.
		/// </summary>
		public static void HandleMinMaxEditValue(Control editControl, bool validateMinValue)
		{
			short oval;
			if (short.TryParse(editControl.Text, out oval))
			{
				// When the minimum is checked, a low value is handled first and the maximum is not
				// tested: "5" becomes "16", and "2000" becomes "1024".
				if (validateMinValue && oval < RepsMin)
					oval = RepsMin;
				else if (oval > RepsMax)
					oval = RepsMax;
				// The text is written back even when no clamping happened.
				editControl.Text = oval.ToString();
			}
		}

		void apSpread1_EditModeOff(object sender, APSpread.EditModeOffEventArgs e)
		{
			// Runs when a cell edit ends, with the typed text in e.Text; a stored value change
			// comes back through CodesChanged.
			Cell cell = apSpread1_Sheet1.Cells[e.Row, e.Column];
			if (cell != null)
			{
				try
				{
					if (e.Column == CodeCol)
					{
						byte b;
						// The code is parsed as a hex byte, so "FF" gives 255. "100" overflows and
						// raises IllegalValue, which is reported below before the grid is
						// reloaded.
						if (byte.TryParse(e.Text, NumberStyles.HexNumber, null, out b))
							_settings.SetCode(e.Row, b);
						else
							throw ApiExtensions.MakeException(APError.IllegalValue);
					}
					else
					{
						short b;
						// Repetitions are parsed as a decimal short, so "40000" fails the parse
						// and is reported as IllegalValue.
						if (short.TryParse(e.Text, out b))
						{
							// Repetitions are stored clamped to 16..1024, so 8 is stored as 16.
							if (b < RepsMin)
								b = RepsMin;
							else if (b > RepsMax)
								b = RepsMax;
							_settings.SetRepetitions(e.Row, b);
						}
						else
							throw ApiExtensions.MakeException(APError.IllegalValue);
					}
				}
				catch (APException ex)
				{
					// Both parse failures above and any APException from SetCode or SetRepetitions
					// end up here.
					ErrorService.ReportError(ex, false);

					// something changed.  revert to what's really in there
					LoadGrid();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// The settings object holds delegates to this form, so unsubscribing keeps it from
				// keeping the closed dialog alive.
				if (_settings != null)
				{
					_settings.CodesChanged -= _settings_CodesChanged;
					_settings.SendTypeChanged -= _settings_SendTypeChanged;
					_settings.IsSendingContinuousCodeChanged -= _settings_IsSendingContinuousCodeChanged;
					// Cleared so the unsubscribe block runs only once if Dispose is called again.
					_settings = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires the grid, toolbar and button events to the
		/// handlers above. The sheet starts with two columns and five rows, and LoadGrid later sets
		/// the row count from the list. The code column uses a text cell, while repetitions use a
		/// number cell with spin buttons.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdmControlCodesWindow));
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.settingCheckBoxMsbFirst = new DalleVex.Components.SettingCheckBox();
			this.apSpread1 = new DalleVex.Common.Controls.APSpread();
			this.apSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.buttonStartRepeat = new System.Windows.Forms.Button();
			this.settingTextBoxContinuousCode = new DalleVex.Components.SettingTextBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.panelMultipleCodes = new System.Windows.Forms.Panel();
			this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.apToolStrip1 = new DalleVex.Components.APToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
			this.labelSend = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxSend = new DalleVex.Components.SettingComboBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.settingComboBoxEdge = new DalleVex.Components.SettingComboBox();
			this.labelEdge = new System.Windows.Forms.Label();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.apSpread1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).BeginInit();
			this.panelMultipleCodes.SuspendLayout();
			this.apToolStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.button2_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.helpContextProvider1.SetContextId(this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// settingCheckBoxMsbFirst
			// 
			resources.ApplyResources(this.settingCheckBoxMsbFirst, "settingCheckBoxMsbFirst");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxMsbFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingCheckBoxMsbFirst.Name = "settingCheckBoxMsbFirst";
			this.settingCheckBoxMsbFirst.Setting = null;
			this.settingCheckBoxMsbFirst.UseVisualStyleBackColor = true;
			// 
			// apSpread1
			// 
			resources.ApplyResources(this.apSpread1, "apSpread1");
			this.apSpread1.AllowUserZoom = false;
			this.apSpread1.BackColor = System.Drawing.SystemColors.Control;
			this.apSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.apSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.helpContextProvider1.SetContextId(this.apSpread1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apSpread1.EditModeReplace = true;
			this.apSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.apSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpread1.HorizontalScrollBar.Name = "";
			this.apSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.apSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
			this.apSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.apSpread1.Name = "apSpread1";
			this.apSpread1.RetainSelectionBlock = false;
			this.apSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.apSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.apSpread1_Sheet1});
			this.apSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.apSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpread1.VerticalScrollBar.Name = "";
			this.apSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.apSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
			this.apSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.apSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.apSpread1.CustomEditModeOff += new System.EventHandler<DalleVex.Common.Controls.APSpread.EditModeOffEventArgs>(this.apSpread1_EditModeOff);
			this.apSpread1.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.apSpread1_SelectionChanged);
			this.apSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpread1_EditChange);
			this.apSpread1.EditError += new FarPoint.Win.Spread.EditErrorEventHandler(this.apSpread1_EditError);
			// 
			// apSpread1_Sheet1
			// 
			this.apSpread1_Sheet1.Reset();
			this.apSpread1_Sheet1.SheetName = "Sheet1";
			this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.apSpread1_Sheet1.ColumnCount = 2;
			this.apSpread1_Sheet1.RowCount = 5;
			this.apSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Value (hex)";
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Repetitions";
			this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.apSpread1_Sheet1.Columns.Get(0).CellType = textCellType1;
			this.apSpread1_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.apSpread1_Sheet1.Columns.Get(0).Label = "Value (hex)";
			this.apSpread1_Sheet1.Columns.Get(0).Width = 80F;
			numberCellType1.DecimalPlaces = 0;
			numberCellType1.MaximumValue = 99999D;
			numberCellType1.MinimumValue = 16D;
			numberCellType1.SpinButton = true;
			this.apSpread1_Sheet1.Columns.Get(1).CellType = numberCellType1;
			this.apSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.apSpread1_Sheet1.Columns.Get(1).Label = "Repetitions";
			this.apSpread1_Sheet1.Columns.Get(1).Width = 80F;
			this.apSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.apSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.apSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.apSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// buttonStartRepeat
			// 
			this.helpContextProvider1.SetContextId(this.buttonStartRepeat, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonStartRepeat, "buttonStartRepeat");
			this.buttonStartRepeat.Name = "buttonStartRepeat";
			this.buttonStartRepeat.UseVisualStyleBackColor = true;
			this.buttonStartRepeat.Click += new System.EventHandler(this.buttonStartRepeat_Click);
			// 
			// settingTextBoxContinuousCode
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxContinuousCode, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingTextBoxContinuousCode.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxContinuousCode, "settingTextBoxContinuousCode");
			this.settingTextBoxContinuousCode.Name = "settingTextBoxContinuousCode";
			this.settingTextBoxContinuousCode.Setting = null;
			this.settingTextBoxContinuousCode.UseDefaultWindowEditingRules = false;
			// 
			// labelCode
			// 
			resources.ApplyResources(this.labelCode, "labelCode");
			this.helpContextProvider1.SetContextId(this.labelCode, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelCode.Name = "labelCode";
			// 
			// panelMultipleCodes
			// 
			this.panelMultipleCodes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.helpContextProvider1.SetContextId(this.panelMultipleCodes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelMultipleCodes.Controls.Add(this.apSpread1);
			this.panelMultipleCodes.Controls.Add(this.horizontalDivider2);
			this.panelMultipleCodes.Controls.Add(this.apToolStrip1);
			resources.ApplyResources(this.panelMultipleCodes, "panelMultipleCodes");
			this.panelMultipleCodes.Name = "panelMultipleCodes";
			// 
			// horizontalDivider2
			// 
			this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
			this.horizontalDivider2.Label = null;
			this.horizontalDivider2.Name = "horizontalDivider2";
			this.horizontalDivider2.TabStop = false;
			// 
			// apToolStrip1
			// 
			this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.ClickThrough = true;
			this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
			this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apToolStrip1.CustomImageList = null;
			this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonAdd,
			this.toolStripButtonDelete,
			this.toolStripSeparator1,
			this.toolStripButtonMoveUp,
			this.toolStripButtonMoveDown});
			resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
			this.apToolStrip1.Name = "apToolStrip1";
			this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonAdd, 15);
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonMoveUp
			// 
			this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveUp, 99);
			this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
			this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
			// 
			// toolStripButtonMoveDown
			// 
			this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMoveDown.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
			this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveDown, 100);
			this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
			this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
			// 
			// labelSend
			// 
			resources.ApplyResources(this.labelSend, "labelSend");
			this.helpContextProvider1.SetContextId(this.labelSend, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelSend.Name = "labelSend";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.tableLayoutPanel1.Controls.Add(this.buttonStartRepeat, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSend, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelMultipleCodes, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.settingTextBoxContinuousCode, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelSend, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelCode, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxMsbFirst, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panelButtons, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxEdge, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelEdge, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// settingComboBoxSend
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxSend, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingComboBoxSend.FormattingEnabled = true;
			this.settingComboBoxSend.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxSend, "settingComboBoxSend");
			this.settingComboBoxSend.Name = "settingComboBoxSend";
			this.settingComboBoxSend.Setting = null;
			this.settingComboBoxSend.ShowUpownButtons = false;
			// 
			// panelButtons
			// 
			resources.ApplyResources(this.panelButtons, "panelButtons");
			this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelButtons.Controls.Add(this.buttonHelp);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Name = "panelButtons";
			// 
			// horizontalDivider1
			// 
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// settingComboBoxEdge
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxEdge, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingComboBoxEdge.FormattingEnabled = true;
			this.settingComboBoxEdge.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxEdge, "settingComboBoxEdge");
			this.settingComboBoxEdge.Name = "settingComboBoxEdge";
			this.settingComboBoxEdge.Setting = null;
			this.settingComboBoxEdge.ShowUpownButtons = false;
			// 
			// labelEdge
			// 
			resources.ApplyResources(this.labelEdge, "labelEdge");
			this.helpContextProvider1.SetContextId(this.labelEdge, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelEdge.Name = "labelEdge";
			// 
			// PdmControlCodesWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.PdmControlCodes);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PdmControlCodesWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.apSpread1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).EndInit();
			this.panelMultipleCodes.ResumeLayout(false);
			this.panelMultipleCodes.PerformLayout();
			this.apToolStrip1.ResumeLayout(false);
			this.apToolStrip1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
