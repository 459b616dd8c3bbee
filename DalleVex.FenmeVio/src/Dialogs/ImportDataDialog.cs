/*
 * Shows one row per measurement result in a spreadsheet and lets the user pick, for each row that
 * accepts data, a dataset from an imported file. ChooseImportFile runs DoImport inside a modal
 * progress dialog. DoImport reads the file and fills each row's combo with datasets whose X and Y
 * units fall in the same family as the row's axes. It lists unmatched datasets as warnings and
 * keeps the datasets in the importResult field. On OK, buttonOK_Click turns each chosen combo text
 * back into a dataset and passes a dictionary keyed by ResultId to the callback. A Blocker named
 * by BLOCK_STRING stops the cell-change handlers from calling EnableButtons while DoImport
 * rewrites cells.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APRes = DalleVex.FenmeVio.Properties.Resources;
using ColumnHeader = System.Windows.Forms.ColumnHeader;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class ImportDataDialog : Form
	{
		/// <summary>
		/// Column indexes into the sheet; they match the five columns set up in
		/// InitializeComponent.
		/// </summary>
		private const int COLUMN_RESULT = 0;
		private const int COLUMN_DATA = 1;
		private const int COLUMN_XUNIT = 2;
		private const int COLUMN_YUNIT = 3;
		private const int COLUMN_SOURCE = 4;
		/// <summary>
		/// Shared cell type for rows whose result cannot take data; its single item is the
		/// not-allowed text shown in those locked rows.
		/// </summary>
		private static readonly ComboBoxCellType cannotImportCellType;

		/// <summary>
		/// Receives the mapping from ResultId to chosen dataset when OK is clicked; only the second
		/// constructor sets it.
		/// </summary>
		private readonly Action<Dictionary<long, ImportDataResult>> _importFunc;

		/// <summary>Blocking string used to Blocker.IsBlocked.</summary>
		private const string BLOCK_STRING = "ImportData";

		/// <summary>
		/// Datasets from the last file that passed DoImport; buttonOK_Click looks names up here. It
		/// is assigned only after all checks succeed, so a failing file leaves the previous set in
		/// place.
		/// </summary>
		private IEnumerable<ImportDataResult> importResult;
		/// <summary>
		/// The running progress dialog, used as the owner of the reorder prompt in
		/// EnsureDataIsSorted; it is null outside an import.
		/// </summary>
		private IWin32Window progressWindow;

		private System.ComponentModel.IContainer components;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonHelp;
		private OpenFileDialog openFileDialog1;
		private ImageList imageList1;
		private ListView listViewWarnings;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private HelpContextProvider helpContextProvider1;
		private Label labelFile;
		private TextBox textBoxFile;
		private Button buttonBrowse;
		private APSpread apSpreadImport;
		private SheetView apSpreadImport_Sheet1;
		private Label labelWarnings;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private Panel panel1;

		static ImportDataDialog()
		{
			cannotImportCellType = new ApComboBoxCellType() { Items = new[] { APRes.ImportNotAllowed } };
		}

		public ImportDataDialog()
		{
			InitializeComponent();

			DalleVex.Common.Controls.Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.ApFiles));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Restores saved placement keyed by the form Name; OnFormClosed saves the size under
			// the same key.
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Size);
			base.OnFormClosed(e);
		}

		public ImportDataDialog(List<ImportExportResult> results, Action<Dictionary<long, ImportDataResult>> importFunc)
			: this()
		{
			apSpreadImport_Sheet1.RowHeaderVisible = false;

			_importFunc = importFunc;
			foreach (var result in results)
			{
				// RowCount++ yields the old count, so rowNB is the index of the row just added:
				// the first pass gives row 0 and a count of 1.
				var rowNB = apSpreadImport_Sheet1.RowCount++;
				apSpreadImport_Sheet1.Cells[rowNB, COLUMN_RESULT].Text = result.Name;
				apSpreadImport_Sheet1.Cells[rowNB, COLUMN_DATA].Text = result.AxisName;
				apSpreadImport_Sheet1.Cells[rowNB, COLUMN_XUNIT].Text = result.AxisUnit(AxisType.X).GetUnitString();
				apSpreadImport_Sheet1.Cells[rowNB, COLUMN_YUNIT].Text = result.AxisUnit(AxisType.Y).GetUnitString();
				if (result.CanImportData)
				{
					// Each importable row gets its own cell type because DoImport later replaces
					// Items per row; one shared instance would give every row the last row's list.
					var cb = new ApComboBoxCellType()
					{
						Items = new[] { APRes.ImportNone }
					};
					apSpreadImport_Sheet1.Cells[rowNB, COLUMN_SOURCE].CellType = cb;
					apSpreadImport_Sheet1.Cells[rowNB, COLUMN_SOURCE].Value = APRes.ImportNone;
				}
				else
				{
					apSpreadImport_Sheet1.Cells[rowNB, COLUMN_SOURCE].CellType = cannotImportCellType;
					apSpreadImport_Sheet1.Cells[rowNB, COLUMN_SOURCE].Value = APRes.ImportNotAllowed;
					apSpreadImport_Sheet1.Rows[rowNB].Locked = true;
					apSpreadImport_Sheet1.Rows[rowNB].ForeColor = SystemColors.GrayText;
				}
				// The row's result is kept in Tag so DoImport and buttonOK_Click can recover it by
				// row index.
				apSpreadImport_Sheet1.Rows[rowNB].Tag = result;
			}

			apSpreadImport.AutosizeColumns(true);
			// No file is shown yet, so this leaves OK disabled.
			EnableButtons();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The file picker opens as soon as the dialog first appears; cancelling it leaves an
			// empty table and OK disabled.
			ChooseImportFile();
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			ChooseImportFile();
		}

		private void ChooseImportFile()
		{
			if (openFileDialog1.ShowDialog(Owner) == DialogResult.OK)
			{
				// Kept so a failed or cancelled import can restore the shown path; DoImport writes
				// the new path only at its successful end.
				var oldFile = textBoxFile.Text;
				try
				{
					// Failures in DoImport are read from progress.Exception after ShowDialog
					// returns.
					using (var progress = new WaitForBlockingContextDialog(reportProgress => { DoImport(openFileDialog1.FileName, reportProgress); }))
					{
						progressWindow = progress;
						progress.StartPosition = FormStartPosition.CenterParent;
						progress.ProgressStyle = ProgressBarStyle.Marquee;
						progress.ShowDialog(Owner);
						if (progress.Exception != null)
						{
							var x = progress.Exception;
							//Exceptions from inside a invocation msg gets wrapped in a TargetInvocationException
							if (x is TargetInvocationException)
							{
								// Unwraps the inner exception so the type checks below see the
								// real failure.
								x = x.InnerException;
							}
							//Either throw ApException for main exception handler or wrap it in one
							if (x is APException)
							{
								throw x;
							}
							//Throw cancel for handler to deal with
							else if (x is CancelException)
							{
								throw x;
							}
							else
							{
								// Any other failure is wrapped as a Failure APException, so it
								// also reaches the error report below.
								throw ApiExtensions.MakeException(APError.Failure, x);
							}
						}
					}
				}
				catch (APException ex)
				{
					ErrorService.ReportError(ex);
					textBoxFile.Text = oldFile;
				}
				catch (CancelException)
				{
					textBoxFile.Text = oldFile;
				}
				finally
				{
					progressWindow = null;
				}
			}
		}

		/// <summary>
		/// Matches the file's datasets to rows in two passes. The first pass only collects combo
		/// updates and can throw. The second applies them, so a rejected file changes neither the
		/// table nor the stored datasets.
		/// </summary>
		private void DoImport(string fileName, MeasurementProgressEventHandler progress)
		{
			var hasBeenSorted = false;
			// This local shadows the field, which is set only after both passes succeed.
			var importResult = DataImport.ImportData(fileName, _ => { }, progress, skipLogarithmicUpdate: false, importAsDataAndMeterResult: false);
			var importable = new List<ImportDataResult>();
			var updates = new List<Action>();

			// The combo cells are only rewritten once the whole file has been checked below, so a
			// file that fails leaves the table and the imported data as they were.
			using (new Blocker(BLOCK_STRING))
			{
				for (var i = 0; i < apSpreadImport_Sheet1.RowCount; i++)
				{
					var result = (ImportExportResult)apSpreadImport_Sheet1.Rows[i].Tag;
					if (result.CanImportData)
					{
						var importCell = apSpreadImport_Sheet1.Cells[i, COLUMN_SOURCE];
						var cb = (ComboBoxCellType)importCell.CellType;
						var items = new Dictionary<string, int>();
						var itemStrings = new List<string> { APRes.ImportNone };

						// Grab any datasets that match the same X and Y units, prompt to sort
						// the x values if they're not ordered, and handle duplicate names.
						var promptForReorder = true;
						foreach (var data in importResult.Where(data =>
						{
							return UnitServices.IsInSameFamily(result.AxisUnit(AxisType.X), data.XUnit)
							       && UnitServices.IsInSameFamily(result.AxisUnit(AxisType.Y), data.YUnit);
						}))
						{
							// Level and distortion rows accept only meter-result datasets, and
							// every other row accepts only default datasets. Points datasets match
							// no row and end up in the warning list.
							if ((result.ViewType != MeasurementResultType.LevelAndDistortion && data.ResultType == ImportResultType.Default)
							    || (result.ViewType == MeasurementResultType.LevelAndDistortion && data.ResultType == ImportResultType.MeterResult))
							{
								data.Data = EnsureDataIsSorted(progressWindow, data.Data, promptForReorder, ref hasBeenSorted);
								importable.Add(data);

								// Prepare to add name, detect duplicates
								if (items.ContainsKey(data.Name))
								{
									items[data.Name]++;
								}
								else
								{
									items[data.Name] = 1;
								}
								if (hasBeenSorted)
								{
									promptForReorder = false;
								}
								itemStrings.Add(data.Name);
							}
						}

						// Suffixes each copy of a repeated name; IndexOf finds the first copy
						// still unsuffixed. For example, None, A, B, A becomes None, A (1), B, A
						// (2).
						foreach (var key in items.Keys)
						{
							if (items[key] > 1)
							{
								for (var j = 0; j < items[key]; j++)
								{
									var itemIndex = itemStrings.IndexOf(key);
									itemStrings[itemIndex] = $"{itemStrings[itemIndex]} ({j + 1})";
								}
							}
						}

						// Update the combo box
						updates.Add(() =>
						{
							cb.Items = itemStrings.ToArray();
							// Default choice: the row's own name if it appears unsuffixed, else
							// its (1) copy if duplicated, else the first dataset, else none. For a
							// row Level with two Level datasets, this picks Level (1).
							if (itemStrings.Contains(result.Name))
							{
								importCell.Value = result.Name;
							}
							else
							{
								importCell.Value = items.ContainsKey(result.Name) ? $"{result.Name} (1)" : (itemStrings.Count > 1 ? itemStrings[1] : itemStrings[0]);
							}

							// Lock the cell and gray out the text if there is nothing to import
							importCell.Locked = itemStrings.Count == 1;
							importCell.ForeColor = importCell.Locked ? SystemColors.GrayText : Color.Empty;
						});
					}
				}
			}

			// No row got any dataset. An empty file raises a serialize error; otherwise a
			// unit-conflict error carries each dataset's name with its X and Y units. Both are
			// thrown before any cell changes.
			if (importable.Count == 0)
			{
				if (importResult.Count() == 0)
				{
					throw ApiExtensions.MakeException(APError.ComponentDataSerializeError);
				}

				var sb = new System.Text.StringBuilder();
				foreach (var result in importResult)
				{
					sb.AppendFormat("{0} ({1}, {2})", result.Name, result.XUnit, result.YUnit);
				}
				throw ApiExtensions.MakeException(APError.ComponentDataUnitConflict, new Exception(sb.ToString()));
			}

			// Suppresses the per-cell EnableButtons calls while the updates run; EnableButtons
			// runs once below.
			using (new Blocker(BLOCK_STRING))
			{
				foreach (var update in updates)
				{
					update();
				}
			}
			this.importResult = importResult;

			// Now determine what imported data wasn't imported and display it in the warning box
			listViewWarnings.Items.Clear();

			// Datasets no row accepted are listed with image 0, the warning icon, and their name
			// in a warning text plus their units.
			foreach (var data in importResult.Where(data => !importable.Contains(data)))
			{
				var li = new ListViewItem
				{
					ImageIndex = 0
				};
				var warningStringIndex = data.ResultType == ImportResultType.Points
					? APRes.ImportMeterDataWarning
					: APRes.ImportDataWarning;
				li.SubItems.Add(string.Format(warningStringIndex, data.Name));
				li.SubItems.Add(data.XUnit);
				li.SubItems.Add(data.YUnit);
				listViewWarnings.Items.Add(li);
			}

			// Setting the text also fires textBoxFile_TextChanged, which calls EnableButtons.
			textBoxFile.Text = openFileDialog1.FileName;
			EnableButtons();
		}

		/// <summary>
		/// Verifies x values are ordered in provided datasets, prompting the user to reorder if they are not
		/// </summary>
		/// <param name="data">Data to verify and change</param>
		/// <param name="promptForReorder">Whether to prompt the user; if false and the data is not ordered, it will be reordered</param>
		/// <param name="hasBeenSorted">A flag set when a dataset is sorted out-of-order</param>
		private static IEnumerable<OmDataArray> EnsureDataIsSorted(IWin32Window parentWindow, IEnumerable<OmDataArray> data, bool promptForReorder, ref bool hasBeenSorted)
		{
			// Works on a copy; the caller stores the returned list, which replaces unordered sets
			// with ascending-sorted ones.
			var newArray = new List<OmDataArray>(data);
			for (var i = 0; i < newArray.Count; i++)
			{
				var set = newArray[i];
				if (!NumUtil.IsArrayInOrder(set.XValues, true))
				{
					if (promptForReorder && !hasBeenSorted && MessageBox.Show(parentWindow,
							APRes.XValuesNotSequential, APRes.XValuesNotSequentialTitle,
							MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						hasBeenSorted = true;
					}
					if (hasBeenSorted)
					{
						newArray[i] = OmDataArray.SortAscending(set);
					}
					else
					{
						throw ApiExtensions.MakeException(APError.CannotImportDataNotInOrder);
					}
				}
			}
			return newArray;
		}

		private void textBoxFile_TextChanged(object sender, EventArgs e)
		{
			EnableButtons();
		}

		private void EnableButtons()
		{
			// OK is enabled as soon as one row's source text differs from the none item; with no
			// file shown it stays disabled.
			if (!string.IsNullOrEmpty(textBoxFile.Text))
			{
				// Can we actually import something? (Also disables the OK button when the combo boxes are disabled)
				for (var i = 0; i < apSpreadImport_Sheet1.RowCount; i++)
				{
					if (apSpreadImport_Sheet1.Cells[i, COLUMN_SOURCE].Text != APRes.ImportNone)
					{
						buttonOK.Enabled = true;
						return;
					}
				}
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = false;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				var dict = new Dictionary<long, ImportDataResult>();

				//Make sure user hasn't edited after import
				for (var i = 0; i < apSpreadImport_Sheet1.RowCount; i++)
				{
					var result = ((ImportExportResult)apSpreadImport_Sheet1.Rows[i].Tag);
					if (result.CanImportData)
					{
						var importCell = apSpreadImport_Sheet1.Cells[i, COLUMN_SOURCE];
						if (importCell.Text != APRes.ImportNone)
						{
							var number = 0;
							string baseResultName = importCell.Text;
							string indexedResultName = string.Empty;
							// Finds parenthesised numbers. An empty match "()" fails TryParse and
							// is treated as part of the name.
							var regEx = new Regex(@"\([0-9]*\)");
							var matches = regEx.Matches(importCell.Text);

							// A single numbered suffix marks one of several entries sharing a name
							if (matches.Count == 1)
							{
								int suffixNumber;
								string suff = matches[0].Value;
								if (int.TryParse(suff.Substring(1, suff.Length - 2), out suffixNumber))
								{
									// For Level (2): number is 1, indexedResultName keeps Level
									// (2), and the base drops the suffix and the space before it
									// to give Level.
									number = suffixNumber - 1;
									indexedResultName = baseResultName;
									// strip the (1)
									baseResultName = baseResultName.Substring(0, matches[0].Index - 1);
								}
							}
							if (string.IsNullOrEmpty(indexedResultName))
							{
								// No suffix: the first dataset whose name equals the whole cell
								// text.
								dict[result.ResultId] = importResult.Where(data => data.Name == baseResultName).ElementAt(number);
							}
							else
							{
								// The suffix may belong to the dataset's own name rather than to a duplicate index,
								// so fall back to the full name when there are too few entries with the base name.
								var results = importResult.Where(data => data.Name == baseResultName).ToArray();
								ImportDataResult importedResult;
								// A unique dataset named Gain (3) has no Gain entries, so it is
								// found by its full name instead.
								if (results.Length > number)
								{
									importedResult = results[number];
								}
								else
								{
									// the combo only has the base name, so we went the unnamed route - this is the too-few-entries return.
									importedResult = importResult.Where(data => data.Name == indexedResultName).FirstOrDefault();
								}
								dict[result.ResultId] = importedResult;
							}
						}
					}
				}

				_importFunc(dict);
			}
			catch (APException ex)
			{
				ErrorService.ReportError(ex);
				// Keeps the dialog open, because buttonOK's DialogResult of OK would otherwise
				// close it after a failure.
				DialogResult = DialogResult.None;
			}
			catch (Exception ex)
			{
				ErrorService.ReportError(APError.Failure.MakeException(ex));
				DialogResult = DialogResult.None;
			}
		}

		private void apSpreadImport_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
		{
			// Ignores events raised while DoImport rewrites cells.
			if (!Blocker.IsBlocked(BLOCK_STRING))
			{
				EnableButtons();
			}
		}

		private void apSpreadImport_ComboCloseUp(object sender, EditorNotifyEventArgs e)
		{
			if (!Blocker.IsBlocked(BLOCK_STRING))
			{
				EnableButtons();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// nasty iteration to get the appropriate size to account for any changes to the strings
			var totalWidth = 0;
			for (var i = 0; i < listViewWarnings.Columns.Count; i++)
			{
				totalWidth += listViewWarnings.Columns[i].Width;
			}

			// Gives column 1, the warning text, all the width the four columns leave; the result
			// is negative, and the column shrinks, when they overflow.
			listViewWarnings.Columns[1].Width += listViewWarnings.ClientRectangle.Width - totalWidth;
		}

		// hack to help widen the combo box to its longest content
		private void apSpreadImport_ComboDropDown(object sender, EditorNotifyEventArgs e)
		{
			if (e.EditingControl is FarPoint.Win.FpCombo editingControl)
			{
				// get the default drop-down width
				using (var g = editingControl.CreateGraphics())
				{ 
					// Starts from the column width so the list is never narrower than the cell.
					var dropWidth = (int)apSpreadImport_Sheet1.Columns[e.Column].Width;
   					foreach (string item in editingControl.List)
					{
						// measure each item string
						var w = g.MeasureString(item, editingControl.Font);
						dropWidth = Math.Max(dropWidth, (int)w.Width);
					}
    				// Two scrollbar widths add room for a scrollbar and a margin.
    				editingControl.ListWidth = dropWidth + (SystemInformation.VerticalScrollBarWidth * 2);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The sheet has five columns: four locked text columns and the combo
		/// column, with row headers hidden. The table puts the file controls in row 0, the sheet in
		/// row 1, the warnings in rows 2 and 3 and the buttons in row 4. OK and Cancel carry
		/// DialogResult values, so clicking them closes the form unless a handler resets the
		/// result.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDataDialog));
			var defaultFocusIndicatorRenderer1 = new DefaultFocusIndicatorRenderer();
			var defaultScrollBarRenderer1 = new DefaultScrollBarRenderer();
			var namedStyle1 = new NamedStyle("HeaderDefault");
			var columnHeaderRenderer1 = new ColumnHeaderRenderer();
			var namedStyle2 = new NamedStyle("RowHeaderDefault");
			var rowHeaderRenderer1 = new RowHeaderRenderer();
			var namedStyle3 = new NamedStyle("CornerDefault");
			var cornerRenderer1 = new CornerRenderer();
			var namedStyle4 = new NamedStyle("DataAreaDefault");
			var generalCellType1 = new GeneralCellType();
			var defaultScrollBarRenderer2 = new DefaultScrollBarRenderer();
			var textCellType1 = new TextCellType();
			var textCellType2 = new TextCellType();
			var textCellType3 = new TextCellType();
			var textCellType4 = new TextCellType();
			ComboBoxCellType comboBoxCellType1 = new ApComboBoxCellType();
			buttonOK = new Button();
			buttonCancel = new Button();
			buttonHelp = new Button();
			openFileDialog1 = new OpenFileDialog();
			imageList1 = new ImageList(components);
			listViewWarnings = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			helpContextProvider1 = new HelpContextProvider(components);
			labelFile = new Label();
			textBoxFile = new TextBox();
			buttonBrowse = new Button();
			apSpreadImport = new APSpread();
			apSpreadImport_Sheet1 = new SheetView();
			labelWarnings = new Label();
			apTableLayoutPanel1 = new ApTableLayoutPanel();
			panel1 = new Panel();
			((System.ComponentModel.ISupportInitialize)apSpreadImport).BeginInit();
			((System.ComponentModel.ISupportInitialize)apSpreadImport_Sheet1).BeginInit();
			apTableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			//
			// buttonOK
			//
			helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
			buttonOK.DialogResult = DialogResult.OK;
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.Name = "buttonOK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;
			//
			// buttonCancel
			//
			helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
			buttonCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			//
			// buttonHelp
			//
			helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
			resources.ApplyResources(buttonHelp, "buttonHelp");
			buttonHelp.Name = "buttonHelp";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += buttonHelp_Click;
			//
			// openFileDialog1
			//
			openFileDialog1.DefaultExt = "csv";
			openFileDialog1.FilterIndex = 5;
			resources.ApplyResources(openFileDialog1, "openFileDialog1");
			//
			// imageList1
			//
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "warning.ico");
			//
			// listViewWarnings
			//
			resources.ApplyResources(listViewWarnings, "listViewWarnings");
			listViewWarnings.Columns.AddRange(new[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
			apTableLayoutPanel1.SetColumnSpan(listViewWarnings, 3);
			helpContextProvider1.SetContextId(listViewWarnings, HelpContextId.None);
			listViewWarnings.GridLines = true;
			listViewWarnings.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewWarnings.Name = "listViewWarnings";
			listViewWarnings.SmallImageList = imageList1;
			listViewWarnings.UseCompatibleStateImageBehavior = false;
			listViewWarnings.View = View.Details;
			//
			// columnHeader1..4
			//
			resources.ApplyResources(columnHeader1, "columnHeader1");
			resources.ApplyResources(columnHeader2, "columnHeader2");
			resources.ApplyResources(columnHeader3, "columnHeader3");
			resources.ApplyResources(columnHeader4, "columnHeader4");
			//
			// labelFile
			//
			resources.ApplyResources(labelFile, "labelFile");
			helpContextProvider1.SetContextId(labelFile, HelpContextId.None);
			labelFile.Name = "labelFile";
			//
			// textBoxFile
			//
			resources.ApplyResources(textBoxFile, "textBoxFile");
			helpContextProvider1.SetContextId(textBoxFile, HelpContextId.None);
			textBoxFile.Name = "textBoxFile";
			textBoxFile.ReadOnly = true;
			textBoxFile.TextChanged += textBoxFile_TextChanged;
			//
			// buttonBrowse
			//
			resources.ApplyResources(buttonBrowse, "buttonBrowse");
			helpContextProvider1.SetContextId(buttonBrowse, HelpContextId.None);
			buttonBrowse.Name = "buttonBrowse";
			buttonBrowse.UseVisualStyleBackColor = true;
			buttonBrowse.Click += buttonBrowse_Click;
			//
			// apSpreadImport
			//
			resources.ApplyResources(apSpreadImport, "apSpreadImport");
			apSpreadImport.AllowUserZoom = false;
			apSpreadImport.BackColor = SystemColors.Control;
			apTableLayoutPanel1.SetColumnSpan(apSpreadImport, 3);
			apSpreadImport.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
			helpContextProvider1.SetContextId(apSpreadImport, HelpContextId.None);
			apSpreadImport.FocusRenderer = defaultFocusIndicatorRenderer1;
			apSpreadImport.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadImport.HorizontalScrollBar.Name = "";
			apSpreadImport.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			apSpreadImport.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex");
			apSpreadImport.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadImport.Name = "apSpreadImport";
			namedStyle1.BackColor = SystemColors.Control;
			namedStyle1.ForeColor = SystemColors.ControlText;
			namedStyle1.HorizontalAlignment = CellHorizontalAlignment.Center;
			namedStyle1.NoteIndicatorColor = Color.Red;
			columnHeaderRenderer1.BackColor = SystemColors.Control;
			resources.ApplyResources(columnHeaderRenderer1, "columnHeaderRenderer1");
			columnHeaderRenderer1.ForeColor = SystemColors.ControlText;
			columnHeaderRenderer1.Name = "";
			columnHeaderRenderer1.TextRotationAngle = 0D;
			namedStyle1.Renderer = columnHeaderRenderer1;
			namedStyle1.VerticalAlignment = CellVerticalAlignment.Center;
			namedStyle2.BackColor = SystemColors.Control;
			namedStyle2.ForeColor = SystemColors.ControlText;
			namedStyle2.HorizontalAlignment = CellHorizontalAlignment.Center;
			namedStyle2.NoteIndicatorColor = Color.Red;
			rowHeaderRenderer1.BackColor = SystemColors.Control;
			resources.ApplyResources(rowHeaderRenderer1, "rowHeaderRenderer1");
			rowHeaderRenderer1.ForeColor = SystemColors.ControlText;
			rowHeaderRenderer1.Name = "";
			rowHeaderRenderer1.TextRotationAngle = 0D;
			namedStyle2.Renderer = rowHeaderRenderer1;
			namedStyle2.VerticalAlignment = CellVerticalAlignment.Center;
			namedStyle3.BackColor = SystemColors.Control;
			namedStyle3.ForeColor = SystemColors.ControlText;
			namedStyle3.HorizontalAlignment = CellHorizontalAlignment.Center;
			namedStyle3.NoteIndicatorColor = Color.Red;
			namedStyle3.Renderer = cornerRenderer1;
			namedStyle3.VerticalAlignment = CellVerticalAlignment.Center;
			namedStyle4.BackColor = SystemColors.Window;
			namedStyle4.CellType = generalCellType1;
			namedStyle4.ForeColor = SystemColors.WindowText;
			namedStyle4.NoteIndicatorColor = Color.Red;
			namedStyle4.Renderer = generalCellType1;
			apSpreadImport.NamedStyles.AddRange(new[] { namedStyle1, namedStyle2, namedStyle3, namedStyle4 });
			apSpreadImport.RetainSelectionBlock = false;
			apSpreadImport.RowSplitBoxPolicy = SplitBoxPolicy.Never;
			apSpreadImport.Sheets.AddRange(new[] { apSpreadImport_Sheet1 });
			apSpreadImport.Skin = DefaultSpreadSkins.Classic;
			apSpreadImport.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			apSpreadImport.VerticalScrollBar.Name = "";
			apSpreadImport.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			apSpreadImport.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex1");
			apSpreadImport.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			apSpreadImport.VisualStyles = FarPoint.Win.VisualStyles.Off;
			apSpreadImport.ComboCloseUp += apSpreadImport_ComboCloseUp;
			apSpreadImport.ComboDropDown += apSpreadImport_ComboDropDown;
			//
			// apSpreadImport_Sheet1
			//
			apSpreadImport_Sheet1.Reset();
			apSpreadImport_Sheet1.SheetName = "Sheet1";
			apSpreadImport_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
			apSpreadImport_Sheet1.ColumnCount = 5;
			apSpreadImport_Sheet1.RowCount = 0;
			apSpreadImport_Sheet1.ActiveRowIndex = -1;
			apSpreadImport_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
			apSpreadImport_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Measurement Result";
			apSpreadImport_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Data";
			apSpreadImport_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "X Unit";
			apSpreadImport_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Y Unit";
			apSpreadImport_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Result to Import";
			apSpreadImport_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadImport_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadImport_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			apSpreadImport_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadImport_Sheet1.Columns.Get(0).CellType = textCellType1;
			apSpreadImport_Sheet1.Columns.Get(0).Label = "Measurement Result";
			apSpreadImport_Sheet1.Columns.Get(0).Locked = true;
			apSpreadImport_Sheet1.Columns.Get(0).Width = 200F;
			apSpreadImport_Sheet1.Columns.Get(1).CellType = textCellType2;
			apSpreadImport_Sheet1.Columns.Get(1).Label = "Data";
			apSpreadImport_Sheet1.Columns.Get(1).Locked = true;
			apSpreadImport_Sheet1.Columns.Get(1).Width = 68F;
			apSpreadImport_Sheet1.Columns.Get(2).CellType = textCellType3;
			apSpreadImport_Sheet1.Columns.Get(2).Label = "X Unit";
			apSpreadImport_Sheet1.Columns.Get(2).Locked = true;
			apSpreadImport_Sheet1.Columns.Get(3).CellType = textCellType4;
			apSpreadImport_Sheet1.Columns.Get(3).Label = "Y Unit";
			apSpreadImport_Sheet1.Columns.Get(3).Locked = true;
			comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			apSpreadImport_Sheet1.Columns.Get(4).CellType = comboBoxCellType1;
			apSpreadImport_Sheet1.Columns.Get(4).Label = "Result to Import";
			apSpreadImport_Sheet1.Columns.Get(4).Width = 200F;
			apSpreadImport_Sheet1.RowHeader.Columns.Default.Resizable = false;
			apSpreadImport_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadImport_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			apSpreadImport_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			apSpreadImport_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			apSpreadImport_Sheet1.RowHeader.Visible = false;
			apSpreadImport_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
			apSpreadImport_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			apSpreadImport_Sheet1.CellChanged += apSpreadImport_Sheet1_CellChanged;
			apSpreadImport_Sheet1.ReferenceStyle = ReferenceStyle.A1;
			apSpreadImport.SetActiveViewport(0, -1, 0);
			//
			// labelWarnings
			//
			resources.ApplyResources(labelWarnings, "labelWarnings");
			apTableLayoutPanel1.SetColumnSpan(labelWarnings, 2);
			helpContextProvider1.SetContextId(labelWarnings, HelpContextId.None);
			labelWarnings.Name = "labelWarnings";
			//
			// apTableLayoutPanel1
			//
			resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
			helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
			apTableLayoutPanel1.Controls.Add(panel1, 0, 4);
			apTableLayoutPanel1.Controls.Add(labelFile, 0, 0);
			apTableLayoutPanel1.Controls.Add(listViewWarnings, 0, 3);
			apTableLayoutPanel1.Controls.Add(labelWarnings, 0, 2);
			apTableLayoutPanel1.Controls.Add(textBoxFile, 1, 0);
			apTableLayoutPanel1.Controls.Add(apSpreadImport, 0, 1);
			apTableLayoutPanel1.Controls.Add(buttonBrowse, 2, 0);
			apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			//
			// panel1
			//
			resources.ApplyResources(panel1, "panel1");
			apTableLayoutPanel1.SetColumnSpan(panel1, 3);
			helpContextProvider1.SetContextId(panel1, HelpContextId.None);
			panel1.Controls.Add(buttonOK);
			panel1.Controls.Add(buttonCancel);
			panel1.Controls.Add(buttonHelp);
			panel1.Name = "panel1";
			//
			// ImportDataDialog
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			helpContextProvider1.SetContextId(this, HelpContextId.ImportData);
			Controls.Add(apTableLayoutPanel1);
			KeyPreview = true;
			Name = "ImportDataDialog";
			ShowIcon = false;
			ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)apSpreadImport).EndInit();
			((System.ComponentModel.ISupportInitialize)apSpreadImport_Sheet1).EndInit();
			apTableLayoutPanel1.ResumeLayout(false);
			apTableLayoutPanel1.PerformLayout();
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
