/*
 * Shows the channel-status and user-bit data of the latest digital metadata reading. Two
 * Field/Reading grids, one for channel A and one for channel B, list the decoded fields. Three hex
 * grids show the raw bytes. Connect stores the shared statebase flag and reading and subscribes to
 * both. After that, OnDigitalMetadataChanged, undocking, visibility changes and parent changes
 * push the reading through UpdateReading: the hex grids are filled first, then
 * LoadGridsWithLatestReadings. Layout depends on the docked state: docked shows only grid A, and
 * OnResize refits fonts and column widths. The grid Paint handler draws a message over the data
 * when monitors are off or the reading has timed out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using Facade = DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;
using static DalleVex.Common.Controls.APSpread;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.RealTimeComm;
using Res = DalleVex.FenmeVio.Properties.Resources;
using DalleVex.API;

namespace DalleVex.FenmeVio.Forms
{
	internal class StatusBitsMonitor : MetadataMonitorBase
	{
		#region Fields

		/// <summary>
		/// Set by Connect; Dispose calls its Disconnect and clears it.
		/// </summary>
		private StatusBitsMonitorModel _model;
		/// <summary>
		/// Shared flag for whether signal monitors are enabled. It is part of every activity test
		/// and chooses the overlay message in apSpreadA_Paint.
		/// </summary>
		private IBoolKind_ReadOnly _enabled;
		/// <summary>
		/// Shared latest reading, null until Connect runs. Handlers that can fire before Connect
		/// check it for null before use.
		/// </summary>
		private ICustomKind_ReadOnly<DigitalMetaDataReading> _latestReading;
		/// <summary>
		/// The four cell types are created in OnLoad and disposed in Dispose. GetCellType hands out
		/// these same shared instances, so they are null until OnLoad has run.
		/// </summary>
		private LEDTextCellType _cellTypeStatusBitsReliablity;
		private LEDTextCellType _cellTypeChannelStatusValidity;
		private ResourceKeyTextCellType _cellTypeTextResourceKeyCellType;
		private CellTypeErrorText _cellTypeTextWithError;
		/// <summary>
		/// Fitted size for the overlay message, passed by ref to DrawInvalidText. OnResize and a
		/// change of message set it back to -1.
		/// </summary>
		private float messageFontSize = -1.0f;
		private bool updatingSize;
		private string lastStatusMessage; 

		#endregion Fields

		#region Constructors

		public StatusBitsMonitor() : base(UserModelResources.SignalMonitor_StatusBits, "StatusBitsMonitor")
		{
			InitializeComponent();
			// The designer's fixed colors are replaced here with the shared reading colors.
			apSpreadHex_Sheet1.Rows.Get(0).BackColor = Utility.ReadingBackColor;
			apSpreadHex_Sheet1.Rows.Get(0).ForeColor = Utility.ReadingForeColor;
			apSpreadHex_Sheet1.Rows.Get(1).BackColor = Utility.ReadingBackColor;
			apSpreadHex_Sheet1.Rows.Get(1).ForeColor = Utility.ReadingForeColor;
			apSpreadUserBitsHex_Sheet1.Rows.Get(0).BackColor = Utility.ReadingBackColor;
			apSpreadUserBitsHex_Sheet1.Rows.Get(0).ForeColor = Utility.ReadingForeColor;
			apSpreadUserBitsHexB_Sheet1.Rows.Get(0).BackColor = Utility.ReadingBackColor;
			apSpreadUserBitsHexB_Sheet1.Rows.Get(0).ForeColor = Utility.ReadingForeColor;
		}

		#endregion Constructors

		/// <summary>
		/// Until this runs, _enabled and _latestReading are null. The handlers hooked here are the
		/// ones Dispose removes.
		/// </summary>
		public void Connect(StatusBitsMonitorModel model, IInputSignalMonitorDockHost host)
		{
			_model = model;
			// _model is set before base.Connect, in case the base calls back into overrides that
			// use it.
			base.Connect(model, host);
			// Both values come from the OmManager singleton's statebase, so every monitor instance
			// observes the same objects.
			_enabled = Facade.OmManager.Instance.Statebase.SignalMonitorsEnabled;
			_enabled.ValueChanged += SignalMonitorsEnabled_ValueChanged;
			_latestReading = Facade.OmManager.Instance.Statebase.DigitalMetadata;
			_latestReading.ActiveChanged += DigitalMetadata_ActiveChanged;
			// Visibility and font are applied straight away so the first layout matches the
			// current dock state.
			UpdateVisibleControls();
			AdjustFontSizeToFit();
		}

		/// <summary>
		/// Cell types are set per column here: column 0 holds MetadataField keys shown through the
		/// resource-key type, and column 1 holds TextWithError values.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_cellTypeStatusBitsReliablity = new LEDTextCellType(typeof(StatusBitsReliability));
			_cellTypeChannelStatusValidity = new LEDTextCellType(typeof(ChannelStatusValidity));
			_cellTypeTextResourceKeyCellType = new ResourceKeyTextCellType();
			_cellTypeTextWithError = new CellTypeErrorText(StaticResources.SeriousWarning);
			apSpreadA_Sheet1.Columns[0].CellType = _cellTypeTextResourceKeyCellType;
			apSpreadB_Sheet1.Columns[0].CellType = _cellTypeTextResourceKeyCellType;
			apSpreadA_Sheet1.Columns[1].CellType = _cellTypeTextWithError;
			apSpreadB_Sheet1.Columns[1].CellType = _cellTypeTextWithError;
			// Columns are sized before the fonts are applied, then both hex panels are resized to
			// the contents those steps produced.
			ResizeColumns();
			SetFonts(Font);
			Utility.SizeControlToContents(panelStatusBits);
			Utility.SizeControlToContents(panelUserBits);
		}

		protected override void ResizeColumns()
		{
			using (var graphics = Graphics.FromHwnd(Handle))
			{
                var twoWi = graphics.MeasureString("WW", apSpreadHex.Font);
                // A 15% margin over two wide glyphs keeps each two-digit hex byte from being
                // clipped.
                twoWi.Width *= 1.15f;
                // For example, if "WW" measures 20 px, each hex column gets 23 px. The user-bit
                // grids reuse this width, even though it was measured with apSpreadHex's font.
                FarpointCells.SetGridColumnWidth(apSpreadHex_Sheet1, twoWi.Width, true, true);
			    FarpointCells.SetGridColumnWidth(apSpreadUserBitsHex_Sheet1, twoWi.Width, true, true);
                FarpointCells.SetGridColumnWidth(apSpreadUserBitsHexB_Sheet1, twoWi.Width, true, false);
			}
		}

		/// <summary>
		/// Only visibility is refreshed here; the grids are refilled on the next reading or on a
		/// visibility or parent change.
		/// </summary>
		private void DigitalMetadata_ActiveChanged(object sender, EventArgs e)
		{
			UpdateVisibleControls();
		}

		protected override void AfterUndock()
		{
			base.AfterUndock();
			UpdateVisibleControls();
			// After undocking, the reading is pushed again, so the grids and hex panels that were
			// hidden while docked are filled at once.
			UpdateReading(_latestReading.Value);
		}

		private void UpdateVisibleControls()
		{
			// allow a view to be loaded when the UI is in cfg mode.
			if (_latestReading == null) return;
			// When docked, only channel A's grid is shown, and the hex panels and status strip are
			// hidden.
			splitContainerChannelGrids.Panel2Collapsed = IsDocked;
			panelStatusBits.Visible = !IsDocked;
			panelUserBits.Visible = !IsDocked;
			statusStrip1.Visible = !IsDocked;
			// Grid sizes are recomputed after the collapse and visibility changes, because those
			// change the widths the sizing reads.
			UpdateGridSizes();
		}

		private void UpdateGridSizes()
		{
			if (IsDocked)
			{
				if (splitContainerChannelGrids.Panel1.Width == 0)
					return;
				// When docked, each column gets half the panel minus one 3D border. For example, a
				// 400 px panel with a 2 px border gives 198 px per column. A zero-width panel is
				// skipped, since it would give negative widths.
				var colWidth = (int)(splitContainerChannelGrids.Panel1.Width/2.0f) - SystemInformation.Border3DSize.Width;
				apSpreadA_Sheet1.Columns[0].Width = colWidth;
				apSpreadA_Sheet1.Columns[1].Width = colWidth;
				// if b exists,
				if (!splitContainerChannelGrids.Panel2Collapsed)
				{
					apSpreadB_Sheet1.Columns[0].Width = colWidth;
					apSpreadB_Sheet1.Columns[1].Width = colWidth;
				}
			}
			else
			{
				// One Graphics from apSpreadA's handle serves both sheets, but UpdateSheet
				// measures each header with its own spread's font.
				using (var graphics = Graphics.FromHwnd(apSpreadA.Handle))
				{
					UpdateSheet(graphics, apSpreadA_Sheet1, apSpreadA);
					UpdateSheet(graphics, apSpreadB_Sheet1, apSpreadB);
				}
			}
		}

		private static void UpdateSheet(Graphics g, SheetView sheet, Control spread)
		{
			var preferred = sheet.Columns[0].GetPreferredWidth();
			var sizeW = g.MeasureString(sheet.Columns[0].Label, spread.Font);
			// For example, a preferred width of 80 and a header measuring 40 (48 with padding)
			// give 80. In a 300 px grid with a 2 px border, the columns become 80 and 218.
			var min0width = Math.Max(preferred, sizeW.Width*1.2f);
			var tvWidth = spread.ClientSize.Width;
			// Columns are resized only when the field column fits in half the grid. Otherwise the
			// current widths are kept. The header text is given 20% padding.
			if (min0width <= tvWidth/2.0f)
			{
				sheet.Columns[0].Width = min0width;
				sheet.Columns[1].Width = tvWidth - min0width - SystemInformation.Border3DSize.Width;
			}
		}

		protected override void OnResize(EventArgs e)
		{
            // When HasSizeChanged is false, the method returns before the base OnResize too, so
            // nothing below runs.
            if (!HasSizeChanged) return;
			base.OnResize(e);
			// Setting SplitterDistance, borders and fonts below can raise OnResize again. The
			// updatingSize flag stops that re-entry, and a zero size (such as minimised) is
			// skipped.
			if ((Width == 0 && Height == 0) || splitContainerChannelGrids == null || updatingSize)
				return;
			// -1 forces DrawInvalidText to recompute the message font for the new size.
			messageFontSize = -1;
			updatingSize = true;
			SuspendLayout();
			// Half the width goes to each channel grid, matching the half-panel column widths
			// UpdateGridSizes uses when docked.
			splitContainerChannelGrids.SplitterDistance = splitContainerChannelGrids.Width/2;
			// Borders are removed while the font is fitted and restored afterwards, so the fit is
			// measured without the 3D border.
			apSpreadA.BorderStyle = BorderStyle.None;
			apSpreadB.BorderStyle = BorderStyle.None;
			AdjustFontSizeToFit();
			apSpreadA.BorderStyle = BorderStyle.Fixed3D;
			apSpreadB.BorderStyle = BorderStyle.Fixed3D;
			// Column widths are recomputed after the font change, because the undocked sizing
			// measures text in the new fonts.
			UpdateGridSizes();
			ResumeLayout();
			// The flag is cleared only after ResumeLayout, so any resize raised while layout
			// resumes is still ignored.
			updatingSize = false;
		}

		public override void AdjustFontSizeToFit()
		{
			// Without a primary control, no font is fitted and AdjustingFontSize is left
			// untouched.
			if (PrimaryControl == null)
				return;
			AdjustingFontSize = true;
			var fontSize = MeterFont.Size;
			var fontName = Utility.MainFont.Name;
			// The font scales by the smaller of the width and height ratios to the minimum size.
			// For example, an 800x300 panel with a 400x200 minimum gives min(2.0, 1.5) = 1.5 times
			// MeterFont.Size.
			var scaleFactorWidth = (Width/(MinWidth*1.0f));
			var scaleFactorHeight = (Height/(MinHeight*1.0f));
			fontSize = fontSize*Math.Min(scaleFactorWidth, scaleFactorHeight);
            // Size Font is no longer allowed to be smaller than the configured font when in undock mode.
            fontSize = IsDocked ? Utility.MainFont.Size : Math.Max(Utility.MainFont.Size, fontSize);
			// A new font, with its column resize, is made only when the size or family actually
			// changed, which avoids churn on every resize.
			if (fontSize != MeterFont.Size || fontName != MeterFont.Name)
			{
				// The family name is read from Utility.MainFont, so the comparison with fontName
				// above also picks up a changed main font.
				var newFont = new Font(String.Intern(Utility.MainFont.FontFamily.Name), fontSize, Utility.MainFont.Style);
				MeterFont = newFont;
				// Hex column widths are measured in the grid font, so they are recomputed whenever
				// the font changes.
				ResizeColumns();
			}
			AdjustingFontSize = false;
		}

		protected override void OnDigitalMetadataChanged(DigitalMetaDataReading reading)
		{
			// The base handler runs before the grids are refilled from the new reading.
			base.OnDigitalMetadataChanged(reading);
			UpdateReading(reading);
		}

		private void UpdateReading(DigitalMetaDataReading reading)
		{
			// All four arrays start as null. A null reading, or one that is not active, leaves
			// them null, and the hex rows are then blanked.
			byte[] chaStatusBytesA = null;
			byte[] chaStatusBytesB = null;
			byte[] userBitsBytesA = null;
			byte[] userBitsBytesB = null;
			if (reading != null)
			{
				var active = _latestReading.IsActive(ActiveRuleType.TimeOut) && _enabled.Value;
				if (active)
				{
					// Channel-status arrays are passed through unchanged and must hold 24 bytes or
					// fewer to fit a hex row.
					chaStatusBytesA = reading.CBytesA;
					chaStatusBytesB = reading.CBytesB;
				}
				var bytes = reading.UBytes;
				// User bits are shown only when the reading is active. Otherwise both user-bit
				// rows get null arrays, and their cells are blanked.
				if (bytes != null && active)
				{
					// Channel A user bits are the first 24 bytes of UBytes and channel B the next
					// 24. UBytes must hold at least 48 bytes, or Array.Copy throws
					// ArgumentException.
					userBitsBytesA = new byte[24];
					userBitsBytesB = new byte[24];
					Array.Copy(bytes, userBitsBytesA, 24);
					Array.Copy(bytes, 24, userBitsBytesB, 0, 24);
				}
			}
			// apSpreadHex has two rows, channel A first and then channel B. Each user-bit grid has
			// a single row.
			LoadHexValuesIntoGrid(apSpreadHex_Sheet1, new[] { chaStatusBytesA, chaStatusBytesB });
			LoadHexValuesIntoGrid(apSpreadUserBitsHex_Sheet1, new[] { userBitsBytesA });
			LoadHexValuesIntoGrid(apSpreadUserBitsHexB_Sheet1, new[] { userBitsBytesB });
			LoadGridsWithLatestReadings(reading);
		}

		private static void LoadHexValuesIntoGrid(SheetView sheet, IList<byte[]> byteArrays)
		{
			// The grid is always 24 columns wide, and every row starts as null strings. A null
			// byte array leaves its row blank, which clears stale hex values. An array longer than
			// 24 bytes would overflow the row in SetHexValues.
			var hexValues = new string[byteArrays.Count, 24];
			for (var row = 0; row < byteArrays.Count; row++)
			{
				SetHexValues(hexValues, row, byteArrays[row]);
			}

			// SetArray writes the whole block from cell 0,0 on every call, so each row is fully
			// rewritten.
			sheet.SetArray(0, 0, hexValues);
		}

		private static void SetHexValues(string[,] hexValues, int row, byte[] bytes)
		{
			if (bytes == null)
				return;
			// This assumes bytes.Length is 24 or less, the column count of hexValues.
			for (var col = 0; col < bytes.Length; col++)
			{
				// "X2" gives two uppercase hex digits per byte: for example, 5 becomes "05" and
				// 171 becomes "AB".
				hexValues[row, col] = bytes[col].ToString("X2");
			}
		}

		/// <summary>
		/// Any application text other than the professional string, including an empty one, selects
		/// the consumer field list.
		/// </summary>
		private static IEnumerable<MetadataField> GetStatusBitsKeys(string application, bool channelA, bool isDocked)
		{
			// The decoded application text is compared with the localized resource string, so the
			// resource and the decoder must produce the same text.
			if (application == ResourceService.GetString(StatusBitsApplication.Professional))
				return ProfessionalStatusBitsValues.GetMetaDataKeys(channelA, isDocked);
			return ConsumerStatusBitsValues.GetMetaDataKeys(channelA, isDocked);
		}

		private void LoadGridsWithLatestReadings(DigitalMetaDataReading reading)
		{
			var prevCountA = apSpreadA_Sheet1.RowCount;
			var prevCountB = apSpreadB_Sheet1.RowCount;
			// A reading counts as active only if it has not timed out, signal monitors are
			// enabled, it is non-null, and either the input is not IgnoreA or CBytesA is present.
			var active = _latestReading.IsActive(ActiveRuleType.TimeOut)
				&& _enabled.Value
				&& reading != null
				&& (reading.Input != InputType.IgnoreA
					|| reading.CBytesA != null);
			// Grid A is keyed by Application and grid B by Application2. The channelA flag passed
			// on to the key lists follows from this choice.
			LoadGridValues(MetadataField.Application, reading, apSpreadA_Sheet1, active);
			LoadGridValues(MetadataField.Application2, reading, apSpreadB_Sheet1, active);
			// A row count change alters MinHeight, so the host is told to re-lay out the panel.
			if ((apSpreadA_Sheet1.RowCount != prevCountA) || (apSpreadB_Sheet1.RowCount != prevCountB))
				FireMinHeightChanged();
		}

		private void LoadGridValues(MetadataField appkey, DigitalMetaDataReading reading, SheetView sheet, bool active)
		{
			// With no reading, decodedValue is empty, so the keys are rebuilt only when the sheet
			// has no rows yet. In that case they come from the consumer list.
			var decodedValue = reading != null ? reading.GetDecodedValue(appkey) : String.Empty;
			var fields = new List<MetadataField>();
			// The field list is rebuilt only when the application field decodes to text, or when
			// the sheet has no rows yet. Otherwise the existing rows are reused and their field
			// keys are read back from column 0.
			if (!String.IsNullOrEmpty(decodedValue) || sheet.RowCount == 0)
			{
				fields = GetStatusBitsKeys(decodedValue, appkey == MetadataField.Application, IsDocked).ToList();
				sheet.RowCount = fields.Count;
			}
			// One row per field: column 0 holds the MetadataField key, and column 1 holds the
			// decoded value wrapped with its error text and activity flag.
			var vals = new object[sheet.RowCount, 2];
			for (var row = 0; row < sheet.RowCount; row++)
			{
				// When the field list was not rebuilt, each row's key is recovered from the
				// MetadataField stored in column 0 on an earlier pass.
				var fld = fields.Count > row ? fields[row] : (MetadataField)sheet.Cells[row, 0].Value;
				// With no reading, every value is null. GetErrorMessage then returns an empty
				// string, and the row shows a blank value.
				var val = reading != null ? reading.GetDecodedValue(fld) : null;
				vals[row, 0] = fld;
				var error = GetErrorMessage(fld, val);
				// The inactive flag travels with each value, so stale readings are drawn as
				// inactive rather than removed.
				vals[row, 1] = new TextWithError(val, error, active);
			}
			sheet.SetArray(0, 0, vals);
			// Cell types and notes are set after SetArray, because SetArray replaces the cell
			// values these steps read back.
			for (var row = 0; row < sheet.RowCount; row++)
			{
				var fld = (MetadataField)sheet.Cells[row, 0].Value;
				var cell = sheet.Cells[row, 1];
				cell.CellType = GetCellType(fld);
				var val = cell.Value as TextWithError;
				if (val != null)
				{
					// The note carries the error text that HandleMouseMoved shows as a tooltip.
					// The transparent indicator hides the note marker on the cell.
					cell.Note = val.Error;
					cell.NoteStyle = NoteStyle.PopupNote;
					cell.NoteIndicatorColor = Color.Transparent;
				}
			}
			// The header's Reading cell uses the error-text cell type, so the unlocked message can
			// travel with its label.
			sheet.ColumnHeader.Cells[0, 1].CellType = _cellTypeTextWithError;
			// With no reading, or with no signal, the header shows the plain label without an
			// unlocked note.
			if (reading == null || reading.Input == InputType.NoSignal)
			{
				sheet.ColumnHeader.Cells[0, 1].Value = new TextWithError(Res.Reading, String.Empty, true);
				return;
			}
			// For example, with Reading text R and unlocked label U, the header reads "R(U)" and
			// carries the unlocked message.
			var label = reading.Unlocked
				? String.Format("{0}({1})", Res.Reading, ResourceService.GetString(ResourceString.UnLockedLabel))
				: Res.Reading;
			var msg = reading.Unlocked ? Res.StatusBits_UnlockedMessage : String.Empty;
			sheet.ColumnHeader.Cells[0, 1].Value = new TextWithError(label, msg, true);
		}

		private static string GetErrorMessage(MetadataField key, string decodedValue)
		{
			// An empty result means no problem. Empty values and fields other than audio mode and
			// Fs always return it.
			var result = String.Empty;
			if (String.IsNullOrEmpty(decodedValue)) return result;
			if (key == MetadataField.AudioMode || key == MetadataField.AudioMode2)
			{
				// The audio mode is checked against the status bar's current mode text. A
				// professional decoded mode expects "PCM", and any other decoded mode is flagged
				// when the status bar says "PCM".
				var audioModeSbi = Facade.OmManager.Instance.Statebase.StatusBarInfo.Value[StatusBarField.AudioMode];
				var audioModeVal = audioModeSbi != null ? audioModeSbi.Text : String.Empty;
				if (decodedValue == ResourceService.GetString(StatusBitsAudioMode.Professional))
				{
					if (audioModeVal != "PCM")
						result = String.Format(Res.StatusBitsAudioModeNotPCM, audioModeVal);
				}
				else if (audioModeVal == "PCM")
				{
					result = Res.StatusBitsAudioModeNotEncoded;
				}
			}
			else if (key == MetadataField.Fs || key == MetadataField.Fs2)
			{
				// The status bar entry can be missing. When it is, no sample-rate message is
				// produced.
				var selectedSampleRate = Facade.OmManager.Instance.Statebase.StatusBarInfo.Value[StatusBarField.Fs];
				// The sample rate is flagged only when the status bar has an Fs entry and the two
				// values differ beyond a 0.05 tolerance.
				if (selectedSampleRate != null && !Utility.AreDoubleStringsWithinTolerance(decodedValue, selectedSampleRate.Text, 0.05))
					result = String.Format(Res.StatusBitsSampleRateMismatch, selectedSampleRate.Text);
			}
			return result;
		}

		/// <summary>
		/// The reliability and validity fields share the two LED cell types, and every other field
		/// uses the error-text type.
		/// </summary>
		private FarPoint.Win.Spread.CellType.TextCellType GetCellType(MetadataField key)
		{
			switch (key)
			{
				case MetadataField.Reliability:
				case MetadataField.Reliability2:
				case MetadataField.Reliability3:
				case MetadataField.Reliability4:
				case MetadataField.ReliabilityChA_L:
				case MetadataField.ReliabilityChA_R:
				case MetadataField.ReliabilityChB_L:
				case MetadataField.ReliabilityChB_R:
					return _cellTypeStatusBitsReliablity;
				case MetadataField.ChannelStatusValidity:
				case MetadataField.ChannelStatusValidity2:
					return _cellTypeChannelStatusValidity;
				default:
					return _cellTypeTextWithError;
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			// The docked state can change with the parent, so the label and visibility are
			// refreshed. The grids are also reloaded, because the field lists depend on IsDocked.
			labelA.Text = IsDocked ? Res.StatusBits_Docked : Res.StatusBits_ChannelA;
			labelB.Text = Res.StatusBits_ChannelB;
			UpdateVisibleControls();
			if (_latestReading != null)
				LoadGridsWithLatestReadings(_latestReading.Value);
		}

		/// <summary>
		/// Returning apSpreadHex here is what lets AdjustFontSizeToFit proceed, since it stops when
		/// this is null.
		/// </summary>
		protected override Control PrimaryControl
		{
			get { return apSpreadHex; }
		}

		/// <summary>
		/// An iterator, so the five grids are yielded afresh each time the sequence is enumerated.
		/// </summary>
		protected override IEnumerable<FpSpread> SpreadControls
		{
			get
			{
				yield return apSpreadHex;
				yield return apSpreadUserBitsHex;
				yield return apSpreadUserBitsHexB;
				yield return apSpreadA;
				yield return apSpreadB;
			}
		}

		protected override void SetFonts(Font font)
		{
			base.SetFonts(font);
			labelA.Font = font;
			labelB.Font = font;
			labelStatusBits.Font = font;
			labelUserBits.Font = font;
			using (var graphics = Graphics.FromHwnd(labelA.Handle))
			{
				// The height is measured on labelA's current text and applied to all four labels,
				// so they stay the same height.
				var size = graphics.MeasureString(labelA.Text, font);
				// Labels get 25% more than the measured text height.
				var labelHeight = (int)(size.Height * 1.25f);
				labelA.Height = labelHeight;
				labelB.Height = labelHeight;
				labelStatusBits.Height = labelHeight;
				labelUserBits.Height = labelHeight;
			}
			labelBNotApplicable.Font = font;
			statusStrip1.Font = font;
		}

		protected override bool UsePreferredColumnWidthForCalculations
		{
			get { return false; }
		}

		/// <summary>
		/// For example, with a 24 px label, a 23 px header, ten 23 px rows, a 73 px hex grid and a
		/// border thickness of 4, the result is 24+23+230+73+16 = 366. Undocked, the hex and
		/// user-bit panel heights are added.
		/// </summary>
		public override int MinHeight
		{
			get
			{
				float minHeight = labelA.Height;
				// the larger of the two grid heights:
				SheetView sheet = apSpreadA_Sheet1.RowCount > apSpreadB_Sheet1.RowCount ? apSpreadA_Sheet1 : apSpreadB_Sheet1;
				minHeight += sheet.ColumnHeader.Rows.Default.Height;
				for (int row = 0; row < sheet.RowCount; row++)
				{
					minHeight += sheet.GetRowHeight(row);
				}
				minHeight += apSpreadHex.Height;
				minHeight += SystemInformation.HorizontalResizeBorderThickness * 4;
				if (!IsDocked)
					minHeight += labelStatusBits.Height + statusStrip1.Height + panelUserBits.Height;
				return (int)Math.Ceiling(minHeight);
			}
		}

		private void menuButtonItemHelp_Activate(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		private void apSpreadA_MouseMove(object sender, MouseEventArgs e)
		{
			HandleMouseMoved(apSpreadA, e);
		}

		private void apSpreadB_MouseMove(object sender, MouseEventArgs e)
		{
			HandleMouseMoved(apSpreadB, e);
		}

		private void HandleMouseMoved(FpSpread spread, MouseEventArgs e)
		{
			// Only a single-cell hit shows that cell's note. Headers, gaps and multi-cell ranges
			// clear the tooltip.
			var c = spread.GetCellFromPixel(0, 0, e.X, e.Y);
			if (c.RowCount == 1 && c.ColumnCount == 1)
				toolTip1.SetToolTip(spread, spread.Sheets[0].Cells[c.Row, c.Column].Note);
			else
				toolTip1.SetToolTip(spread, "");
		}

		private void apSpreadHexUserBits_SizeChanged(object sender, EventArgs e)
		{
			// Both user-bit grids share this handler, so a resize of either one refits the panel.
			Utility.SizeControlToContents(panelUserBits);
		}

		private void apSpreadHex_SizeChanged(object sender, EventArgs e)
		{
			Utility.SizeControlToContents(panelStatusBits);
		}

		protected override void OnSignalMonitorsEnabledChanged()
		{
			base.OnSignalMonitorsEnabledChanged();
			// Repainting lets apSpreadA_Paint choose the overlay message again for the new enabled
			// state.
			Invalidate();
		}

		private void apSpreadStatusBits_PaintGrayArea(object sender, PaintGrayAreaEventArgs e)
		{
			var grid = (APSpread) sender;
			var sheet = grid.Sheets[0];
			// not applicable for HDMI:
			if (sheet.RowCount == 0)
			{
				// Text is drawn only when the gray area spans the whole client width, so partial
				// repaints of the area draw nothing.
				if (e.DrawRectangle.Left == 0 && e.DrawRectangle.Width == grid.ClientSize.Width)
				{
					e.Graphics.DrawString(Res.StatusBits_NotApplicableForHdmi, grid.Font, SystemBrushes.GrayText, e.DrawRectangle, Utility.CenterCenterFormat);
				}
			}
		}

		private void SignalMonitorsEnabled_ValueChanged(object sender, EventArgs e)
		{
			// With monitors disabled, a null reading is passed, which blanks the values and shows
			// the header without an unlocked note.
			var reading = _enabled.Value ? _latestReading.Value : null;
			LoadGridsWithLatestReadings(reading);
			Invalidate();
		}

		/// <summary>
		/// Both channel grids use this handler. When monitors are off, that message wins over the
		/// timed-out message.
		/// </summary>
		private void apSpreadA_Paint(object sender, PaintEventArgs e)
		{
			// Nothing is drawn once the application is no longer running, and lastStatusMessage
			// then keeps its previous value.
			if (!InstanceMgr.IsRunning) return;
			string msg = null;
			if (!_enabled.Value)
				msg = Res.SignalMonitorsAreOff;
			else if (!_latestReading.IsActive(ActiveRuleType.TimeOut))
				msg = Res.StatusBitsNotAvailable;
			if (msg != null)
			{
				var grid = (APSpread)sender;
				var rect = grid.ClientRectangle;
				// The message area is inset by the scroll bar width and the header height on both
				// sides, so the text stays inside the data area.
				rect.X += grid.GetVerticalScrollBarWidth();
				rect.Y += (int) grid.Sheets[0].ColumnHeader.Rows[0].Height;
				rect.Width -= grid.GetVerticalScrollBarWidth()*2;
				rect.Height -= (int)grid.Sheets[0].ColumnHeader.Rows[0].Height*2;
			    // A different message needs a new fitted font size, so the cached size is reset to
			    // -1 before drawing.
			    if (msg != lastStatusMessage)
			        messageFontSize = -1;
				Utility.DrawInvalidText(rect, Font.FontFamily, msg, e.Graphics, ref messageFontSize);
			}
			// The message is remembered even when it is null, so that going back to a message
			// later refits the font.
			lastStatusMessage = msg;
		}

		public override Boolean IsValid
		{
			// Depends only on the hardware info, not on any reading or on the connected model.
			get { return  Facade.OmManager.Instance.HardwareInfo.HasStatusBits; }
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Runs on both showing and hiding, and refills every grid from the current reading.
			if (_latestReading != null)
				UpdateReading(_latestReading.Value);
		}

		protected override void Dispose(bool disposing)
		{
			// The handlers attached in Connect are removed here, so the shared statebase objects
			// no longer hold this control after disposal.
			if (disposing)
			{
				if (_model != null)
				{
                    _model.Disconnect();
					_model = null;
				}
				if (_enabled != null)
				{
					_enabled.ValueChanged -= SignalMonitorsEnabled_ValueChanged;
					_enabled = null;
				}
				if (_latestReading != null)
				{
					_latestReading.ActiveChanged -= DigitalMetadata_ActiveChanged;
					_latestReading = null;
				}
				// Cell types are disposed after the subscriptions are removed, so no handler can
				// reach them afterwards.
				if (_cellTypeStatusBitsReliablity != null) _cellTypeStatusBitsReliablity.Dispose();
				if (_cellTypeChannelStatusValidity != null) _cellTypeChannelStatusValidity.Dispose();
				if (_cellTypeTextResourceKeyCellType != null) _cellTypeTextResourceKeyCellType.Dispose();
				if (_cellTypeTextWithError != null)	_cellTypeTextWithError.Dispose();
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainerChannelGrids;
		private System.Windows.Forms.Label labelA;
		private APSpread apSpreadB;
		private SheetView apSpreadB_Sheet1;
		private System.Windows.Forms.Label labelB;
		private APSpread apSpreadA;
		private SheetView apSpreadA_Sheet1;
		private APSpread apSpreadHex;
		private SheetView apSpreadHex_Sheet1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labelUserBits;
		private APSpread apSpreadUserBitsHex;
		private SheetView apSpreadUserBitsHex_Sheet1;
		private System.Windows.Forms.Panel panelUserBits;
		private HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Label labelStatusBits;
		private System.Windows.Forms.Panel panelStatusBits;
		private HorizontalDivider horizontalDivider2;
		private System.Windows.Forms.Label labelBNotApplicable;
		private APSpread apSpreadUserBitsHexB;
		private SheetView apSpreadUserBitsHexB_Sheet1;
		private APContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;

		/// <summary>
		/// Every cell in the first rowCount rows of a 24-column sheet is centered. Only the first
		/// lockedColumnCount columns are locked: all 24 for the status hex grid and 14 for each
		/// user-bit grid.
		/// </summary>
		private static void SetHexCellStyles(SheetView sheet, int rowCount, int lockedColumnCount)
		{
			for (var row = 0; row < rowCount; row++)
			{
				for (var col = 0; col < 24; col++)
				{
					var cell = sheet.Cells.Get(row, col);
					cell.HorizontalAlignment = CellHorizontalAlignment.Center;
					if (col < lockedColumnCount)
						cell.Locked = true;
					cell.VerticalAlignment = CellVerticalAlignment.Center;
				}
			}
		}

		/// <summary>
		/// apSpreadUserBitsHexB_Sheet1 sets StartingColumnNumber to 24, so its numbered headers
		/// continue after the first user-bit grid, matching the 24-byte split in UpdateReading.
		/// Only apSpreadB hooks PaintGrayArea, while both channel grids hook apSpreadA_Paint.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var defaultFocusIndicatorRenderer1 = new DefaultFocusIndicatorRenderer();
			var defaultScrollBarRenderer1 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer2 = new DefaultScrollBarRenderer();
			var textCellType1 = new TextCellType();
			var textCellType2 = new TextCellType();
			var defaultScrollBarRenderer3 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer4 = new DefaultScrollBarRenderer();
			var textCellType3 = new TextCellType();
			var textCellType4 = new TextCellType();
			var defaultScrollBarRenderer5 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer6 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer7 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer8 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer9 = new DefaultScrollBarRenderer();
			var defaultScrollBarRenderer10 = new DefaultScrollBarRenderer();
			splitContainerChannelGrids = new System.Windows.Forms.SplitContainer();
			apSpreadA = new APSpread();
			contextMenuStrip1 = new APContextMenuStrip(components);
			helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			apSpreadA_Sheet1 = new SheetView();
			labelA = new System.Windows.Forms.Label();
			apSpreadB = new APSpread();
			apSpreadB_Sheet1 = new SheetView();
			labelB = new System.Windows.Forms.Label();
			labelBNotApplicable = new System.Windows.Forms.Label();
			apSpreadHex = new APSpread();
			apSpreadHex_Sheet1 = new SheetView();
			apSpreadUserBitsHex = new APSpread();
			apSpreadUserBitsHex_Sheet1 = new SheetView();
			apSpreadUserBitsHexB = new APSpread();
			apSpreadUserBitsHexB_Sheet1 = new SheetView();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			labelUserBits = new System.Windows.Forms.Label();
			panelUserBits = new System.Windows.Forms.Panel();
			horizontalDivider1 = new HorizontalDivider();
			labelStatusBits = new System.Windows.Forms.Label();
			panelStatusBits = new System.Windows.Forms.Panel();
			horizontalDivider2 = new HorizontalDivider();
			((System.ComponentModel.ISupportInitialize)splitContainerChannelGrids).BeginInit();
			splitContainerChannelGrids.Panel1.SuspendLayout();
			splitContainerChannelGrids.Panel2.SuspendLayout();
			splitContainerChannelGrids.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)apSpreadA).BeginInit();
			contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)apSpreadA_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadB).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadB_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHex).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHex_Sheet1).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHexB).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHexB_Sheet1).BeginInit();
			panelUserBits.SuspendLayout();
			panelStatusBits.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainerChannelGrids
			// 
			helpContextProvider1.SetContextId(splitContainerChannelGrids, HelpContextId.None);
			splitContainerChannelGrids.Dock = DockStyle.Fill;
			splitContainerChannelGrids.IsSplitterFixed = true;
			splitContainerChannelGrids.Location = new Point(0, 0);
			splitContainerChannelGrids.Name = "splitContainerChannelGrids";
			helpContextProvider1.SetContextId(splitContainerChannelGrids.Panel1, HelpContextId.None);
			splitContainerChannelGrids.Panel1.Controls.Add(apSpreadA);
			splitContainerChannelGrids.Panel1.Controls.Add(labelA);
			helpContextProvider1.SetContextId(splitContainerChannelGrids.Panel2, HelpContextId.None);
			splitContainerChannelGrids.Panel2.Controls.Add(apSpreadB);
			splitContainerChannelGrids.Panel2.Controls.Add(labelB);
			splitContainerChannelGrids.Panel2.Controls.Add(labelBNotApplicable);
			splitContainerChannelGrids.Size = new Size(719, 195);
			splitContainerChannelGrids.SplitterDistance = 359;
			splitContainerChannelGrids.SplitterWidth = 2;
			splitContainerChannelGrids.TabIndex = 4;
			// 
			// apSpreadA
			// 
			apSpreadA.AccessibleDescription = "";
			apSpreadA.AllowUserZoom = false;
			apSpreadA.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadA, HelpContextId.None);
			apSpreadA.ContextMenuStrip = contextMenuStrip1;
			apSpreadA.Dock = DockStyle.Fill;
			apSpreadA.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadA.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadA.HorizontalScrollBar.Name = "";
			apSpreadA.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			apSpreadA.HorizontalScrollBar.TabIndex = 0;
			apSpreadA.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadA.Location = new Point(0, 24);
			apSpreadA.Name = "apSpreadA";
			apSpreadA.RetainSelectionBlock = false;
			apSpreadA.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadA.Sheets.AddRange(new SheetView[] { apSpreadA_Sheet1 });
			apSpreadA.Size = new Size(359, 171);
			apSpreadA.Skin = DefaultSpreadSkins.Classic;
			apSpreadA.TabIndex = 5;
			apSpreadA.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadA.VerticalScrollBar.Name = "";
			apSpreadA.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			apSpreadA.VerticalScrollBar.TabIndex = 3;
			apSpreadA.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadA.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadA.Paint += apSpreadA_Paint;
			apSpreadA.MouseMove += apSpreadA_MouseMove;
			// 
			// contextMenuStrip1
			// 
			helpContextProvider1.SetContextId(contextMenuStrip1, HelpContextId.None);
			contextMenuStrip1.CustomImageList = null;
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { helpToolStripMenuItem });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(100, 26);
			contextMenuStrip1.Click += menuButtonItemHelp_Activate;
			contextMenuStrip1.SetImageIndex(helpToolStripMenuItem, -1);
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			helpToolStripMenuItem.Size = new Size(99, 22);
			helpToolStripMenuItem.Text = "&Help";
			helpToolStripMenuItem.Click += menuButtonItemHelp_Activate;
			// 
			// apSpreadA_Sheet1
			// 
			apSpreadA_Sheet1.Reset();
			apSpreadA_Sheet1.SheetName = "Sheet1";
			apSpreadA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadA_Sheet1.ColumnCount = 2;
			apSpreadA_Sheet1.RowCount = 0;
			apSpreadA_Sheet1.ActiveRowIndex = -1;
			apSpreadA_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
			apSpreadA_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
			apSpreadA_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Reading";
			apSpreadA_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadA_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadA_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadA_Sheet1.Columns.Get(0).CellType = textCellType1;
			apSpreadA_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
			apSpreadA_Sheet1.Columns.Get(0).Label = "Field";
			apSpreadA_Sheet1.Columns.Get(0).Locked = true;
			apSpreadA_Sheet1.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
			apSpreadA_Sheet1.Columns.Get(1).CellType = textCellType2;
			apSpreadA_Sheet1.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Left;
			apSpreadA_Sheet1.Columns.Get(1).Label = "Reading";
			apSpreadA_Sheet1.Columns.Get(1).Locked = true;
			apSpreadA_Sheet1.Columns.Get(1).VerticalAlignment = CellVerticalAlignment.Center;
			apSpreadA_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadA_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			apSpreadA_Sheet1.RowHeader.Visible = false;
			apSpreadA_Sheet1.Rows.Default.Height = 23F;
			apSpreadA_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadA_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			apSpreadA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			apSpreadA.SetActiveViewport(0, -1, 0);
			// 
			// labelA
			// 
			helpContextProvider1.SetContextId(labelA, HelpContextId.None);
			labelA.ContextMenuStrip = contextMenuStrip1;
			labelA.Dock = DockStyle.Top;
			labelA.ImeMode = ImeMode.NoControl;
			labelA.Location = new Point(0, 0);
			labelA.Name = "labelA";
			labelA.Size = new Size(359, 24);
			labelA.TabIndex = 2;
			labelA.Text = "Channel A";
			labelA.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// apSpreadB
			// 
			apSpreadB.AccessibleDescription = "";
			apSpreadB.AllowUserZoom = false;
			apSpreadB.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadB, HelpContextId.None);
			apSpreadB.ContextMenuStrip = contextMenuStrip1;
			apSpreadB.Dock = DockStyle.Fill;
			apSpreadB.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadB.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadB.HorizontalScrollBar.Name = "";
			apSpreadB.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
			apSpreadB.HorizontalScrollBar.TabIndex = 2;
			apSpreadB.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadB.Location = new Point(0, 24);
			apSpreadB.Name = "apSpreadB";
			apSpreadB.RetainSelectionBlock = false;
			apSpreadB.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadB.Sheets.AddRange(new SheetView[] { apSpreadB_Sheet1 });
			apSpreadB.Size = new Size(358, 171);
			apSpreadB.Skin = DefaultSpreadSkins.Classic;
			apSpreadB.TabIndex = 4;
			apSpreadB.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadB.VerticalScrollBar.Name = "";
			apSpreadB.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
			apSpreadB.VerticalScrollBar.TabIndex = 3;
			apSpreadB.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadB.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadB.PaintGrayArea += apSpreadStatusBits_PaintGrayArea;
			apSpreadB.Paint += apSpreadA_Paint;
			apSpreadB.MouseMove += apSpreadB_MouseMove;
			// 
			// apSpreadB_Sheet1
			// 
			apSpreadB_Sheet1.Reset();
			apSpreadB_Sheet1.SheetName = "Sheet1";
			apSpreadB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadB_Sheet1.ColumnCount = 2;
			apSpreadB_Sheet1.RowCount = 0;
			apSpreadB_Sheet1.ActiveRowIndex = -1;
			apSpreadB_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
			apSpreadB_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
			apSpreadB_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Reading";
			apSpreadB_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadB_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadB_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadB_Sheet1.Columns.Get(0).CellType = textCellType3;
			apSpreadB_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
			apSpreadB_Sheet1.Columns.Get(0).Label = "Field";
			apSpreadB_Sheet1.Columns.Get(0).Locked = true;
			apSpreadB_Sheet1.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
			apSpreadB_Sheet1.Columns.Get(1).CellType = textCellType4;
			apSpreadB_Sheet1.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Left;
			apSpreadB_Sheet1.Columns.Get(1).Label = "Reading";
			apSpreadB_Sheet1.Columns.Get(1).Locked = true;
			apSpreadB_Sheet1.Columns.Get(1).VerticalAlignment = CellVerticalAlignment.Center;
			apSpreadB_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadB_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			apSpreadB_Sheet1.RowHeader.Visible = false;
			apSpreadB_Sheet1.Rows.Default.Height = 23F;
			apSpreadB_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadB_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			apSpreadB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			apSpreadB.SetActiveViewport(0, -1, 0);
			// 
			// labelB
			// 
			helpContextProvider1.SetContextId(labelB, HelpContextId.None);
			labelB.ContextMenuStrip = contextMenuStrip1;
			labelB.Dock = DockStyle.Top;
			labelB.ImeMode = ImeMode.NoControl;
			labelB.Location = new Point(0, 0);
			labelB.Name = "labelB";
			labelB.Size = new Size(358, 24);
			labelB.TabIndex = 2;
			labelB.Text = "Channel B";
			labelB.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// labelBNotApplicable
			// 
			helpContextProvider1.SetContextId(labelBNotApplicable, HelpContextId.None);
			labelBNotApplicable.Dock = DockStyle.Fill;
			labelBNotApplicable.Enabled = false;
			labelBNotApplicable.ImeMode = ImeMode.NoControl;
			labelBNotApplicable.Location = new Point(0, 0);
			labelBNotApplicable.Name = "labelBNotApplicable";
			labelBNotApplicable.Size = new Size(358, 195);
			labelBNotApplicable.TabIndex = 5;
			labelBNotApplicable.Text = "Status Bits for Subframe B are not applicable when input is HDMI.";
			labelBNotApplicable.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// apSpreadHex
			// 
			apSpreadHex.AccessibleDescription = "";
			apSpreadHex.AllowUserZoom = false;
			apSpreadHex.BorderStyle = BorderStyle.None;
			apSpreadHex.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadHex, HelpContextId.None);
			apSpreadHex.ContextMenuStrip = contextMenuStrip1;
			apSpreadHex.Dock = DockStyle.Top;
			apSpreadHex.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadHex.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadHex.HorizontalScrollBar.ImeMode = ImeMode.NoControl;
			apSpreadHex.HorizontalScrollBar.Name = "";
			apSpreadHex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer5;
			apSpreadHex.HorizontalScrollBar.TabIndex = 2;
			apSpreadHex.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadHex.Location = new Point(0, 31);
			apSpreadHex.Name = "apSpreadHex";
			apSpreadHex.RetainSelectionBlock = false;
			apSpreadHex.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadHex.Sheets.AddRange(new SheetView[] { apSpreadHex_Sheet1 });
			apSpreadHex.Size = new Size(715, 73);
			apSpreadHex.Skin = DefaultSpreadSkins.Classic;
			apSpreadHex.TabIndex = 7;
			apSpreadHex.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadHex.VerticalScrollBar.Name = "";
			apSpreadHex.VerticalScrollBar.Renderer = defaultScrollBarRenderer6;
			apSpreadHex.VerticalScrollBar.TabIndex = 3;
			apSpreadHex.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadHex.SizeChanged += apSpreadHex_SizeChanged;
			// 
			// apSpreadHex_Sheet1
			// 
			apSpreadHex_Sheet1.Reset();
			apSpreadHex_Sheet1.SheetName = "Sheet1";
			apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadHex_Sheet1.ColumnCount = 24;
			apSpreadHex_Sheet1.RowCount = 2;
			apSpreadHex_Sheet1.ActiveSkin = DefaultSkins.Classic;
			SetHexCellStyles(apSpreadHex_Sheet1, 2, 24);
			apSpreadHex_Sheet1.ColumnHeader.AutoText = HeaderAutoText.Numbers;
			apSpreadHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			for (var col = 0; col < 24; col++)
			{
				apSpreadHex_Sheet1.Columns.Get(col).Width = 24F;
			}
			apSpreadHex_Sheet1.Columns.Get(16).Width = 23F;
			apSpreadHex_Sheet1.Columns.Get(17).Width = 25F;
			apSpreadHex_Sheet1.Columns.Get(19).Width = 23F;
			apSpreadHex_Sheet1.RowHeader.AutoText = HeaderAutoText.Letters;
			apSpreadHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadHex_Sheet1.Rows.Default.Height = 23F;
			apSpreadHex_Sheet1.Rows.Get(0).BackColor = Color.Black;
			apSpreadHex_Sheet1.Rows.Get(0).ForeColor = Color.Lime;
			apSpreadHex_Sheet1.Rows.Get(1).BackColor = Color.Black;
			apSpreadHex_Sheet1.Rows.Get(1).ForeColor = Color.Lime;
			apSpreadHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// apSpreadUserBitsHex
			// 
			apSpreadUserBitsHex.AccessibleDescription = "";
			apSpreadUserBitsHex.AllowUserZoom = false;
			apSpreadUserBitsHex.BorderStyle = BorderStyle.None;
			apSpreadUserBitsHex.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadUserBitsHex, HelpContextId.None);
			apSpreadUserBitsHex.ContextMenuStrip = contextMenuStrip1;
			apSpreadUserBitsHex.Dock = DockStyle.Top;
			apSpreadUserBitsHex.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadUserBitsHex.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadUserBitsHex.HorizontalScrollBar.ImeMode = ImeMode.NoControl;
			apSpreadUserBitsHex.HorizontalScrollBar.Name = "";
			apSpreadUserBitsHex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer7;
			apSpreadUserBitsHex.HorizontalScrollBar.TabIndex = 2;
			apSpreadUserBitsHex.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadUserBitsHex.Location = new Point(0, 31);
			apSpreadUserBitsHex.Name = "apSpreadUserBitsHex";
			apSpreadUserBitsHex.RetainSelectionBlock = false;
			apSpreadUserBitsHex.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadUserBitsHex.Sheets.AddRange(new SheetView[] { apSpreadUserBitsHex_Sheet1 });
			apSpreadUserBitsHex.Size = new Size(715, 47);
			apSpreadUserBitsHex.Skin = DefaultSpreadSkins.Classic;
			apSpreadUserBitsHex.TabIndex = 202;
			apSpreadUserBitsHex.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadUserBitsHex.VerticalScrollBar.Name = "";
			apSpreadUserBitsHex.VerticalScrollBar.Renderer = defaultScrollBarRenderer8;
			apSpreadUserBitsHex.VerticalScrollBar.TabIndex = 3;
			apSpreadUserBitsHex.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadUserBitsHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadUserBitsHex.SizeChanged += apSpreadHexUserBits_SizeChanged;
			// 
			// apSpreadUserBitsHex_Sheet1
			// 
			apSpreadUserBitsHex_Sheet1.Reset();
			apSpreadUserBitsHex_Sheet1.SheetName = "Sheet1";
			apSpreadUserBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadUserBitsHex_Sheet1.ColumnCount = 24;
			apSpreadUserBitsHex_Sheet1.RowCount = 1;
			apSpreadUserBitsHex_Sheet1.ActiveSkin = DefaultSkins.Classic;
			SetHexCellStyles(apSpreadUserBitsHex_Sheet1, 1, 14);
			apSpreadUserBitsHex_Sheet1.ColumnHeader.AutoText = HeaderAutoText.Numbers;
			apSpreadUserBitsHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHex_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadUserBitsHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			for (var col = 0; col < 24; col++)
			{
				apSpreadUserBitsHex_Sheet1.Columns.Get(col).Width = 24F;
			}
			apSpreadUserBitsHex_Sheet1.RowHeader.AutoText = HeaderAutoText.Blank;
			apSpreadUserBitsHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHex_Sheet1.Rows.Default.Height = 23F;
			apSpreadUserBitsHex_Sheet1.Rows.Get(0).BackColor = Color.Black;
			apSpreadUserBitsHex_Sheet1.Rows.Get(0).ForeColor = Color.Lime;
			apSpreadUserBitsHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// apSpreadUserBitsHexB
			// 
			apSpreadUserBitsHexB.AccessibleDescription = "";
			apSpreadUserBitsHexB.AllowUserZoom = false;
			apSpreadUserBitsHexB.BorderStyle = BorderStyle.None;
			apSpreadUserBitsHexB.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadUserBitsHexB, HelpContextId.None);
			apSpreadUserBitsHexB.ContextMenuStrip = contextMenuStrip1;
			apSpreadUserBitsHexB.Dock = DockStyle.Top;
			apSpreadUserBitsHexB.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadUserBitsHexB.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadUserBitsHexB.HorizontalScrollBar.ImeMode = ImeMode.NoControl;
			apSpreadUserBitsHexB.HorizontalScrollBar.Name = "";
			apSpreadUserBitsHexB.HorizontalScrollBar.Renderer = defaultScrollBarRenderer9;
			apSpreadUserBitsHexB.HorizontalScrollBar.TabIndex = 2;
			apSpreadUserBitsHexB.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadUserBitsHexB.Location = new Point(0, 78);
			apSpreadUserBitsHexB.Name = "apSpreadUserBitsHexB";
			apSpreadUserBitsHexB.RetainSelectionBlock = false;
			apSpreadUserBitsHexB.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadUserBitsHexB.Sheets.AddRange(new SheetView[] { apSpreadUserBitsHexB_Sheet1 });
			apSpreadUserBitsHexB.Size = new Size(715, 48);
			apSpreadUserBitsHexB.Skin = DefaultSpreadSkins.Classic;
			apSpreadUserBitsHexB.TabIndex = 205;
			apSpreadUserBitsHexB.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadUserBitsHexB.VerticalScrollBar.Name = "";
			apSpreadUserBitsHexB.VerticalScrollBar.Renderer = defaultScrollBarRenderer10;
			apSpreadUserBitsHexB.VerticalScrollBar.TabIndex = 3;
			apSpreadUserBitsHexB.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			apSpreadUserBitsHexB.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadUserBitsHexB.SizeChanged += apSpreadHexUserBits_SizeChanged;
			// 
			// apSpreadUserBitsHexB_Sheet1
			// 
			apSpreadUserBitsHexB_Sheet1.Reset();
			apSpreadUserBitsHexB_Sheet1.SheetName = "Sheet1";
			apSpreadUserBitsHexB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			apSpreadUserBitsHexB_Sheet1.ColumnCount = 24;
			apSpreadUserBitsHexB_Sheet1.RowCount = 1;
			apSpreadUserBitsHexB_Sheet1.ActiveSkin = DefaultSkins.Classic;
			SetHexCellStyles(apSpreadUserBitsHexB_Sheet1, 1, 14);
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.AutoText = HeaderAutoText.Numbers;
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			apSpreadUserBitsHexB_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			for (var col = 0; col < 24; col++)
			{
				apSpreadUserBitsHexB_Sheet1.Columns.Get(col).Width = 24F;
			}
			apSpreadUserBitsHexB_Sheet1.RowHeader.AutoText = HeaderAutoText.Blank;
			apSpreadUserBitsHexB_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHexB_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHexB_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHexB_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadUserBitsHexB_Sheet1.Rows.Default.Height = 23F;
			apSpreadUserBitsHexB_Sheet1.Rows.Get(0).BackColor = Color.Black;
			apSpreadUserBitsHexB_Sheet1.Rows.Get(0).ForeColor = Color.Lime;
			apSpreadUserBitsHexB_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadUserBitsHexB_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			apSpreadUserBitsHexB_Sheet1.StartingColumnNumber = 24;
			apSpreadUserBitsHexB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// labelUserBits
			// 
			helpContextProvider1.SetContextId(labelUserBits, HelpContextId.None);
			labelUserBits.ContextMenuStrip = contextMenuStrip1;
			labelUserBits.Dock = DockStyle.Top;
			labelUserBits.ImeMode = ImeMode.NoControl;
			labelUserBits.Location = new Point(0, 0);
			labelUserBits.Name = "labelUserBits";
			labelUserBits.Size = new Size(715, 29);
			labelUserBits.TabIndex = 203;
			labelUserBits.Text = "User Bits (hex)";
			labelUserBits.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// panelUserBits
			// 
			panelUserBits.BorderStyle = BorderStyle.Fixed3D;
			helpContextProvider1.SetContextId(panelUserBits, HelpContextId.None);
			panelUserBits.Controls.Add(apSpreadUserBitsHexB);
			panelUserBits.Controls.Add(apSpreadUserBitsHex);
			panelUserBits.Controls.Add(horizontalDivider1);
			panelUserBits.Controls.Add(labelUserBits);
			panelUserBits.Dock = DockStyle.Bottom;
			panelUserBits.Location = new Point(0, 310);
			panelUserBits.Name = "panelUserBits";
			panelUserBits.Size = new Size(719, 131);
			panelUserBits.TabIndex = 205;
			// 
			// horizontalDivider1
			// 
			helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
			horizontalDivider1.Dock = DockStyle.Top;
			horizontalDivider1.Label = null;
			horizontalDivider1.Location = new Point(0, 29);
			horizontalDivider1.Name = "horizontalDivider1";
			horizontalDivider1.Size = new Size(715, 2);
			horizontalDivider1.TabIndex = 204;
			horizontalDivider1.TabStop = false;
			// 
			// labelStatusBits
			// 
			helpContextProvider1.SetContextId(labelStatusBits, HelpContextId.None);
			labelStatusBits.ContextMenuStrip = contextMenuStrip1;
			labelStatusBits.Dock = DockStyle.Top;
			labelStatusBits.ImeMode = ImeMode.NoControl;
			labelStatusBits.Location = new Point(0, 0);
			labelStatusBits.Name = "labelStatusBits";
			labelStatusBits.Size = new Size(715, 29);
			labelStatusBits.TabIndex = 206;
			labelStatusBits.Text = "Status Bits (hex)";
			labelStatusBits.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// panelStatusBits
			// 
			panelStatusBits.BorderStyle = BorderStyle.Fixed3D;
			helpContextProvider1.SetContextId(panelStatusBits, HelpContextId.None);
			panelStatusBits.Controls.Add(apSpreadHex);
			panelStatusBits.Controls.Add(horizontalDivider2);
			panelStatusBits.Controls.Add(labelStatusBits);
			panelStatusBits.Dock = DockStyle.Bottom;
			panelStatusBits.Location = new Point(0, 195);
			panelStatusBits.Name = "panelStatusBits";
			panelStatusBits.Size = new Size(719, 115);
			panelStatusBits.TabIndex = 207;
			// 
			// horizontalDivider2
			// 
			helpContextProvider1.SetContextId(horizontalDivider2, HelpContextId.None);
			horizontalDivider2.Dock = DockStyle.Top;
			horizontalDivider2.Label = null;
			horizontalDivider2.Location = new Point(0, 29);
			horizontalDivider2.Name = "horizontalDivider2";
			horizontalDivider2.Size = new Size(715, 2);
			horizontalDivider2.TabIndex = 207;
			horizontalDivider2.TabStop = false;
			// 
			// StatusBitsMonitor
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			helpContextProvider1.SetContextId(this, HelpContextId.StatusBitsMonitor);
			Controls.Add(splitContainerChannelGrids);
			Controls.Add(panelStatusBits);
			Controls.Add(panelUserBits);
			Name = "StatusBitsMonitor";
			Size = new Size(719, 463);
			Controls.SetChildIndex(panelUserBits, 0);
			Controls.SetChildIndex(panelStatusBits, 0);
			Controls.SetChildIndex(splitContainerChannelGrids, 0);
			splitContainerChannelGrids.Panel1.ResumeLayout(false);
			splitContainerChannelGrids.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainerChannelGrids).EndInit();
			splitContainerChannelGrids.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)apSpreadA).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)apSpreadA_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadB).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadB_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadHex_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHex).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHex_Sheet1).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHexB).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadUserBitsHexB_Sheet1).EndInit();
			panelUserBits.ResumeLayout(false);
			panelStatusBits.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
