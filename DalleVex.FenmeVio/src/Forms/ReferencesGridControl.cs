/*
 * Shows a per-channel grid for one input, fed by the input's regulation level and frequency
 * meters, in one of three modes: dBr, dBSPL, or microphone sensitivity. Connect must run once
 * after construction. It subscribes to meter, input-setting and channel-name events, builds the
 * grid buffers in InitGridData, sizes the rows in UpdateChannelCount, then binds the A/B reference
 * settings. Meter and setting events write into the shared gridValues, gridTooltips and
 * gridValuesInBaseUnit arrays, which are copied into the sheet with SetArray; in microphone mode,
 * cell edits go back to per-channel settings held in each cell's Tag. Disconnect, also called by
 * an explicit Dispose, removes the subscriptions, and MinSizeChanged and GetPreferredSize let the
 * host resize around the grid.
 */
using DialogUtilities = FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using static DalleVex.FenmeVio.Controls.EventBindings;
using static DalleVex.FenmeVio.Dialogs.SetdBrWindow;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.UiServices;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Windows.Forms;
using ColumnWidthChangedEventArgs = FarPoint.Win.Spread.ColumnWidthChangedEventArgs;

namespace DalleVex.FenmeVio.Forms
{
	/// <summary>
	/// A grid of per-channel level and frequency for one input. Depending on the mode it captures
	/// dBr or dBSPL references, or edits and checks microphone sensitivities.
	/// </summary>
	internal class ReferencesGridControl : UserControl
	{
		/// <summary>
		/// These hold the cell under the mouse, or -1 when none. LoadMeterData builds the tooltip
		/// only for this cell.
		/// </summary>
		private int tipRow = -1;
		private int tipCol = -1;

		/// <summary>
		/// Level meter used for regulation on this input. It may be null: the level column is then
		/// hidden and UpdateDbrExamples returns before changing the example boxes.
		/// </summary>
		private IInternalMeter levelMeter;
		/// <summary>
		/// Frequency meter for the same input. When it is null the frequency column is hidden, and
		/// the frequency handler and tolerance check never run, because both are reached only
		/// through this field's null checks.
		/// </summary>
		private IInternalMeter freqMeter;

		/// <summary>
		/// Every row and column index in this class refers to the single sheet below,
		/// fpSpreadReferences_Sheet1.
		/// </summary>
		private APSpread fpSpreadReferences;
		private SheetView fpSpreadReferences_Sheet1;
		
		private ImageManager imageManager1;

		private ToolTip toolTip1;

		#region Set dBr


		/// <summary>
		/// Provides the input settings, TEDS capability, and the sensitivity and settled-level
		/// computations used by the grid buttons. Disconnect sets it to null.
		/// </summary>
		private SignalPathSetupContext setupContext;
		/// <summary>
		/// The measurement passed to Connect. Its Inputs supply the per-channel measurand settings
		/// bound to cells and to the calibrator boxes.
		/// </summary>
		private SignalPathSetupMeasurement _setup;
		/// <summary>
		/// Settings of the connected input. NumTraces drives the row count, and a null value makes
		/// LoadSettingsData skip its work.
		/// </summary>
		private SignalPathInputConnectorSettingsKind _inputSettings;
		/// <summary>
		/// Per-channel sensitivity records indexed by channel. The tolerance check and the
		/// microphone-mode level column read them, and the calibrate button writes them. Disconnect
		/// keeps this field, so the tolerance members still work afterwards.
		/// </summary>
		private ISensitivityCollectionKind _sensitivities;
		/// <summary>
		/// A/B reference values per input. Disconnect also uses it as the guard for the
		/// row-unsubscribe loop.
		/// </summary>
		private ReferenceLevels references;
		private int _inputIndex;
		/// <summary>
		/// Supplies RefValues, used in every unit conversion here, and the per-input display units
		/// for the dBr and dBSPL examples.
		/// </summary>
		private ReferencesKind refsKind;
		/// <summary>
		/// Watched so that a change of input domain rebinds the A/B settings through
		/// UpdateDbrBindings.
		/// </summary>
		private IEnumKind_ReadOnly<InputDomain> inputDomain;
		/// <summary>
		/// Mode chosen in Connect. It selects the labels, the visible columns, the bound settings
		/// and what a grid button does.
		/// </summary>
		private SetDbrType refsType;
		/// <summary>
		/// One cell type instance shared by every row's name cell. It is created in the constructor
		/// and disposed in Dispose.
		/// </summary>
		private APSpread.CellTypeChannelLabel _cellTypeChannelLabel;

		/// <summary>
		/// Pixel gap used between controls, in the level-column stretch and in the height and
		/// minimum-width sums.
		/// </summary>
		private const int padding = 8;
		/// <summary>
		/// These indexes must match the column order set up in InitializeComponent: channel, serial
		/// number, level, sensitivity, calibrate button, frequency, expected sensitivity,
		/// tolerance, then the two set buttons.
		/// </summary>
		private const int COLUMN_NAME = 0;
		private const int COLUMN_SERIALNUM = 1;
		private const int COLUMN_LEVEL = 2;
		private const int COLUMN_SENSITIVITY = 3;
		private const int COLUMN_CALIBRATE = 4;
		private const int COLUMN_FREQ = 5;

		private const int COLUMN_EXPECTED_SENSITIVITY = 6;
		private const int COLUMN_SENSITIVITY_TOLERANCE = 7;

		private const int COLUMN_BUTTONA = 8;
		private const int COLUMN_BUTTONB = 9;

		/// <summary>
		/// Win32 message value sent to the parent form when a grid column is resized.
		/// </summary>
		private const int WM_EXITSIZEMOVE = 0x232;

		/// <summary>
		/// Row-by-column buffer that SetArray copies into the sheet from cell (0,0). Every push
		/// writes the whole array, so text written straight into a cell is overwritten by the next
		/// push unless the buffer holds the same value.
		/// </summary>
		private object[,] gridValues;
		/// <summary>
		/// A non-null, non-empty entry marks a cell for which the mouse-move handler keeps a
		/// tooltip target.
		/// </summary>
		private string[,] gridTooltips;
		/// <summary>
		/// Raw meter readings in the meter's base unit per cell, or NaN when the meter returned no
		/// values.
		/// </summary>
		private double[,] gridValuesInBaseUnit;

		/// <summary>
		/// These are the columns whose cells are bound to per-channel settings through their Tag.
		/// </summary>
		private static readonly int[] SettingColumns = new int[]
		{
			COLUMN_SENSITIVITY,
			COLUMN_EXPECTED_SENSITIVITY,
			COLUMN_SENSITIVITY_TOLERANCE,
			COLUMN_SERIALNUM,
		};

		private IContainer components;
		private Label labelB;
		private Label labelA;
		private SettingComboBox settingComboBoxB;
		private SettingComboBox settingComboBoxA;
		private SettingTextBox settingTextBoxOffsetA;
		private SettingTextBox settingTextBoxOffsetB;
		private Label labelOffsetB;
		private Label labelOffsetA;
		private ReadingTextBox readingTextBoxExampleA;
		private APToolStrip apToolStrip1;
		private ToolStripLabel toolStripLabelUnit;
		private ToolStripComboBox toolStripComboBoxXUnit;
		private ApTableLayoutPanel tableLayoutPanel1;
		private HorizontalDivider horizontalDivider1;
		private ReadingTextBox readingTextBoxExampleB;
		private Label labelCalibratorLevel;
		private Label labelCalibratorFrequency;
		private SettingTextBox settingTextBoxCalibratorFrequency;
		private Label labelCalibratorFrequencyTolerance;
		private SettingTextBox settingTextBoxCalibratorFrequencyTolerance;
		private Panel panelCalibrator;
		private GroupBox groupBoxCalibrator;
		private ApTableLayoutPanel tableLayoutPanelCalibrator;
		private SettingComboBox settingComboBoxCalibratorLevel;
		private HorizontalDivider horizontalDivider2;
		private Button buttonTedsControl;
		private Button buttonCalibrateFromTedsNonAcoustic;
		private TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// Key passed to Blocker so the CellChanged handler ignores changes raised while it is
		/// writing a setting.
		/// </summary>
		private const string BLOCK_STRING = "dBSPLRefsBlocker";
		/// <summary>
		/// Set at the end of Dispose.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// InitializeComponent must come first because it creates the sheet and the spread
		/// configured on the next lines. The shared channel-label cell type is built here, and
		/// Dispose releases it.
		/// </summary>
		public ReferencesGridControl()
		{
			InitializeComponent();

			fpSpreadReferences_Sheet1.SelectionPolicy = SelectionPolicy.Single;
			fpSpreadReferences.EditModeReplace = true;
			_cellTypeChannelLabel = new APSpread.CellTypeChannelLabel(false);
		}

		/// <summary>
		/// The grid buffers are null until this runs, and UpdateInputChannelNames checks for that.
		/// Either meter may be null; the sensitivity collection and input settings at inputIndex
		/// must exist.
		/// </summary>
		public void Connect(SignalPathSetupMeasurement setup, int inputIndex, SetDbrType type)
		{
			_setup = setup;

			_inputIndex = inputIndex;
			// Sensitivities come from ContextRecord, while _inputSettings further down comes from
			// the setup context.
			_sensitivities = setup.ContextRecord.InputSettings[_inputIndex].Channels;
			refsType = type;

			// Every later use of these meters and their events is guarded by the same null checks
			// made here.
			levelMeter = setup.LevelMeterForRegulation(inputIndex);
			freqMeter = setup.FreqMeterForRegulation(inputIndex);
			if (levelMeter != null)
			{
				levelMeter.DisplayUnitChanged += Meter_CurrentUnitChanged;
				levelMeter.ValuesChangedInternal += levelMeter_MeterValuesChanged;
			}

			if (freqMeter != null)
			{
				freqMeter.DisplayUnitChanged += Meter_CurrentUnitChanged;
				freqMeter.ValuesChangedInternal += freqMeter_MeterValuesChanged;
			}

			// References and refsKind are stored before the mode switch because UpdateDbrBindings,
			// UpdateDbrExamples and LoadMeterData read them.
			references = setup.References;
			refsKind = setup.ContextRecord.References;

			if (type == SetDbrType.dBSplMic)
			{
				// Only microphone mode listens for sensitivity changes. Disconnect removes the
				// handler when refsKind is set.
				_sensitivities.SettingsChanged += AcousticRefs_SettingsChanged;
			}

			// The cast to BaseMeasurement gives access to SetupContext, the source of the input
			// settings and of the TEDS check.
			setupContext = ((BaseMeasurement) setup).SetupContext;
			_inputSettings = setupContext.InputSettings[inputIndex];
			_inputSettings.NumTraces.ValueChanged += NumTraces_ValueChanged;
			inputDomain = _inputSettings.InputDomain;
			inputDomain.ValueChanged += InputDomain_ValueChanged;
			_inputSettings.ChannelNamesChanged += ChannelNameChanged;

			// Whether any input supports TEDS decides if a TEDS button can show in the dBSPL and
			// microphone modes. The dBr mode never shows one.
			var hasTedsCapableInput = setupContext.HasTedsCapableInput();

			switch (refsType)
			{
				// In dBr mode the calibrator panel and every sensitivity column are hidden. The
				// two button columns set references A and B from the settled level.
				case SetDbrType.dBr:
					labelA.Text = Resources.Label_dBrA;
					labelB.Text = Resources.Label_dBrB;
					labelOffsetA.Text = Resources.DbrOffset;
					labelOffsetB.Text = Resources.DbrOffset;

					ShowCalibratorSettings(false, false, false);

					fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONA].Label = Resources.Column_dBrA;
					fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONB].Label = Resources.Column_dBrB;
					((ButtonCellType) fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONA].CellType).Text = Resources.ButtonLabelSetA;
					((ButtonCellType) fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONB].CellType).Text = Resources.ButtonLabelSetB;
					break;

				// In dBSPL mode the offset rows edit the calibrator level for each of the two
				// references.
				case SetDbrType.dBSpl:
					labelA.Text = Resources.Label_dBSpl1;
					labelB.Text = Resources.Label_dBSpl2;
					labelOffsetA.Text = Resources.DbSplCalibratorLevel;
					labelOffsetB.Text = Resources.DbSplCalibratorLevel;

					ShowCalibratorSettings(false, false, hasTedsCapableInput);

					fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONA].Label = Resources.Column_dBSPL1;
					fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONB].Label = Resources.Column_dBSPL2;
					((ButtonCellType) fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONA].CellType).Text = Resources.ButtonLabelSet1;
					((ButtonCellType) fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONB].CellType).Text = Resources.ButtonLabelSet2;
					break;

				case SetDbrType.dBSplMic:
					// The acoustic readings and the calibrate column need a level meter. Without
					// one, only the sensitivity entry shows.
					ShowCalibratorSettings(true, levelMeter != null, hasTedsCapableInput);
					break;

				// An unknown mode throws before any column is sized or any binding is made.
				default:
					throw new ArgumentOutOfRangeException();
			}

			// This runs after ShowCalibratorSettings and overrides it for these two columns. In
			// dBr mode the frequency column, hidden there, reappears whenever a frequency meter
			// exists.
			fpSpreadReferences_Sheet1.Columns[COLUMN_LEVEL].Visible = levelMeter != null;
			fpSpreadReferences_Sheet1.Columns[COLUMN_FREQ].Visible = freqMeter != null;

			// InitGridData must run before UpdateChannelCount, because it allocates the gridValues
			// array that UpdateChannelCount fills.
			this.ResizeControls();
			InitGridData();
			// This resets the row count to NumTraces even if InitGridData cut it to the meter's
			// channel count. The next meter update brings them back in line through LoadMeterData.
			UpdateChannelCount(_inputSettings.NumTraces.Value);
			UpdateUnitCombo();

			// Columns are sized after the visibility and data are set, so the widths reflect the
			// final labels.
			for (var col = 0; col < fpSpreadReferences_Sheet1.ColumnCount ; col++)
			{
				SizeColumnToFit(col);
			}

			// The handler is attached after UpdateUnitCombo has filled the combo, so filling it
			// during Connect does not write the meter's unit.
			toolStripComboBoxXUnit.SelectedIndexChanged += ComboBox_SelectedIndexChanged;

			// Bindings come last because UpdateDbrExamples reads the settings and meters connected
			// above.
			this.UpdateDbrBindings();
		}

		/// <summary>
		/// Passes through to the sensitivity collection, so it is only meaningful after Connect.
		/// </summary>
		public bool HaveAcousticTolerancesChanged
		{
			get { return _sensitivities.HaveTolerancesChangedFromDefault; }
		}

		/// <summary>
		/// Raised only in microphone mode, each time the sensitivity collection reports a settings
		/// change. The sender is this control.
		/// </summary>
		public event EventHandler AcousticRefsSettingsChanged;

		private void AcousticRefs_SettingsChanged(object sender, EventArgs e)
		{
			AcousticRefsSettingsChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The show argument means microphone mode: it swaps the A/B reference controls for the
		/// sensitivity columns. For example, microphone mode with a level meter on a TEDS-capable
		/// setup shows the calibrator panel, the serial, sensitivity, calibrate, frequency,
		/// expected and tolerance columns, and buttonTedsControl, and hides the unit strip and all
		/// A/B controls.
		/// </summary>
		private void ShowCalibratorSettings(bool show, bool showAcousticReadings, bool showTeds)
		{
			// GetPreferredSize adds the strip's height only outside microphone mode, which matches
			// this visibility.
			apToolStrip1.Visible = !show;
			horizontalDivider1.Visible = !show;
			// The calibrator panel and the live-acoustic columns require both microphone mode and
			// a level meter.
			panelCalibrator.Visible = show & showAcousticReadings;

			fpSpreadReferences_Sheet1.Columns[COLUMN_SERIALNUM].Visible = show;
			fpSpreadReferences_Sheet1.Columns[COLUMN_SENSITIVITY].Visible = show;
			fpSpreadReferences_Sheet1.Columns[COLUMN_CALIBRATE].Visible = show & showAcousticReadings;
			fpSpreadReferences_Sheet1.Columns[COLUMN_FREQ].Visible = show & showAcousticReadings;
			fpSpreadReferences_Sheet1.Columns[COLUMN_EXPECTED_SENSITIVITY].Visible = show & showAcousticReadings;
			fpSpreadReferences_Sheet1.Columns[COLUMN_SENSITIVITY_TOLERANCE].Visible = show & showAcousticReadings;

			labelA.Visible = !show;
			settingComboBoxA.Visible = !show;
			labelB.Visible = !show;
			settingComboBoxB.Visible = !show;
			// Only example B is toggled here. Example A's visibility comes from its binding in
			// UpdateDbrBindings and, in microphone mode, from UpdateDbrExamples.
			readingTextBoxExampleB.Visible = !show;
			labelOffsetA.Visible = !show;
			settingTextBoxOffsetA.Visible = !show;
			labelOffsetB.Visible = !show;
			settingTextBoxOffsetB.Visible = !show;
			fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONA].Visible = !show;
			fpSpreadReferences_Sheet1.Columns[COLUMN_BUTTONB].Visible = !show;

			buttonTedsControl.Visible = showTeds & showAcousticReadings;
			// Exactly one TEDS button can show: the panel button when acoustic readings are
			// present, otherwise the standalone one.
			buttonCalibrateFromTedsNonAcoustic.Visible = showTeds & !showAcousticReadings;
		}

		/// <summary>
		/// Fired by any per-channel setting bound in SubscribeCell. It reloads all four setting
		/// columns for every row, then pushes the whole buffer, so the meter columns are shown
		/// again with their last values.
		/// </summary>
		private void Setting_Changed(object sender, EventArgs e)
		{
			LoadSettingsData();
			fpSpreadReferences_Sheet1.SetArray(0, 0, gridValues);
		}

		/// <summary>
		/// The width comes from a helper that measures the column, including its header label.
		/// </summary>
		private void SizeColumnToFit(int col)
		{
			var width = FarpointCells.GetColumnWidthWithLabel(fpSpreadReferences_Sheet1, col);
			fpSpreadReferences_Sheet1.Columns[col].Width = width;
		}

		/// <summary>
		/// Worked example: client width 600, visible columns other than level total 400, padding 8,
		/// so the level column becomes 192. That is applied because it is at least the name
		/// column's width, such as 106.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Assumes COLUMN_LEVEL is the only column that stretches.
			float fixedWidths = 0;
			for (int col = 0; col < fpSpreadReferences_Sheet1.ColumnCount; col++)
			{
				if (col == COLUMN_LEVEL)
					continue;

				if (!fpSpreadReferences_Sheet1.Columns[col].Visible)
					continue;

				fixedWidths += fpSpreadReferences_Sheet1.Columns[col].Width;
			}
			var levelWidth = fpSpreadReferences.ClientSize.Width - padding - fixedWidths;
			// Only stretches the level column if it would be at least as wide as the name column.
			// Otherwise it keeps its current width.
			if (levelWidth >= fpSpreadReferences_Sheet1.Columns[COLUMN_NAME].Width)
			{
				fpSpreadReferences_Sheet1.Columns[COLUMN_LEVEL].Width = levelWidth;
			}
		}

		/// <summary>
		/// The four A/B labels are measured with AutoSize on, then fixed to the widest so both
		/// columns line up. For example, widths 60, 80, 55 and 70 set all four to 80, and combo A
		/// starts 8 pixels right of label A.
		/// </summary>
		private void ResizeControls()
		{
			//dBr or dBSPL
			var maxNormalLabelWidth = 0;
			this.labelA.AutoSize = true;
			maxNormalLabelWidth = Math.Max(maxNormalLabelWidth, this.labelA.Width);
			this.labelOffsetA.AutoSize = true;
			maxNormalLabelWidth = Math.Max(maxNormalLabelWidth, this.labelOffsetA.Width);
			this.labelB.AutoSize = true;
			maxNormalLabelWidth = Math.Max(maxNormalLabelWidth, this.labelB.Width);
			this.labelOffsetB.AutoSize = true;
			maxNormalLabelWidth = Math.Max(maxNormalLabelWidth, this.labelOffsetB.Width);

			this.labelA.AutoSize = false;
			this.labelA.Width = maxNormalLabelWidth;
			this.settingComboBoxA.Left = this.labelA.Right + padding;

			this.labelOffsetA.AutoSize = false;
			this.labelOffsetA.Width = maxNormalLabelWidth;
			this.settingTextBoxOffsetA.Left = this.labelOffsetA.Right + padding;

			// Example A spans from label A's left edge to combo A's right edge.
			this.readingTextBoxExampleA.Width = this.settingComboBoxA.Right - this.labelA.Left;

			// Column B begins one padding to the right of combo A, and its offset label and
			// example align with label B.
			this.labelB.Left = this.settingComboBoxA.Right + padding;
			this.labelOffsetB.Left = this.labelB.Left;
			this.readingTextBoxExampleB.Left = this.labelB.Left;
			this.labelB.AutoSize = false;
			this.labelB.Width = maxNormalLabelWidth;
			this.settingComboBoxB.Left = this.labelB.Right + padding;
			this.labelOffsetB.AutoSize = false;
			this.labelOffsetB.Width = maxNormalLabelWidth;
			this.settingTextBoxOffsetB.Left = this.labelOffsetB.Right + padding;

			this.readingTextBoxExampleB.Width = this.settingComboBoxB.Right - this.labelB.Left;
		}

		/// <summary>
		/// Called by Connect and after each input-domain change. The old bindings are cleared first
		/// so the TextChanged handlers do not stack up. Each mode picks four settings: two
		/// references and two offsets.
		/// </summary>
		private void UpdateDbrBindings()
		{
			this.DisconnectDbrBindings();

			IDoubleSetting references1, references2, offset1, offset2;

			switch (refsType)
			{
				case SetDbrType.dBr:
					// The dBr and dBSPL modes take the input index from the level meter.
					var refsA = references.ActiveInputReferences(levelMeter.InputIndex);
					// If there are no active references for the input, all four settings stay null
					// and the boxes are bound to nothing.
					references1 = refsA?.dBrA;
					references2 = refsA?.dBrB;
					offset1 = refsA?.dBrAOffset;
					offset2 = refsA?.dBrBOffset;
					break;
				case SetDbrType.dBSpl:
					var refsA2 = references.ActiveInputReferences(levelMeter.InputIndex);
					references1 = refsA2?.dBSpl1;
					references2 = refsA2?.dBSpl2;
					offset1 = refsA2?.dBSpl1CalibratorLevel;
					offset2 = refsA2?.dBSpl2CalibratorLevel;
					break;
				case SetDbrType.dBSplMic:
				{
					references1 = null;
					references2 = null;
					offset1 = null;
					offset2 = null;

					// In microphone mode the calibrator boxes bind to this input's measurand
					// channel settings, and the A/B boxes get null.
					var measurandChannelCollection = _setup.Inputs[_inputIndex].MeasurandSettings.ChannelSettings;
					settingComboBoxCalibratorLevel.Setting = measurandChannelCollection.CalibratorLevel;
					settingTextBoxCalibratorFrequency.Setting = measurandChannelCollection.CalibratorFrequencySetting;
					settingTextBoxCalibratorFrequencyTolerance.Setting = measurandChannelCollection.CalibratorFrequencyToleranceSetting;

					break;
				}
				default:
					throw new ArgumentOutOfRangeException();
			}

			settingComboBoxA.Setting = references1;
			settingComboBoxB.Setting = references2;
			// Only offset A's text box visibility follows whether a setting exists. Offset B's box
			// keeps its state from ShowCalibratorSettings.
			settingTextBoxOffsetA.Visible = offset1 != null;
			settingTextBoxOffsetA.Setting = offset1;
			settingTextBoxOffsetB.Setting = offset2;

			// These bindings tie the labels' enabled state and the example boxes' visibility to
			// their settings. DisconnectDbrBindings clears all six.
			EventBindings.Set(labelA, references1, EventBindings.Type.Enabled);
			EventBindings.Set(labelB, references2, EventBindings.Type.Enabled);

			EventBindings.Set(labelOffsetA, offset1, EventBindings.Type.Enabled);
			EventBindings.Set(labelOffsetB, offset2, EventBindings.Type.Enabled);

			EventBindings.Set(readingTextBoxExampleA, offset1, EventBindings.Type.Visible);
			EventBindings.Set(readingTextBoxExampleB, offset2, EventBindings.Type.Visible);

			// Subscribes to text changes so the example readouts track edits to the reference
			// values. DisconnectDbrBindings removes these handlers before each rebind.
			if (settingComboBoxA.Setting != null)
			{
				settingComboBoxA.Setting.TextChanged += setting_TextChanged;
			}
			if (settingComboBoxB.Setting != null)
			{
				settingComboBoxB.Setting.TextChanged += setting_TextChanged;
			}

			// Runs after the handlers are attached, so the examples start from the values just
			// bound.
			UpdateDbrExamples();
		}

		/// <summary>
		/// Maps a grid column to its per-channel setting, using the input index stored in
		/// _inputSettings. Any column outside SettingColumns throws ArgumentOutOfRangeException,
		/// and _inputSettings must not be null.
		/// </summary>
		private ISetting GetSetting(int ch, int column)
		{
			var measurandChannelCollection = _setup.Inputs[_inputSettings.InputIndex].MeasurandSettings.ChannelSettings;
			switch (column)
			{
				case COLUMN_SENSITIVITY:
					return measurandChannelCollection.GetItem(ch).Sensitivity;

				case COLUMN_EXPECTED_SENSITIVITY:
					return measurandChannelCollection.GetItem(ch).ExpectedSensitivity;

				case COLUMN_SENSITIVITY_TOLERANCE:
					return measurandChannelCollection.GetItem(ch).SensitivityTolerance;

				case COLUMN_SERIALNUM:
					return measurandChannelCollection.GetItem(ch).SerialNumberSetting;

				default:
					throw new ArgumentOutOfRangeException("column", column, null);
			}
		}

		/// <summary>
		/// With nothing bound, it only clears the EventBindings, because null combo settings are
		/// skipped.
		/// </summary>
		private void DisconnectDbrBindings()
		{
			EventBindings.Clear(labelA);
			EventBindings.Clear(labelB);
			EventBindings.Clear(labelOffsetA);
			EventBindings.Clear(labelOffsetB);

			EventBindings.Clear(readingTextBoxExampleA);
			EventBindings.Clear(readingTextBoxExampleB);

			if (settingComboBoxA.Setting != null)
			{
				settingComboBoxA.Setting.TextChanged -= setting_TextChanged;
			}
			if (settingComboBoxB.Setting != null)
			{
				settingComboBoxB.Setting.TextChanged -= setting_TextChanged;
			}
		}

		/// <summary>
		/// Picks the A/B settings and their units for the mode, then formats both examples. When
		/// there is no level meter, or no references or kind for its input, it returns and leaves
		/// the example text unchanged.
		/// </summary>
		private void UpdateDbrExamples()
		{
			IDoubleSetting setting1, setting2;
			Unit dSetting1Unit, dSetting1DisplayUnit, dSetting2Unit, dSetting2DisplayUnit;

			var outputLevel = levelMeter == null ? null : references.ActiveInputReferences(levelMeter.InputIndex);
			var input = levelMeter == null ? null : refsKind.RefKindForInput(levelMeter.InputIndex);
			switch (refsType)
			{
				case SetDbrType.dBr:
					if (outputLevel == null || input == null)
						return;
					setting1 = outputLevel.dBrA;
					setting2 = outputLevel.dBrB;
					// Despite the variable names, the ...Unit variables hold each reference's
					// display unit and the ...DisplayUnit variables hold RefUnitA or RefUnitB.
					// UpdateExample converts from the first to the second.
					dSetting1Unit = input.dBr.A.DisplayUnit.Value;
					dSetting1DisplayUnit = input.dBr.RefUnitA;
					dSetting2Unit = input.dBr.B.DisplayUnit.Value;
					dSetting2DisplayUnit = input.dBr.RefUnitB;
					break;

				case SetDbrType.dBSpl:
					if (outputLevel == null || input == null)
						return;
					setting1 = outputLevel.dBSpl1;
					setting2 = outputLevel.dBSpl2;
					dSetting1Unit = input.dBSpl.A.DisplayUnit.Value;
					dSetting1DisplayUnit = input.dBSpl.RefUnitA;
					dSetting2Unit = input.dBSpl.B.DisplayUnit.Value;
					dSetting2DisplayUnit = input.dBSpl.RefUnitB;
					break;

				// Microphone mode has no A/B references, so both examples are hidden whatever
				// their bindings say.
				case SetDbrType.dBSplMic:
					readingTextBoxExampleA.Visible = false;
					readingTextBoxExampleB.Visible = false;
					return;

				default:
					throw new ArgumentOutOfRangeException();
			}

			UpdateExample(readingTextBoxExampleA, refsKind.RefValues.Value, setting1, dSetting1Unit, dSetting1DisplayUnit);
			UpdateExample(readingTextBoxExampleB, refsKind.RefValues.Value, setting2, dSetting2Unit, dSetting2DisplayUnit);
		}

		/// <summary>
		/// The setting passed in must be non-null. Its own Text is shown on the left, and its Value
		/// converted to the target unit is shown on the right.
		/// </summary>
		private static void UpdateExample(Control labelExample, IReferencedValues unitRefs, IDoubleSetting dbrSetting,
			Unit dbrUnit, Unit dbrDisplayUnit)
		{
			var value = dbrSetting.Value;
			var display = dbrSetting.Text;
			// Converts the reference value from its stored unit into the chosen display unit and
			// formats it to 3 digits, shown as "text = converted".
			var convert = UnitServices.ConvertTo(unitRefs, value, dbrUnit, dbrDisplayUnit);
			var format = UnitServices.GetString(unitRefs, convert, dbrDisplayUnit, dbrDisplayUnit, 3);
			labelExample.Text = string.Format("{0} = {1}", display, format);
		}

		/// <summary>
		/// Disconnect sets inputDomain to null, so an event that arrives after Disconnect does
		/// nothing.
		/// </summary>
		private void InputDomain_ValueChanged(object sender, EventArgs e)
		{
			if (inputDomain == null)
				return;
			this.UpdateDbrBindings();
		}

		private void setting_TextChanged(object sender, EventArgs e)
		{
			UpdateDbrExamples();
		}

		/// <summary>
		/// Each subscription block checks its field and then sets it to null, so a second call
		/// skips those blocks. Dispose calls this when it is disposing.
		/// </summary>
		public void Disconnect()
		{
			DisconnectDbrBindings();
			if (inputDomain != null)
			{
				inputDomain.ValueChanged -= InputDomain_ValueChanged;
				inputDomain = null;
			}
			setupContext = null;
			if (_inputSettings != null)
			{
				_inputSettings.NumTraces.ValueChanged -= NumTraces_ValueChanged;
				_inputSettings.ChannelNamesChanged -= ChannelNameChanged;
				_inputSettings = null;
			}

			// The combo settings are cleared only after DisconnectDbrBindings, which needs them to
			// remove the TextChanged handlers.
			settingComboBoxA.Setting = null;
			settingComboBoxB.Setting = null;

			if (levelMeter != null)
			{
				levelMeter.DisplayUnitChanged -= Meter_CurrentUnitChanged;
				levelMeter.ValuesChangedInternal -= levelMeter_MeterValuesChanged;
				levelMeter = null;
			}
			if (freqMeter != null)
			{
				freqMeter.DisplayUnitChanged -= Meter_CurrentUnitChanged;
				freqMeter.ValuesChangedInternal -= freqMeter_MeterValuesChanged;
				freqMeter = null;
			}
			// Rows are unsubscribed only while references is still set, because UnsubscribeRow
			// checks that field itself.
			if (references != null)
			{
				for (var row = 0; row < fpSpreadReferences_Sheet1.RowCount; row++)
				{
					UnsubscribeRow(row);
				}
			}

			if (refsKind != null)
			{
				_sensitivities.SettingsChanged -= AcousticRefs_SettingsChanged;
				refsKind = null;
			}
			// Clears references last, after the row unsubscribe loop that depends on it.
			references = null;
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only writes the unit when it differs, so selecting the current unit does not reload
			// the grid.
			if (levelMeter.Unit != toolStripComboBoxXUnit.Text)
			{
				levelMeter.Unit = toolStripComboBoxXUnit.Text;
			}
		}

		/// <summary>
		/// The grid's rows follow the input's trace count. In microphone mode, subscriptions are
		/// added or dropped with the rows.
		/// </summary>
		private void NumTraces_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateChannelCount(_inputSettings.NumTraces.Value);
		}

		/// <summary>
		/// All four Tags in the row are cleared, even where no setting was bound. A later
		/// UpdateChannelCount then sees a null sensitivity Tag and binds the row again.
		/// </summary>
		private void UnsubscribeRow(int row)
		{
			if (references != null)
			{
				foreach (var col in SettingColumns)
				{
					var setting = fpSpreadReferences_Sheet1.Cells[row, col].Tag as ISetting;
					if (setting != null)
					{
						setting.ValueChanged -= Setting_Changed;
					}
					fpSpreadReferences_Sheet1.Cells[row, col].Tag = null;
				}
			}
		}

		/// <summary>
		/// The stored Tag lets CellChanged and EditModeOff find the setting and lets UnsubscribeRow
		/// remove the handler. It also marks the row as bound.
		/// </summary>
		private void SubscribeCell(int row, int col)
		{
			var setting = GetSetting(row, col);
			fpSpreadReferences_Sheet1.Cells[row, col].Tag = setting;
			setting.ValueChanged += Setting_Changed;
		}

		/// <summary>
		/// Worked example in microphone mode: going from 8 rows to 4 unsubscribes rows 7 down to 4,
		/// sets RowCount to 4 and relabels rows 0 to 3. Going back to 8 binds rows 4 to 7, because
		/// their Tags are null, and leaves rows 0 to 3 alone.
		/// </summary>
		private void UpdateChannelCount(int numChs)
		{
			if (refsType == SetDbrType.dBSplMic)
			{
				// Before the row count shrinks, the rows being removed drop their setting
				// subscriptions, while their Tags are still readable.
				var ch = fpSpreadReferences_Sheet1.RowCount;
				while (ch > numChs)
				{
					UnsubscribeRow(--ch);
				}
			}

			fpSpreadReferences_Sheet1.RowCount = numChs;
			for (var ch = 0; ch < fpSpreadReferences_Sheet1.RowCount; ch++)
			{
				var name = new DataChannelInfo(ch);
				// The name cells get the shared label cell type and a GraphChannel value in
				// gridValues, which the next SetArray shows.
				fpSpreadReferences_Sheet1.Cells[ch, 0].CellType = _cellTypeChannelLabel;
				gridValues[ch, 0] = new GraphChannel(name);

				fpSpreadReferences_Sheet1.Rows[ch].Visible = ch < numChs;

				// A non-null Tag means the row is already subscribed. This check keeps the
				// handlers from being added twice when the count changes again.
				if (refsType == SetDbrType.dBSplMic && fpSpreadReferences_Sheet1.Cells[ch, COLUMN_SENSITIVITY].Tag == null)
				{
					SubscribeCell(ch, COLUMN_SENSITIVITY);
					SubscribeCell(ch, COLUMN_EXPECTED_SENSITIVITY);
					SubscribeCell(ch, COLUMN_SENSITIVITY_TOLERANCE);
					SubscribeCell(ch, COLUMN_SERIALNUM);
				}
			}

			// The visible row heights are added up to size the spread. With every row visible,
			// this is simply RowCount times each row's height.
			float height = 0;
			for (var ch = 0; ch < fpSpreadReferences_Sheet1.RowCount; ch++)
			{
				if (fpSpreadReferences_Sheet1.Rows[ch].Visible)
				{
					height += fpSpreadReferences_Sheet1.Rows[ch].Height;
				}
			}
			// Adds the header row and 2 extra pixels so the grid shows every row without a
			// vertical scroll bar.
			height += fpSpreadReferences_Sheet1.ColumnHeader.Rows[0].Height;
			height += 2;
			this.fpSpreadReferences.Height = Convert.ToInt32(height);
			// The A/B rows are placed one padding below the unit strip plus the grid height just
			// computed.
			var top = apToolStrip1.Height + (int) height + padding;
			this.labelA.Top = top;
			this.settingComboBoxA.Top = top;
			this.labelB.Top = top;
			this.settingComboBoxB.Top = top;
			this.settingTextBoxOffsetA.Top = settingComboBoxA.Bottom + padding;
			this.labelOffsetA.Top = this.settingTextBoxOffsetA.Top;
			this.readingTextBoxExampleA.Top = settingTextBoxOffsetA.Bottom + padding;
			this.settingTextBoxOffsetB.Top = settingComboBoxB.Bottom + padding;
			this.labelOffsetB.Top = this.settingTextBoxOffsetB.Top;
			this.readingTextBoxExampleB.Top = settingTextBoxOffsetB.Bottom + padding;

			// The control's height ends below the A/B row. The offset and example rows sit lower.
			this.Height = settingComboBoxA.Bottom + padding + 4;

			// Pushes the buffer, including the new channel labels, and refits the name column,
			// which may raise MinSizeChanged again.
			this.UpdateInputChannelNames();

			// Locks around the check and the raise of MinSizeChanged.
			lock (this)
			{
				if (MinSizeChanged != null)
				{
					MinSizeChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Worked example: the name column is 106 wide and its content now needs 130, so dx is -24.
		/// The name column becomes 130, the level column shrinks by 24, and MinSizeChanged is
		/// raised.
		/// </summary>
		private void UpdateInputChannelNames()
		{
			if (gridValues != null)
			{
				fpSpreadReferences_Sheet1.SetArray(0, 0, gridValues);
			}

			var colWidth = FarpointCells.GetColumnWidthWithLabel(fpSpreadReferences_Sheet1, 0);

			if (colWidth != fpSpreadReferences_Sheet1.Columns[COLUMN_NAME].Width)
			{
				// Whatever the name column gains or loses is taken from or given to the level
				// column, so the total width stays the same.
				var dx = fpSpreadReferences_Sheet1.Columns[COLUMN_NAME].Width - colWidth;
				fpSpreadReferences_Sheet1.Columns[COLUMN_NAME].Width = colWidth;
				fpSpreadReferences_Sheet1.Columns[COLUMN_LEVEL].Width += dx;

				lock (this)
				{
					if (MinSizeChanged != null)
					{
						MinSizeChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		private void ChannelNameChanged(object sender, EventArgs args)
		{
			UpdateInputChannelNames();
		}

		/// <summary>
		/// Called from Connect and after every meter unit change. It reallocates all three buffers,
		/// discarding earlier contents, then reloads settings and both meters. For example,
		/// NumTraces 8 with a level meter reporting 4 channels gives 4 rows.
		/// </summary>
		private void InitGridData()
		{
			int numChs = _inputSettings.NumTraces.Value;

			double[] levels = null;
			if (levelMeter != null)
			{
				levels = levelMeter.GetBaseValues();
				// Rows are limited to the channels the level meter actually reports.
				numChs = Math.Min(levels.Length, numChs);
			}

			fpSpreadReferences_Sheet1.RowCount = numChs;

			// The buffers are sized to 16 rows to match the designer's RowCount of 16. Channel
			// indices at or above 16 would fall outside them.
			gridValues = new object[16, fpSpreadReferences_Sheet1.ColumnCount];
			gridTooltips = new string[16, fpSpreadReferences_Sheet1.ColumnCount];
			gridValuesInBaseUnit = new double[16, fpSpreadReferences_Sheet1.ColumnCount];

			for (var ch = 0; ch < numChs; ch++)
			{
				var name = new DataChannelInfo(ch);
				fpSpreadReferences_Sheet1.Cells[ch, 0].CellType = _cellTypeChannelLabel;
				gridValues[ch, 0] = new GraphChannel(name);
			}

			// The setting columns are loaded before the meters, because LoadMeterData ends by
			// pushing the whole buffer.
			LoadSettingsData();
			if (levelMeter != null)
			{
				LoadMeterData(levelMeter.InternalUnit, levels, COLUMN_LEVEL);
				CheckSensitivityTolerance();
			}
			if (freqMeter != null)
			{
				LoadMeterData(freqMeter.InternalUnit, freqMeter.GetBaseValues(), COLUMN_FREQ);
				CheckFrequencyTolerance();
			}
			UpdateInputChannelNames();
		}

		/// <summary>
		/// Writes only into the buffer. The sheet changes at the next SetArray.
		/// </summary>
		private void UpdateCell(int row, int col)
		{
			var setting = GetSetting(row, col);
			gridValues[row, col] = setting.Text;
		}

		/// <summary>
		/// Runs in every mode whenever input settings are connected, so the hidden sensitivity
		/// columns are filled too.
		/// </summary>
		private void LoadSettingsData()
		{
			if (_inputSettings != null)
			{
				for (var row = 0; row < fpSpreadReferences_Sheet1.RowCount; row++)
				{
					UpdateCell(row, COLUMN_SENSITIVITY);
					UpdateCell(row, COLUMN_EXPECTED_SENSITIVITY);
					UpdateCell(row, COLUMN_SENSITIVITY_TOLERANCE);
					UpdateCell(row, COLUMN_SERIALNUM);
				}
			}
		}

		/// <summary>
		/// Callers pass the meter's InternalUnit as displayUnit, and the base unit is derived from
		/// it. Each base reading is formatted in that unit, then written into the given column of
		/// all three buffers before the whole buffer is pushed.
		/// </summary>
		private void LoadMeterData(Unit displayUnit, double[] valuesInBase, int column)
		{
			if (valuesInBase != null && valuesInBase.Length > 0)
			{
				var baseUnit = UnitServices.GetBaseUnit(displayUnit);
				var unitRefs = refsKind.RefValues.Value;

				var displayValues = new string[valuesInBase.Length];
				for (var ch = 0; ch < valuesInBase.Length; ch++)
				{
					displayValues[ch] = UnitServices.GetString(unitRefs, valuesInBase[ch], baseUnit, displayUnit);
				}

				if (refsType == SetDbrType.dBSplMic)
				{
					if (column == COLUMN_LEVEL)
					{
						// Worked example: a base reading of 2.0 with a channel sensitivity of 0.05
						// is formatted as 0.1 in volts. The sensitivity list is indexed by meter
						// channel, so it must have at least as many entries as the meter has
						// values.
						for (var ch = 0; ch < valuesInBase.Length; ch++)
						{
							// In microphone mode the level column shows the base reading
							// multiplied by the channel's sensitivity, formatted in volts, instead
							// of the meter's display unit.
							displayValues[ch] = UnitServices.GetString(unitRefs, valuesInBase[ch] * _sensitivities[ch].Sensitivity.Value, Unit.Voltage, Unit.Voltage);
						}
					}
					// Reloads the sensitivity columns because they share the gridValues array that
					// SetArray writes back below.
					LoadSettingsData();
				}
				// gridValues has a fixed 16 rows, so any meter channels past that are dropped
				// instead of overflowing the array.
				for (var ch = 0; ch < Math.Min(displayValues.Length, gridValues.GetUpperBound(0) + 1); ch++)
				{
					gridValues[ch, column] = displayValues[ch];
					// A single space marks the cell as having a tooltip. The mouse-move handler
					// only tracks cells whose entry is non-empty.
					gridTooltips[ch, column] = " ";
					gridValuesInBaseUnit[ch, column] = valuesInBase[ch];
					// Only the cell under the mouse builds the multi-unit tooltip, one converted
					// value per line.
					if (ch == tipRow && column == tipCol)
					{
						var sb = new StringBuilder();
						foreach (var text in MeterValues.GetAllUnitConvertedText(valuesInBase[ch], baseUnit, unitRefs))
						{
							if (sb.Length > 0)
							{
								sb.Append("\r\n");
							}
							sb.Append(text);
						}
						var tooltip = sb.ToString();
						toolTip1.SetToolTip(fpSpreadReferences, tooltip);
					}
				}

				// The row count follows the number of meter channels, which can differ from
				// NumTraces.
				if (valuesInBase.Length != fpSpreadReferences_Sheet1.RowCount)
				{
					UpdateChannelCount(valuesInBase.Length);
				}

				UpdateInputChannelNames();
			}
			else
			{
				// With no readings, every channel shows dashes and a NaN base value, and the
				// tooltip is cleared.
				for (var ch = 0; ch < _inputSettings.NumTraces.Value; ch++)
				{
					gridValues[ch, column] = "----";
					gridTooltips[ch, column] = " ";
					gridValuesInBaseUnit[ch, column] = double.NaN;
				}
				toolTip1.SetToolTip(fpSpreadReferences, "");
			}

			fpSpreadReferences_Sheet1.SetArray(0, 0, gridValues);
		}

		/// <summary>
		/// The values come from the meter that raised the event, and the unit comes from the stored
		/// level meter.
		/// </summary>
		private void levelMeter_MeterValuesChanged(object sender, EventArgs e)
		{
			var refs = (IInternalMeter) sender;
			this.LoadMeterData(levelMeter.InternalUnit, refs.GetBaseValues(), COLUMN_LEVEL);
			this.CheckSensitivityTolerance();
		}

		/// <summary>
		/// Runs only in microphone mode, after every level update and in InitGridData. For each row
		/// it reads the nominal level, sensitivity and tolerance from the sensitivity list and
		/// colours the sensitivity cell.
		/// </summary>
		private void CheckSensitivityTolerance()
		{
			if (refsType == SetDbrType.dBSplMic)
			{
				for (var ch = 0; ch < fpSpreadReferences_Sheet1.RowCount; ch++)
				{
					var currentSetting = _sensitivities[ch];
					var level = currentSetting.NominalLevel.Value;
					var setting = currentSetting.Sensitivity.Value;
					var tol = currentSetting.Tolerance.Value;
					// If any of the three values is NaN, the check is skipped and the highlight is
					// cleared rather than left over from an earlier reading.
					if (!double.IsNaN(level) && !double.IsNaN(tol) && !double.IsNaN(setting))
					{
						// Converts the tolerance from dB to a linear ratio, so the band is
						// symmetric in dB around the nominal level. For example, tol = 1 dB gives
						// linTol ≈ 1.122, and a nominal 50 accepts sensitivities from about 44.56
						// to 56.10.
						var linTol = Math.Pow(10, tol / 20);

						// Both limits are inclusive, so a value exactly at the edge is still shown
						// as within tolerance.
						var areWithin = setting <= level * linTol && setting >= level / linTol;
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_SENSITIVITY].BackColor = areWithin
							? Color.Empty
							: Color.DarkRed;
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_SENSITIVITY].ForeColor = areWithin
							? Color.Empty
							: Color.White;
					}
					else
					{
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_SENSITIVITY].BackColor = Color.Empty;
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_SENSITIVITY].ForeColor = Color.Empty;
					}
				}
			}
		}

		/// <summary>
		/// The values come from the meter that raised the event, and the unit comes from the stored
		/// frequency meter.
		/// </summary>
		private void freqMeter_MeterValuesChanged(object sender, EventArgs e)
		{
			var refs = (IInternalMeter) sender;
			this.LoadMeterData(freqMeter.InternalUnit, refs.GetBaseValues(), COLUMN_FREQ);
			this.CheckFrequencyTolerance();
		}

		/// <summary>
		/// Runs only in microphone mode. It reads the calibrator frequency and tolerance through
		/// the measurement's Channels, then colours each frequency cell.
		/// </summary>
		private void CheckFrequencyTolerance()
		{
			if (refsType == SetDbrType.dBSplMic)
			{
				// Reads the frequencies in Hz directly so they are compared in the same unit as
				// the calibrator frequency, whatever the display unit is.
				var gridFreqs = freqMeter.GetValues("Hz");
				// With no reading, the colours from the last check stay as they were.
				if (gridFreqs.Length == 0)
					return;

				var calFreq = ((ISignalPathInputCalibrationSettings) _setup.Channels).CalibratorFrequency;
				var tol = ((ISignalPathInputCalibrationSettings) _setup.Channels).CalibratorFrequencyTolerance;
				for (var ch = 0; ch < fpSpreadReferences_Sheet1.RowCount; ch++)
				{
					// Indexes the meter values by grid row, so the meter must report at least
					// RowCount channels.
					var freq = gridFreqs[ch];
					if (!double.IsNaN(calFreq) && !double.IsNaN(tol))
					{
						// The tolerance is compared as an absolute band around the calibrator
						// frequency, so its sign does not matter. For example, 1000 Hz with tol 10
						// accepts 990 to 1010 Hz.
						var areWithin = Math.Abs(freq - calFreq) <= Math.Abs(tol);
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_FREQ].BackColor = areWithin
							? Color.Empty
							: Color.DarkRed;
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_FREQ].ForeColor = areWithin
							? Color.Empty
							: Color.White;
					}
					else
					{
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_FREQ].BackColor = Color.Empty;
						fpSpreadReferences_Sheet1.Cells[ch, COLUMN_FREQ].ForeColor = Color.Empty;
					}
				}
			}
		}

		/// <summary>
		/// The dBr-A and dBr-B columns choose which reference combo's setting gets written. In
		/// microphone mode a click on any button column goes to the sensitivity computation for
		/// that row instead.
		/// </summary>
		private void fpSpreadReferences_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			IDoubleSetting setting = null;
			if (e.Column == COLUMN_BUTTONA)
			{
				setting = settingComboBoxA.Setting as IDoubleSetting;
			}
			else if (e.Column == COLUMN_BUTTONB)
			{
				setting = settingComboBoxB.Setting as IDoubleSetting;
			}

			try
			{
				if (refsType == SetDbrType.dBSplMic)
				{
					var ch = e.Row;
					string errMsg;
					// In microphone mode the button computes the channel's sensitivity from the
					// current measurement and stores it. It then returns without touching
					// references A and B.
					_sensitivities[ch].Sensitivity.Value = setupContext.ComputeSensitivityOnChannel(_inputIndex, ch, true, out errMsg);
					return;
				}
				if (setting != null)
				{
					// The settled readings are indexed by grid row and converted from the meter's
					// base unit into the unit of the target setting.
					var readings = setupContext.GetSettledLevelReadings(levelMeter.InputIndex, null);
					var baseUnit = UnitServices.GetBaseUnit(levelMeter.InternalUnit);
					// Converts the settled reading for the clicked row from the meter's base unit
					// into the unit parsed from the setting's Unit string, then stores it as the
					// new reference value.
					setting.Value = UnitServices.GetDouble(refsKind.RefValues.Value, readings[e.Row], baseUnit,
						UnitServices.GetUnitFromStringExact(setting.Unit, baseUnit, true));
				}
			}
			catch (APException ex)
			{
				// Only APException is caught and reported without being treated as fatal. Other
				// exceptions propagate to the caller.
				ErrorService.ReportError(ex, false);
			}
		}

		#region Minimum size

		/// <summary>
		/// Raised by UpdateChannelCount every time it runs, and by UpdateInputChannelNames when the
		/// name column's width changes.
		/// </summary>
		public event EventHandler MinSizeChanged;

		/// <summary>
		/// Worked example: visible widths of 106, 92, 50 and 50 add up to 298, plus padding gives
		/// 306. Example B's right edge is used only while it is visible; otherwise example A's
		/// right edge is used.
		/// </summary>
		public int MinWidth
		{
			get
			{
				var minWidth = 0;

				for (var col = 0; col < fpSpreadReferences_Sheet1.ColumnCount; col++)
				{
					if (fpSpreadReferences_Sheet1.Columns[col].Visible)
						minWidth += (int) fpSpreadReferences_Sheet1.Columns[col].Width;
				}

				// The width is the larger of the visible columns plus padding and the right edge
				// of the rightmost visible example box.
				return Math.Max(minWidth + padding,
					(readingTextBoxExampleB.Visible ? readingTextBoxExampleB.Right : readingTextBoxExampleA.Right) + padding);
			}
		}
		#endregion

		/// <summary>
		/// Fills the unit strip from the level meter's unit list and selects its current unit.
		/// Without a level meter the combo stays as it is.
		/// </summary>
		private void UpdateUnitCombo()
		{
			if (levelMeter != null)
			{
				Utility.PopulateComboBoxEnforceMinimumWidth(toolStripComboBoxXUnit, levelMeter.UnitList, levelMeter.Unit);
			}
		}

		/// <summary>
		/// Both meters use this handler, so a unit change on either one rebuilds the whole grid.
		/// </summary>
		private void Meter_CurrentUnitChanged(object sender, EventArgs e)
		{
			// A unit change rebuilds all grid data because the displayed strings depend on the
			// unit.
			this.UpdateUnitCombo();
			this.InitGridData();
		}

		private void fpSpreadReferences_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Sends WM_EXITSIZEMOVE to the parent form so it reacts to a column drag as it would
			// at the end of a window move or resize.
			Win32ImportMethods.SendMessage(ParentForm.Handle, WM_EXITSIZEMOVE, 0, IntPtr.Zero);
		}

		/// <summary>
		/// A single cell under the mouse with a tooltip marker becomes the tooltip target, but the
		/// tooltip text is built only at the next meter update in LoadMeterData. Any other position
		/// clears the target and the tooltip.
		/// </summary>
		private void fpSpreadReferences_MouseMove(object sender, MouseEventArgs e)
		{
			var cell = fpSpreadReferences.GetCellFromPixel(0, 0, e.X, e.Y);
			if (cell.RowCount == 1 && cell.ColumnCount == 1 && !string.IsNullOrEmpty(gridTooltips[cell.Row, cell.Column]))
			{
				this.tipRow = cell.Row;
				this.tipCol = cell.Column;
			}
			else
			{
				this.tipRow = -1;
				this.tipCol = -1;
				this.toolTip1.SetToolTip(fpSpreadReferences, "");
			}
		}

		/// <summary>
		/// Only the four setting columns are compared. Their Tag must hold a setting there, because
		/// setting.Text is read without a null check.
		/// </summary>
		private void fpSpreadReferences_EditModeOff(object sender, APSpread.EditModeOffEventArgs e)
		{
			var cell = this.fpSpreadReferences_Sheet1.Cells[e.Row, e.Column];
			if (cell != null)
			{
				var setting = cell.Tag as ISetting;
				var col = e.Column;

				if (col == COLUMN_SENSITIVITY || col == COLUMN_SERIALNUM || col == COLUMN_EXPECTED_SENSITIVITY ||
				    col == COLUMN_SENSITIVITY_TOLERANCE)
				{
					// When editing ends, the cell goes back to the setting's text, so an edit that
					// never reached the setting is not left on screen.
					if (cell.Text != setting.Text)
					{
						cell.Text = setting.Text;
					}
				}
			}
		}

		/// <summary>
		/// Handles user edits of the four setting columns in microphone mode. The cell's text is
		/// written into the bound setting, and the cell then shows the setting's resulting text.
		/// </summary>
		private void fpSpreadReferences_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
		{
			// Writing setting.Text can make the setting echo back into this cell. The blocker
			// stops that echo from starting a second write.
			if (Blocker.IsBlocked(BLOCK_STRING))
				return;

			if (e.Column != COLUMN_SENSITIVITY && e.Column != COLUMN_SERIALNUM && e.Column != COLUMN_EXPECTED_SENSITIVITY && e.Column != COLUMN_SENSITIVITY_TOLERANCE)
				return;

			// The Tag holds the setting bound by SubscribeCell. Cells without one, for example
			// outside microphone mode, are ignored.
			var setting = fpSpreadReferences_Sheet1.Cells[e.Row, e.Column].Tag as ISetting;
			if (setting == null)
				return;

			var text = fpSpreadReferences_Sheet1.Cells[e.Row, e.Column].Text;
			if (setting.Text != text)
			{
				try
				{
					using (new Blocker(BLOCK_STRING))
					{
						setting.Text = text;
					}
				}
				catch (APException ex)
				{
					// A rejected value is reported without being rethrown, so the grid stays
					// usable.
					ErrorService.ReportError(new InternalError(ex.Message, ex), false);
				}
				finally
				{
					// Always shows the setting's accepted text afterwards, so rejected or
					// reformatted input is replaced in the cell.
					fpSpreadReferences_Sheet1.Cells[e.Row, e.Column].Text = setting.Text;
				}
			}
		}

		/// <summary>
		/// Worked example: layout panel 60, unit strip 25, first row 20 with 4 rows gives 80, plus
		/// 40 for headers, so the height is 205. The width comes from MinWidth.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			var height = this.tableLayoutPanel1.Height;
			// The unit tool strip is counted only outside microphone mode, where it is visible.
			if (this.refsType != SetDbrType.dBSplMic)
			{
				height += apToolStrip1.Height;
			}
			if (panelCalibrator.Visible)
			{
				height += panelCalibrator.Height;
			}

			// Estimates the grid height from the first row's height, plus two rows' worth for the
			// column headers.
			var gridHeight = (int) (fpSpreadReferences_Sheet1.Rows[0].Height * this.fpSpreadReferences_Sheet1.RowCount);
			gridHeight += (int)(fpSpreadReferences_Sheet1.Rows[0].Height*2); // header size;
																				// another row for column heads
			height += gridHeight;

			return new Size(this.MinWidth, height);
		}

		/// <summary>
		/// Passes through to the sensitivity collection. In microphone mode that collection raises
		/// SettingsChanged, which this control forwards as AcousticRefsSettingsChanged.
		/// </summary>
		public void ResetAcousticTolerances()
		{
			_sensitivities.ResetTolerances();
		}

		/// <summary>
		/// Both TEDS buttons share this handler. The dialog opens for the level meter's input, so a
		/// level meter must be connected.
		/// </summary>
		private void buttonTedsControl_Click(object sender, EventArgs e)
		{
			global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowTedsCalibrationDialog(levelMeter.InputIndex);
		}

        #endregion

        #region Windows Form Designer generated code

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
		{
			// Order of steps: the designer components are disposed, then Disconnect runs, then the
			// shared cell type is released, and finally the base control is disposed.
			if (!disposed)
			{
				try
				{
					if (disposing)
					{
						components?.Dispose();

						// Events are detached only on an explicit dispose. The channel label cell
						// type is released in either case.
						this.Disconnect();
					}
					_cellTypeChannelLabel?.Dispose();
					_cellTypeChannelLabel = null;
				}
				finally
				{
					base.Dispose(disposing);
				}
				// The flag makes a second Dispose call do nothing.
				disposed = true;
			}
		}

		#region Component Designer generated code

		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferencesGridControl));
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer horizontalRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer scrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer scrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
			FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType3 = new FarPoint.Win.Spread.CellType.ButtonCellType();
			this.labelA = new System.Windows.Forms.Label();
			this.labelB = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.settingComboBoxA = new DalleVex.Components.SettingComboBox();
			this.settingComboBoxB = new DalleVex.Components.SettingComboBox();
			this.settingTextBoxOffsetA = new DalleVex.Components.SettingTextBox();
			this.settingTextBoxOffsetB = new DalleVex.Components.SettingTextBox();
			this.labelOffsetB = new System.Windows.Forms.Label();
			this.labelOffsetA = new System.Windows.Forms.Label();
			this.fpSpreadReferences = new DalleVex.Common.Controls.APSpread();
			this.fpSpreadReferences_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
			this.apToolStrip1 = new DalleVex.Components.APToolStrip();
			this.toolStripLabelUnit = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBoxXUnit = new System.Windows.Forms.ToolStripComboBox();
			this.labelCalibratorLevel = new System.Windows.Forms.Label();
			this.labelCalibratorFrequency = new System.Windows.Forms.Label();
			this.labelCalibratorFrequencyTolerance = new System.Windows.Forms.Label();
			this.buttonTedsControl = new System.Windows.Forms.Button();
			this.buttonCalibrateFromTedsNonAcoustic = new System.Windows.Forms.Button();
			this.readingTextBoxExampleA = new DalleVex.FenmeVio.Controls.ReadingTextBox();
			this.readingTextBoxExampleB = new DalleVex.FenmeVio.Controls.ReadingTextBox();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingTextBoxCalibratorFrequency = new DalleVex.Components.SettingTextBox();
			this.settingTextBoxCalibratorFrequencyTolerance = new DalleVex.Components.SettingTextBox();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.panelCalibrator = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxCalibrator = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelCalibrator = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxCalibratorLevel = new DalleVex.Components.SettingComboBox();
			this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadReferences)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadReferences_Sheet1)).BeginInit();
			this.apToolStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelCalibrator.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBoxCalibrator.SuspendLayout();
			this.tableLayoutPanelCalibrator.SuspendLayout();
			this.SuspendLayout();
			// 
			// columnHeaderRenderer1
			// 
			columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
			columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
			columnHeaderRenderer1.Name = "columnHeaderRenderer1";
			columnHeaderRenderer1.TextRotationAngle = 0D;
			// 
			// labelA
			// 
			this.imageManager1.SetAPImageList(this.labelA, "(none)");
			resources.ApplyResources(this.labelA, "labelA");
			this.labelA.Name = "labelA";
			// 
			// labelB
			// 
			this.imageManager1.SetAPImageList(this.labelB, "(none)");
			resources.ApplyResources(this.labelB, "labelB");
			this.labelB.Name = "labelB";
			// 
			// settingComboBoxA
			// 
			this.settingComboBoxA.CustomIncFunc = null;
			this.settingComboBoxA.FormattingEnabled = true;
			this.settingComboBoxA.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxA, "settingComboBoxA");
			this.settingComboBoxA.Name = "settingComboBoxA";
			this.settingComboBoxA.ShowUpownButtons = false;
			// 
			// settingComboBoxB
			// 
			this.settingComboBoxB.CustomIncFunc = null;
			this.settingComboBoxB.FormattingEnabled = true;
			this.settingComboBoxB.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxB, "settingComboBoxB");
			this.settingComboBoxB.Name = "settingComboBoxB";
			this.settingComboBoxB.ShowUpownButtons = false;
			// 
			// settingTextBoxOffsetA
			// 
			this.settingTextBoxOffsetA.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxOffsetA, "settingTextBoxOffsetA");
			this.settingTextBoxOffsetA.Name = "settingTextBoxOffsetA";
			this.settingTextBoxOffsetA.UseDefaultWindowEditingRules = false;
			// 
			// settingTextBoxOffsetB
			// 
			this.settingTextBoxOffsetB.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxOffsetB, "settingTextBoxOffsetB");
			this.settingTextBoxOffsetB.Name = "settingTextBoxOffsetB";
			this.settingTextBoxOffsetB.UseDefaultWindowEditingRules = false;
			// 
			// labelOffsetB
			// 
			this.imageManager1.SetAPImageList(this.labelOffsetB, "(none)");
			resources.ApplyResources(this.labelOffsetB, "labelOffsetB");
			this.labelOffsetB.BackColor = System.Drawing.Color.Transparent;
			this.labelOffsetB.Name = "labelOffsetB";
			// 
			// labelOffsetA
			// 
			this.imageManager1.SetAPImageList(this.labelOffsetA, "(none)");
			resources.ApplyResources(this.labelOffsetA, "labelOffsetA");
			this.labelOffsetA.BackColor = System.Drawing.Color.Transparent;
			this.labelOffsetA.Name = "labelOffsetA";
			// 
			// fpSpreadReferences
			// 
			resources.ApplyResources(this.fpSpreadReferences, "fpSpreadReferences");
			this.fpSpreadReferences.AllowUserZoom = false;
			this.fpSpreadReferences.BackColor = System.Drawing.Color.Transparent;
			this.fpSpreadReferences.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadReferences.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadReferences.FocusRenderer = horizontalRenderer;
			this.fpSpreadReferences.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpreadReferences.HorizontalScrollBar.Name = "";
			this.fpSpreadReferences.HorizontalScrollBar.Renderer = scrollBarRenderer;
			this.fpSpreadReferences.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
			this.fpSpreadReferences.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadReferences.Name = "fpSpreadReferences";
			this.fpSpreadReferences.RetainSelectionBlock = false;
			this.fpSpreadReferences.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadReferences.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.fpSpreadReferences.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadReferences_Sheet1});
			this.fpSpreadReferences.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpSpreadReferences.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpreadReferences.VerticalScrollBar.Name = "";
			this.fpSpreadReferences.VerticalScrollBar.Renderer = scrollBarRenderer1;
			this.fpSpreadReferences.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
			this.fpSpreadReferences.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpreadReferences.VisualStyles = FarPoint.Win.VisualStyles.ForceOff;
			this.fpSpreadReferences.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.fpSpreadReferences_ColumnWidthChanged);
			this.fpSpreadReferences.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadReferences_ButtonClicked);
			this.fpSpreadReferences.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpreadReferences_MouseMove);
			// 
			// fpSpreadReferences_Sheet1
			// 
			this.fpSpreadReferences_Sheet1.Reset();
			this.fpSpreadReferences_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadReferences_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadReferences_Sheet1.ColumnCount = 10;
			this.fpSpreadReferences_Sheet1.RowCount = 16;
			this.fpSpreadReferences_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Channel";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Serial #";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Level";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Sensitivity";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = " ";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Frequency";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Expected Sensitivity";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Sensitivity Tolerance";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "dBrA";
			this.fpSpreadReferences_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "dBrB";
			this.fpSpreadReferences_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadReferences_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadReferences_Sheet1.ColumnHeader.DefaultStyle.Renderer = columnHeaderRenderer1;
			this.fpSpreadReferences_Sheet1.Columns.Get(0).ForeColor = System.Drawing.SystemColors.GrayText;
			this.fpSpreadReferences_Sheet1.Columns.Get(0).Label = "Channel";
			this.fpSpreadReferences_Sheet1.Columns.Get(0).Locked = true;
			this.fpSpreadReferences_Sheet1.Columns.Get(0).Resizable = false;
			this.fpSpreadReferences_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(0).Width = 106F;
			this.fpSpreadReferences_Sheet1.Columns.Get(1).CellType = textCellType1;
			this.fpSpreadReferences_Sheet1.Columns.Get(1).Label = "Serial #";
			this.fpSpreadReferences_Sheet1.Columns.Get(2).ForeColor = System.Drawing.SystemColors.WindowText;
			this.fpSpreadReferences_Sheet1.Columns.Get(2).Label = "Level";
			this.fpSpreadReferences_Sheet1.Columns.Get(2).Locked = true;
			this.fpSpreadReferences_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(2).Width = 92F;
			this.fpSpreadReferences_Sheet1.Columns.Get(3).CellType = textCellType2;
			this.fpSpreadReferences_Sheet1.Columns.Get(3).Label = "Sensitivity";
			this.fpSpreadReferences_Sheet1.Columns.Get(3).Locked = false;
			this.fpSpreadReferences_Sheet1.Columns.Get(3).Width = 80F;
			buttonCellType1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
			buttonCellType1.Text = "Calibrate";
			this.fpSpreadReferences_Sheet1.Columns.Get(4).CellType = buttonCellType1;
			this.fpSpreadReferences_Sheet1.Columns.Get(4).Label = " ";
			this.fpSpreadReferences_Sheet1.Columns.Get(5).CellType = textCellType3;
			this.fpSpreadReferences_Sheet1.Columns.Get(5).Label = "Frequency";
			this.fpSpreadReferences_Sheet1.Columns.Get(5).Locked = true;
			this.fpSpreadReferences_Sheet1.Columns.Get(5).Width = 80F;
			this.fpSpreadReferences_Sheet1.Columns.Get(6).CellType = textCellType4;
			this.fpSpreadReferences_Sheet1.Columns.Get(6).Label = "Expected Sensitivity";
			this.fpSpreadReferences_Sheet1.Columns.Get(6).Width = 120F;
			this.fpSpreadReferences_Sheet1.Columns.Get(7).CellType = textCellType5;
			this.fpSpreadReferences_Sheet1.Columns.Get(7).Label = "Sensitivity Tolerance";
			this.fpSpreadReferences_Sheet1.Columns.Get(7).Width = 120F;
			buttonCellType2.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
			buttonCellType2.Text = "Set A";
			buttonCellType2.TextAlign = FarPoint.Win.ButtonTextAlign.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(8).CellType = buttonCellType2;
			this.fpSpreadReferences_Sheet1.Columns.Get(8).Label = "dBrA";
			this.fpSpreadReferences_Sheet1.Columns.Get(8).Resizable = false;
			this.fpSpreadReferences_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(8).Width = 50F;
			buttonCellType3.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
			buttonCellType3.Text = "Set B";
			buttonCellType3.TextAlign = FarPoint.Win.ButtonTextAlign.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(9).CellType = buttonCellType3;
			this.fpSpreadReferences_Sheet1.Columns.Get(9).Label = "dBrB";
			this.fpSpreadReferences_Sheet1.Columns.Get(9).Resizable = false;
			this.fpSpreadReferences_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadReferences_Sheet1.Columns.Get(9).Width = 50F;
			this.fpSpreadReferences_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadReferences_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadReferences_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.fpSpreadReferences_Sheet1.RowHeader.Visible = false;
			this.fpSpreadReferences_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadReferences_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadReferences_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.fpSpreadReferences_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpreadReferences_Sheet1_CellChanged);
			// Restore previous configured reference style
			this.fpSpreadReferences_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// apToolStrip1
			// 
			this.imageManager1.SetAPImageList(this.apToolStrip1, "ImageManager");
			this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.ClickThrough = true;
			this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Flat;
			this.apToolStrip1.CustomImageList = null;
			this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelUnit,
            this.toolStripComboBoxXUnit});
			resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
			this.apToolStrip1.Name = "apToolStrip1";
			this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			// 
			// toolStripLabelUnit
			// 
			this.toolStripLabelUnit.ForeColor = System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripLabelUnit, -1);
			this.toolStripLabelUnit.Name = "toolStripLabelUnit";
			resources.ApplyResources(this.toolStripLabelUnit, "toolStripLabelUnit");
			// 
			// toolStripComboBoxXUnit
			// 
			this.toolStripComboBoxXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.apToolStrip1.SetImageIndex(this.toolStripComboBoxXUnit, -1);
			this.toolStripComboBoxXUnit.Name = "toolStripComboBoxXUnit";
			resources.ApplyResources(this.toolStripComboBoxXUnit, "toolStripComboBoxXUnit");
			// 
			// labelCalibratorLevel
			// 
			this.imageManager1.SetAPImageList(this.labelCalibratorLevel, "(none)");
			resources.ApplyResources(this.labelCalibratorLevel, "labelCalibratorLevel");
			this.labelCalibratorLevel.Name = "labelCalibratorLevel";
			// 
			// labelCalibratorFrequency
			// 
			this.imageManager1.SetAPImageList(this.labelCalibratorFrequency, "(none)");
			resources.ApplyResources(this.labelCalibratorFrequency, "labelCalibratorFrequency");
			this.labelCalibratorFrequency.Name = "labelCalibratorFrequency";
			// 
			// labelCalibratorFrequencyTolerance
			// 
			this.imageManager1.SetAPImageList(this.labelCalibratorFrequencyTolerance, "(none)");
			resources.ApplyResources(this.labelCalibratorFrequencyTolerance, "labelCalibratorFrequencyTolerance");
			this.labelCalibratorFrequencyTolerance.Name = "labelCalibratorFrequencyTolerance";
			// 
			// buttonTedsControl
			// 
			this.imageManager1.SetAPImageList(this.buttonTedsControl, "(none)");
			resources.ApplyResources(this.buttonTedsControl, "buttonTedsControl");
			this.buttonTedsControl.Name = "buttonTedsControl";
			this.buttonTedsControl.UseVisualStyleBackColor = true;
			this.buttonTedsControl.Click += new System.EventHandler(this.buttonTedsControl_Click);
			// 
			// buttonCalibrateFromTedsNonAcoustic
			// 
			this.imageManager1.SetAPImageList(this.buttonCalibrateFromTedsNonAcoustic, "(none)");
			resources.ApplyResources(this.buttonCalibrateFromTedsNonAcoustic, "buttonCalibrateFromTedsNonAcoustic");
			this.tableLayoutPanel1.SetColumnSpan(this.buttonCalibrateFromTedsNonAcoustic, 2);
			this.buttonCalibrateFromTedsNonAcoustic.Name = "buttonCalibrateFromTedsNonAcoustic";
			this.buttonCalibrateFromTedsNonAcoustic.UseVisualStyleBackColor = true;
			this.buttonCalibrateFromTedsNonAcoustic.Click += new System.EventHandler(this.buttonTedsControl_Click);
			// 
			// readingTextBoxExampleA
			// 
			this.readingTextBoxExampleA.BackColor = System.Drawing.Color.Black;
			this.tableLayoutPanel1.SetColumnSpan(this.readingTextBoxExampleA, 2);
			this.readingTextBoxExampleA.ForeColor = System.Drawing.Color.Lime;
			resources.ApplyResources(this.readingTextBoxExampleA, "readingTextBoxExampleA");
			this.readingTextBoxExampleA.Name = "readingTextBoxExampleA";
			this.readingTextBoxExampleA.ReadOnly = true;
			this.readingTextBoxExampleA.ShowDisabled = false;
			this.readingTextBoxExampleA.TabStop = false;
			// 
			// readingTextBoxExampleB
			// 
			this.readingTextBoxExampleB.BackColor = System.Drawing.Color.Black;
			this.tableLayoutPanel1.SetColumnSpan(this.readingTextBoxExampleB, 2);
			this.readingTextBoxExampleB.ForeColor = System.Drawing.Color.Lime;
			resources.ApplyResources(this.readingTextBoxExampleB, "readingTextBoxExampleB");
			this.readingTextBoxExampleB.Name = "readingTextBoxExampleB";
			this.readingTextBoxExampleB.ReadOnly = true;
			this.readingTextBoxExampleB.ShowDisabled = false;
			this.readingTextBoxExampleB.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelA, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxA, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelB, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.readingTextBoxExampleB, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxB, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.readingTextBoxExampleA, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelOffsetA, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.settingTextBoxOffsetB, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.settingTextBoxOffsetA, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelOffsetB, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonCalibrateFromTedsNonAcoustic, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// settingTextBoxCalibratorFrequency
			// 
			this.settingTextBoxCalibratorFrequency.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxCalibratorFrequency, "settingTextBoxCalibratorFrequency");
			this.settingTextBoxCalibratorFrequency.Name = "settingTextBoxCalibratorFrequency";
			this.settingTextBoxCalibratorFrequency.UseDefaultWindowEditingRules = false;
			// 
			// settingTextBoxCalibratorFrequencyTolerance
			// 
			this.settingTextBoxCalibratorFrequencyTolerance.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxCalibratorFrequencyTolerance, "settingTextBoxCalibratorFrequencyTolerance");
			this.settingTextBoxCalibratorFrequencyTolerance.Name = "settingTextBoxCalibratorFrequencyTolerance";
			this.settingTextBoxCalibratorFrequencyTolerance.UseDefaultWindowEditingRules = false;
			// 
			// horizontalDivider1
			// 
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// panelCalibrator
			// 
			resources.ApplyResources(this.panelCalibrator, "panelCalibrator");
			this.panelCalibrator.Controls.Add(this.tableLayoutPanel2);
			this.panelCalibrator.Controls.Add(this.horizontalDivider2);
			this.panelCalibrator.Name = "panelCalibrator";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.buttonTedsControl, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxCalibrator, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupBoxCalibrator
			// 
			resources.ApplyResources(this.groupBoxCalibrator, "groupBoxCalibrator");
			this.groupBoxCalibrator.Controls.Add(this.tableLayoutPanelCalibrator);
			this.groupBoxCalibrator.Name = "groupBoxCalibrator";
			this.groupBoxCalibrator.TabStop = false;
			// 
			// tableLayoutPanelCalibrator
			// 
			resources.ApplyResources(this.tableLayoutPanelCalibrator, "tableLayoutPanelCalibrator");
			this.tableLayoutPanelCalibrator.Controls.Add(this.labelCalibratorLevel, 0, 0);
			this.tableLayoutPanelCalibrator.Controls.Add(this.labelCalibratorFrequency, 0, 1);
			this.tableLayoutPanelCalibrator.Controls.Add(this.settingTextBoxCalibratorFrequency, 1, 1);
			this.tableLayoutPanelCalibrator.Controls.Add(this.labelCalibratorFrequencyTolerance, 2, 1);
			this.tableLayoutPanelCalibrator.Controls.Add(this.settingTextBoxCalibratorFrequencyTolerance, 3, 1);
			this.tableLayoutPanelCalibrator.Controls.Add(this.settingComboBoxCalibratorLevel, 1, 0);
			this.tableLayoutPanelCalibrator.Name = "tableLayoutPanelCalibrator";
			// 
			// settingComboBoxCalibratorLevel
			// 
			this.settingComboBoxCalibratorLevel.CustomIncFunc = null;
			this.settingComboBoxCalibratorLevel.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxCalibratorLevel, "settingComboBoxCalibratorLevel");
			this.settingComboBoxCalibratorLevel.Name = "settingComboBoxCalibratorLevel";
			this.settingComboBoxCalibratorLevel.ShowUpownButtons = false;
			// 
			// horizontalDivider2
			// 
			resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
			this.horizontalDivider2.Label = null;
			this.horizontalDivider2.Name = "horizontalDivider2";
			this.horizontalDivider2.TabStop = false;
			// 
			// ReferencesGridControl
			// 
			this.Controls.Add(this.fpSpreadReferences);
			this.Controls.Add(this.panelCalibrator);
			this.Controls.Add(this.horizontalDivider1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.apToolStrip1);
			this.Name = "ReferencesGridControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadReferences)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadReferences_Sheet1)).EndInit();
			this.apToolStrip1.ResumeLayout(false);
			this.apToolStrip1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelCalibrator.ResumeLayout(false);
			this.panelCalibrator.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBoxCalibrator.ResumeLayout(false);
			this.groupBoxCalibrator.PerformLayout();
			this.tableLayoutPanelCalibrator.ResumeLayout(false);
			this.tableLayoutPanelCalibrator.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
        #endregion
	}
}
