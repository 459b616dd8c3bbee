/*
 * A WinForms user control that shows one measurement's results. The upper part holds a toolbar, a
 * graph area for the active docked result and a filmstrip; below a splitter sits a data-set grid
 * with its own tool strip for checking, clearing, importing and exporting data sets. Connect must
 * be called before the panel is used: it stores the measurement, its result collection and the UI
 * model, subscribes to their events and opens floating windows for undocked results. Disconnect
 * removes those subscriptions and closes the windows, and Dispose calls it. Collection events feed
 * into ConnectResultUiModel, which swaps the control in panelGraph, and into UpdateDataSetGrid,
 * which rebuilds the grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Om;
using DalleVex.Om.Common;
using HelpContext=DalleVex.FenmeVio.UserModel.HelpContextId;
using Resources=DalleVex.FenmeVio.Properties.Resources;
using Utility=DalleVex.Common.Controls.Utility;
using MessageBoxIcon=System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.Common.Controls
{
	/// <summary>
	/// Summary description for GraphPanel.
	/// </summary>
	internal class GraphPanel : UserControl
	{
		/// <summary>
		/// Created lazily by ConnectDataGrid. Its Closing event is cancelled so the window is only
		/// hidden, and only DisconnectDataGrid disposes it.
		/// </summary>
		FenmeVio.Controls.DataGridWindow _dataGridWindow;
		BaseMeasurement _measurement;
		ResultCollection _resultCollection;
		/// <summary>
		/// Key in the measurement's extra state that records whether the data grid window was
		/// visible; read by Connect and SetDataGridState.
		/// </summary>
		const string DataGridVisible = "DataGridVisible";

		/// <summary>
		/// Holds one floating window per result that is not docked. A window is removed when its
		/// result is docked again, when the result is removed, or on Disconnect.
		/// </summary>
		readonly List<FloatingGraphWindow> _undockedWindows = new List<FloatingGraphWindow>();

		/// <summary>
		/// The control currently shown in panelGraph for the active docked result. The undocked
		/// branch of ConnectResultUiModel keeps it here after taking it out of the panel, so the
		/// factory can reuse it later.
		/// </summary>
		private FenmeVio.Controls.DisplayControl _displayControl;
		global::FenmeVio.UiModel.MeasurementUiModel _measurementUiModel;


		bool toolbarVisible = true;

	    /// <summary>
	    /// Starts at -1 and is passed by reference to Utility.DrawInvalidText on every paint, so
	    /// any size that call stores carries over to later paints.
	    /// </summary>
	    float messageFontSize = -1;

		private DalleVex.Components.ImageManager imageManager;
		private System.ComponentModel.IContainer components;
		private DalleVex.FenmeVio.Controls.Filmstrip filmstrip1;
		protected DalleVex.Components.HelpContextProvider helpContextProvider;
		private DalleVex.FenmeVio.Controls.GraphToolbar graphToolbar;
		private System.Windows.Forms.Label labelUndocked;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerToolbar;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerFilmstrip;
		private System.Windows.Forms.Panel panelResults;
		private System.Windows.Forms.Panel panelData;
		private DalleVex.Components.APToolStrip apToolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton toolStripButtonHideDataSets;
		private System.Windows.Forms.ToolStripButton toolStripButtonShowDataSets;
		private APSplitter apSplitter1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonClearData;
		private APSpread apSpread1;
		private FarPoint.Win.Spread.SheetView apSpread1_Sheet1;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerDataSets;
		private System.Windows.Forms.ToolStripButton toolStripButtonImportData;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportData;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButtonCheckAll;
		private System.Windows.Forms.ToolStripButton toolStripButtonUncheckAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Panel panelGraph;
		private System.Windows.Forms.ToolStripButton toolStripButtonDataSettings;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExport;
		private System.Windows.Forms.ToolStripMenuItem dataFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportWavFilesToolStripMenuItem;

		public GraphPanel()
		{
			InitializeComponent();
			// Removed again in Dispose; it writes edited notes back to the result collection.
			apSpread1.CustomEditModeOff += ApSpread1OnCustomEditModeOff;
			// Enables double-buffered user painting, which panelGraph_Paint's message drawing
			// relies on to avoid flicker on resize.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Binds the panel to one measurement's UI model. The fields are set first because every
		/// later step reads them: the floating windows, ConnectResultUiModel, UpdateDataVisible and
		/// UpdateDataSetGrid. Each handler added here is removed in Disconnect.
		/// </summary>
		public void Connect(global::FenmeVio.UiModel.MeasurementUiModel uiModel)
		{
			_measurementUiModel = uiModel;
			_measurement = uiModel.Measurement;
			_measurement.IsVisibleChanged += MeasurementOnIsVisibleChanged;
			_resultCollection = uiModel.Results.Results;

		    _measurementUiModel.Results.OnShowDataGrid += Result_OnShowDataGrid;
			_resultCollection.ResultsRemoved += ResultsRemoved;

			_resultCollection.ActiveResultChanged += ResultCollection_ActiveResultChanged;
			_resultCollection.DataSetInfoChanged += ResultCollectionOnDataSetInfoChanged;
			_resultCollection.DataSetEnabledChanged += ResultCollectionOnDataSetInfoChanged;
			_resultCollection.DataSetsChanged += ResultCollectionOnDataSetInfoChanged;
			_resultCollection.CanEditDataSetsChanged += ResultCollectionOnCanEditDataSetsChanged;
			_resultCollection.ResultIsDockedChanged += OnResultIsDockedChanged;
            _measurement.ContextRecord.ValidFlags.ValueChanged += ValidFlags_ValueChanged;
			_measurement.DataVisibleChanged += MeasurementOnDataVisibleChanged;

			// The splitter and the data panel appear only for measurements that can append data;
			// UpdateDataVisible and UpdateDataSetGrid also return early otherwise.
			apSplitter1.CustomColor = UiThemeManager.Instance.Panel3Theme.HeaderBackColor;
			apSplitter1.Visible = _measurement.CanAppend;
			panelData.Visible = _measurement.CanAppend;
			// Ties the Enabled state of the import and clear buttons to bindings over the
			// collection; the bindings are cleared again in Disconnect.
			FenmeVio.Controls.EventBindings.Set(toolStripButtonImportData, new FenmeVio.Controls.ImportDataBinding(_resultCollection), FenmeVio.Controls.EventBindings.Type.Enabled);
			FenmeVio.Controls.EventBindings.Set(toolStripDropDownButtonClearData, new FenmeVio.Controls.ClearDataBinding(_resultCollection), FenmeVio.Controls.EventBindings.Type.Enabled);

			// Create and add floating windows first, so they will be visible when the graph
			// panel is shown and added to the hierarchy.
			foreach(PrimaryResultUiModel uimodel in _measurementUiModel.Results.Where(r => !r.PrimaryResult.IsDocked))
				_undockedWindows.Add(CreateFloatingWindow(uimodel));

			// Create the tool strip buttons and connect to the graph region
			ConnectResultUiModel(uiModel.Results.ActiveResult);

			// Connect to the toolstrip part
			filmstrip1.Connect(uiModel);

			// The splitter cannot shrink the data panel below its tool strip, and the panel starts
			// at MinDataHeight. UpdateDataVisible then records that height as the last one.
			apSplitter1.MinSize = apToolStrip1.Height;
			panelData.Height = MinDataHeight;

			DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLocked_ValueChanged;

			UpdateDataVisible();
			UpdateDataSetGrid(false);

			// Reopens the data grid window if the measurement's extra state saved it as visible; a
			// missing key leaves it closed.
			object value;
			if (_measurement.TryGetExtraStateValue(DataGridVisible, out value) && (bool)value)
			{
				ConnectDataGrid();
				_dataGridWindow.Show();
			}
		}

		/// <summary>
		/// Keeps floating windows in step with the docked flag. Docking closes the result's window
		/// and shows the result in panelGraph. Undocking opens a window and leaves the undocked
		/// label in the panel.
		/// </summary>
		private void OnResultIsDockedChanged(object sender, ResultCollection.ResultEventArgs e)
		{
			var uimodel = FindUiModel(e.Result);

			if (e.Result.IsDocked)
			{

				var window = _undockedWindows.FirstOrDefault(w => Equals(w.Model, uimodel));

				if (window != null)
				{
					this.Focus();
					window.Close();
				}

				_undockedWindows.Remove(window);
				ConnectResultUiModel(uimodel);   // will be activated
			}
			else
			{
				var window = CreateFloatingWindow(uimodel);
				_undockedWindows.Add(window);
				ConnectResultUiModel(null);
			}
		}

		/// <summary>
		/// The window gets ExportData and ImportData as callbacks, and its Closing handler turns a
		/// close into a hide.
		/// </summary>
		private void ConnectDataGrid()
		{
			_dataGridWindow = new FenmeVio.Controls.DataGridWindow(_measurement, _resultCollection, ExportData, ImportData);
			_dataGridWindow.Closing += dataGridWindow_Closing;
		}

		/// <summary>
		/// Closing is unhooked first so that Close really closes instead of being cancelled by
		/// dataGridWindow_Closing. Close is only called once a handle exists, and the field is
		/// cleared so Result_OnShowDataGrid builds a new window next time.
		/// </summary>
		private void DisconnectDataGrid()
		{
			if (_dataGridWindow != null)
			{
				_dataGridWindow.Closing -= dataGridWindow_Closing;

				if (_dataGridWindow.IsHandleCreated)
				{
					_dataGridWindow.Close();
				}

				_dataGridWindow.Dispose();
				_dataGridWindow = null;
			}
		}

		/// <summary>
		/// Import callback for the data grid window; the dialog is owned by the form that contains
		/// this panel.
		/// </summary>
		private void ImportData()
		{
			using (var dialog = new ImportDataDialog(_resultCollection.ImportExportResultsList, _resultCollection.ImportData))
				dialog.ShowDialog(FindForm());
		}

		private void ExportData()
		{
			using (var dialog = new ExportDataDialog(_resultCollection.ImportExportResultsList))
				dialog.ShowDialog(FenmeVio.Forms.FormExtensions.FindOwnerForm(this));
		}


		private void ResultCollectionOnCanEditDataSetsChanged(object sender, EventArgs eventArgs)
		{
			UpdateDataSetGrid(false);
		}

		/// <summary>
		/// panelGraph_Paint builds its message from these flags, so a change repaints the panel and
		/// its children.
		/// </summary>
		private void ValidFlags_ValueChanged(object sender, EventArgs e)
		{
			Invalidate(true);
		}

		/// <summary>
		/// Undoes Connect. After the first call the collection and measurement fields are null, so
		/// a second call skips those unsubscription blocks; Dispose depends on this.
		/// </summary>
		public void Disconnect()
		{
			// The toolbar lets go of the display control before that control is disposed further
			// down.
			graphToolbar.ActivateResult(null);

			DisconnectDataGrid();
            filmstrip1.Disconnect();

			foreach (var floater in _undockedWindows)
			{
				floater.Close();
			}

			_undockedWindows.Clear();

			if (_resultCollection != null)
			{
				_resultCollection.ResultsRemoved -= ResultsRemoved;
				_resultCollection.ActiveResultChanged -= ResultCollection_ActiveResultChanged;
				_resultCollection.DataSetInfoChanged -= ResultCollectionOnDataSetInfoChanged;
				_resultCollection.DataSetEnabledChanged -= ResultCollectionOnDataSetInfoChanged;
				_resultCollection.DataSetsChanged -= ResultCollectionOnDataSetInfoChanged;
				_resultCollection.CanEditDataSetsChanged -= ResultCollectionOnCanEditDataSetsChanged;
				_resultCollection.ResultIsDockedChanged -= OnResultIsDockedChanged;
				_resultCollection = null;
			}

			FenmeVio.Controls.EventBindings.Clear(toolStripButtonImportData);
			FenmeVio.Controls.EventBindings.Clear(toolStripDropDownButtonClearData);

			if (_measurement != null)
			{
                if (_measurementUiModel.Results != null)
                    _measurementUiModel.Results.OnShowDataGrid -= Result_OnShowDataGrid;
				
				// Only this method disposes the display control; ConnectResultUiModel just
				// disconnects it and removes it from the panel.
				_displayControl?.Dispose();
				_displayControl = null;

                _measurement.ContextRecord.ValidFlags.ValueChanged -= ValidFlags_ValueChanged;
				_measurement.IsVisibleChanged -= MeasurementOnIsVisibleChanged;
				_measurement.DataVisibleChanged -= MeasurementOnDataVisibleChanged;
				_measurement = null;
			}

			DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLocked_ValueChanged;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			filmstrip1.Invalidate(true);
			// The notes column takes up whatever width the other columns leave, so it is
			// recomputed on every resize.
			SetNotesColumnWidth();
		}

		/// <summary>
		/// Builds the text drawn over the empty graph area. It starts with Graph's base message; if
		/// the collection has no results it adds the no-results error, otherwise it adds an error
		/// for any non-zero context validity flags. For example, an empty base message with results
		/// present and flags of 0 draws nothing.
		/// </summary>
		void panelGraph_Paint(object sender, PaintEventArgs e)
		{
			if (_measurement != null)
			{
				var composedMessage = new StringBuilder(Graph.ComposeBaseMessage(_measurement));

				string errorMessage = string.Empty;
				// A null collection falls through to the flag check rather than the no-results
				// message.
				if (_resultCollection != null && _resultCollection.Count == 0)
				{
					errorMessage = OmUtils.ComposeErrorMessage(ContextValidityFlags.NoResults, string.Empty);
				}
				else
				{
					var contextRecord = _measurement.ContextRecord;
                    if (contextRecord != null)
                    {
                        var contextValidFlags = contextRecord.ValidFlags.Value;
					    if (contextValidFlags != 0)
						    errorMessage = OmUtils.ComposeErrorMessage(contextValidFlags, contextRecord.RequiredContextOption.Value);
                    }
				}

				if (!string.IsNullOrEmpty(errorMessage))
				{
					// A line break goes in only when a base message comes before the error.
					if (composedMessage.Length > 0)
						composedMessage.AppendLine();
					composedMessage.Append(errorMessage);
				}

				// Nothing is drawn while the undocked label fills the panel, so the two texts
				// never overlap.
				if (composedMessage.Length > 0 && ! labelUndocked.Visible )
				{
					Rectangle bounds = panelGraph.ClientRectangle;
					Utility.DrawInvalidText(bounds, Font.FontFamily, composedMessage.ToString(), e.Graphics, ref messageFontSize);
				}
			}
		}

		/// <summary>
		/// A docked active result is shown in panelGraph. An undocked one has its floating window
		/// brought forward while the panel shows the undocked label.
		/// </summary>
		private void ResultCollection_ActiveResultChanged(ResultBase result)
		{
			PrimaryResultUiModel uiModel;
			if (result.IsDocked)
			{
				uiModel = _measurementUiModel.Results.FindModel(result.ResultKind);
				ConnectResultUiModel(uiModel);
			}
			else
			{
				var window = _undockedWindows.FirstOrDefault(w => Equals(w.Model.PrimaryResult, result));

				if (window != null)
				{
					window.BringToFront();
				}

				ConnectResultUiModel(null);
			}
		}

		/// <summary>
		/// A null or undocked model shows the label and takes the display control out of the panel,
		/// keeping it in the field. Otherwise the factory gets the current control, which it may
		/// return again. Nothing happens when the same instance already shows the same result. In
		/// every other case the old control is disconnected, swapped if it is a new instance,
		/// connected and handed to the toolbar.
		/// </summary>
		private void ConnectResultUiModel(PrimaryResultUiModel primaryResultUiModel)
		{
			// A null model counts as undocked, for example when the active result has no matching
			// model.
			var undocked = primaryResultUiModel == null || !primaryResultUiModel.PrimaryResult.IsDocked;
			labelUndocked.Visible = undocked;

			if (undocked)
			{
				graphToolbar.ActivateResult(null);

				if (_displayControl != null)
				{
					_displayControl.Disconnect();
					panelGraph.Controls.Remove(_displayControl);
				}
				return;
			}

			var result = primaryResultUiModel.PrimaryResult;

			var newControl = DalleVex.FenmeVio.UiModel.ResultControlsUiModel.CreateDisplayControl(result, _displayControl);
			if (newControl.Equals(_displayControl) && _displayControl != null && _displayControl.Result == result)
			{
				// no change
				return;
			}

			// normally, when shifting from some multi-graph display
			// like the multi-addded level Results to a stereo Result, the Uimodel needs to be disconnected before
			// its laid out. But when the result type is completely changing (going from OscilloscopeResult to FtdoaMTFResult)then
			// the old one needs to be disconnected first.
			if (_displayControl != null)
			{
				_displayControl.Disconnect();
			}

			// Always remove it, same type or not. Handles scenario where no "new" controls but 2 old ones.
			// Done in this order so size doesn't become all weird
			if (!newControl.Equals(_displayControl))
			{
				if(_displayControl != null)
					panelGraph.Controls.Remove(_displayControl);

				_displayControl = newControl;
				_displayControl.Dock = DockStyle.Fill;
				panelGraph.Controls.Add(_displayControl);
			}

			// doit
			_displayControl.Connect(primaryResultUiModel, false);

            // Puts back a reused control that the undocked branch removed from panelGraph but kept
            // in _displayControl.
            if (!panelGraph.Controls.Contains(_displayControl))
            {
                panelGraph.Controls.Add(_displayControl);
            }

            graphToolbar.ActivateResult(_displayControl);
		}

		public bool DockOnClose => true;
		/// <summary>
		/// Matches a model by its primary result or by that result's secondary result; returns null
		/// when neither matches.
		/// </summary>
		private PrimaryResultUiModel FindUiModel(ResultBase result)
		{
			return _measurementUiModel.Results
				.FirstOrDefault(uimodel => uimodel.PrimaryResult == result || uimodel.PrimaryResult.SecondaryResult == result);
		}

		/// <summary>
		/// Handler for ResultCollection.OnResultsRemoved
		/// </summary>
		/// <param name="results"></param>
		private void ResultsRemoved(IEnumerable<ResultBase> results)
		{
			// A result shown in panelGraph releases the toolbar and disconnects its control, which
			// stays in the panel. Any other result has its floating window closed, if it has one.
			foreach (var result in results)
			{
				if (_displayControl != null && result.Equals(_displayControl.Result))
				{
                    graphToolbar.ActivateResult(null);
					_displayControl.Disconnect();
				}
				else
				{
					var window = _undockedWindows.FirstOrDefault(w => Equals(w.Model.PrimaryResult, result));
					if (window != null)
						window.Close();
					_undockedWindows.Remove(window);
				}
			}
		}

		/// <summary>
		/// Locking the project also locks the notes column, and the grid is rebuilt so the per-cell
		/// locks follow the new state.
		/// </summary>
		private void ProjectLocked_ValueChanged(object sender, EventArgs e)
		{
			graphToolbar.SetToolbarState();
			apSpread1_Sheet1.Columns[COLUMN_NOTES].Locked = DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value;
			UpdateDataSetGrid(false);
		}

		public bool ToolbarVisible
		{
			get { return toolbarVisible; }
			set
			{
				toolbarVisible = value;
				graphToolbar.Visible = value;
			}
		}

		/// <summary>
		/// Cancelling keeps the window object alive so Result_OnShowDataGrid can show it again; the
		/// owning form is reactivated after the hide.
		/// </summary>
		private void dataGridWindow_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			_dataGridWindow.Hide();
			FindForm()
				?.Activate();
		}

		/// <summary>
		/// Follows the measurement's IsActive state, hiding or restoring both the data grid window
		/// and the floating windows.
		/// </summary>
		private void MeasurementOnIsVisibleChanged(object sender, EventArgs eventArgs)
		{
			SetDataGridState(_measurement.IsActive);
			ShowWindows(_measurement.IsActive);
		}

		/// <summary>
		/// Saves the visibility read before any change. For example, going inactive while the grid
		/// is shown hides it and saves true. Going active later finds true, shows the window again
		/// and saves false, because the window was hidden at the start of that call.
		/// </summary>
		private void SetDataGridState(bool active)
		{
			if (_dataGridWindow == null)
			{
				return;
			}

			var visible = _dataGridWindow.Visible;

			if (!active && visible)
			{
				_dataGridWindow.Hide();
			}
			else
			{
				object value;
				if (!_measurement.TryGetExtraStateValue(DataGridVisible, out value))
				{
					value = false;
				}

				if ((bool)value)
				{
					_dataGridWindow.Show();
				}
			}

			_measurement.SetExtraStateValue(DataGridVisible, visible);
		}

		/// <summary>
		/// Creates the window on first request, shows it owned by the main form when hidden, and
		/// otherwise brings it forward.
		/// </summary>
		private void Result_OnShowDataGrid(object sender, EventArgs e)
		{
			if (_dataGridWindow == null)
			{
				ConnectDataGrid();
			}

			if (!_dataGridWindow.Visible)
			{
				_dataGridWindow.Show(InstanceMgr.MainForm);
			}
			else
			{
				_dataGridWindow.BringToFront();
			}
		}

		/// <summary>
		/// The setter changes both dividers, but the getter reports only the toolbar divider.
		/// </summary>
		public bool ToolbarDividerVisible
		{
			get { return horizontalDividerToolbar.Visible; }
			set
			{
				horizontalDividerToolbar.Visible = value;
				horizontalDividerFilmstrip.Visible = value;
			}
		}

		private void toolStripButtonHideDataSets_Click(object sender, EventArgs e)
		{
			_measurement.DataSetsGridVisible = false;
		}

		private void toolStripButtonShowDataSets_Click(object sender, EventArgs e)
		{
			_measurement.DataSetsGridVisible = true;
		}

		/// <summary>
		/// The drop-down is rebuilt on every opening. The old items lose their handler first, and
		/// the list starts with DataSet.All followed by each data set in index order. enableChecked
		/// becomes true as soon as one data set is unchecked; for example, three sets with the
		/// second unchecked stop the scan at index 1.
		/// </summary>
		private void toolStripDropDownButtonClearData_DropDownOpening(object sender, EventArgs e)
		{
			Utility.ClearToolStripItems(toolStripDropDownButtonClearData.DropDownItems, menuButtonItemClearData_Activate);
			var dataSets = new List<DataSet> { DataSet.All };
			for (int i = 0; i < _resultCollection.DataSetCount; i++)
			{
				dataSets.Add(_resultCollection.GetDataSet(i));
			}

			// Looks for any unchecked data set.
			var enableChecked = false;
			for (int i = 0; i < _resultCollection.DataSetCount && !enableChecked; i++)
			{
				var ds = _resultCollection.GetDataSet(i);
				if (!_resultCollection.GetDataSetEnabled(ds))
					enableChecked = true;
			}

			Utility.PopulateDataSetToolStripDropDown(toolStripDropDownButtonClearData.DropDownItems,
				dataSets, menuButtonItemClearData_Activate, enableChecked, enableChecked);
		}

		/// <summary>
		/// A DataSet tag means a single set or All was picked. Any other tag is text compared,
		/// ignoring case, with Resources.CheckedDataSets to choose between the checked and the
		/// unchecked sets. Shared data switches to a different confirmation text, nothing is
		/// cleared unless the user answers Yes, and only APException is caught and reported.
		/// </summary>
		private void menuButtonItemClearData_Activate(object sender, EventArgs e)
		{
			try
			{
				// Cast the generic object to a ToolStripItem.
				var toolStripItem = (ToolStripItem)sender;

				string strFormat;
				DataSet[] ds;
				// Check if the tag is a DataSet, which occurs when the 'sub' button (with the specific dataset names) is clicked.
				if (toolStripItem.Tag is DataSet)
				{
					// Cast the tag to a DataSet, which occurs when the 'sub' button (with the specific dataset names) is clicked.
					var dataSet = (DataSet)toolStripItem.Tag;
					// For All the shared-data check is skipped and the plain confirmation is used.
					var currentString = dataSet.IsAll ? UserModelResources.AreYouSureYouWantToClearDataX :
						(_resultCollection.IsDataSetShared(dataSet) ? UserModelResources.ConfirmDeleteSharedData : UserModelResources.AreYouSureYouWantToClearDataX);

					strFormat = string.Format(currentString, dataSet.IsAll ? UserModelResources.AllDataSets : dataSet.Name);
					ds = new DataSet[1];
					ds[0] = dataSet;
				}
				else
				{
					// Check if the STRING of the text is either "Checked dataset" or "UnChecked dataset"
					// This case occurs only when the 'main' button (which clears the checked or unchecked data sets) is clicked.
					var enableChecked = string.Equals(toolStripItem.Tag.ToString(), Resources.CheckedDataSets, StringComparison.InvariantCultureIgnoreCase);
					// Collects every set whose enabled state matches the chosen side and joins
					// their names. For example, checked sets A and C give "A, C" in the prompt.
					var datasets = new List<DataSet>();
					var sb = new StringBuilder();
					var sharedData = false;

					for (int i = 0; i < _resultCollection.DataSetCount; i++)
					{
						var dataSet = _resultCollection.GetDataSet(i);
						if (_resultCollection.GetDataSetEnabled(dataSet) == enableChecked)
						{
							datasets.Add(dataSet);
							sharedData |= _resultCollection.IsDataSetShared(dataSet);
							if (sb.Length > 0)
								sb.Append(", ");
							sb.Append(dataSet.Name);
						}
					}

					// Build up the confirmation string.
					var currentString = sharedData ? UserModelResources.ConfirmDeleteSharedData : UserModelResources.AreYouSureYouWantToClearDataX;

					strFormat = string.Format(currentString, sb);
					ds = datasets.ToArray();
				}

				// Ask to clear the DataSet(s).
				if (System.Windows.Forms.MessageBox.Show(this, strFormat, Resources.DeleteTitle, MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{

					// Clears from the last selected set back to the first.
					foreach (var dataSet in Enumerable.Reverse(ds))
					{
						_resultCollection.ClearData(dataSet);
					}


				}
			}
			catch (APException ex)
			{
				ErrorService.ReportError(ex);

			}
		}

		/// <summary>
		/// Data set changes rebuild the grid and scroll to the last row if rows were added.
		/// </summary>
		private void ResultCollectionOnDataSetInfoChanged(object sender, EventArgs eventArgs)
		{
			UpdateDataSetGrid(true);
		}

		/// <summary>
		/// Rebuilds the grid rows from the collection. Data sets whose name contains "Custom"
		/// (case-sensitive) get no row; for example, five sets with two custom ones give three
		/// rows. Each row's Tag holds its DataSet, so the edit handlers never rely on row indexes.
		/// </summary>
		private void UpdateDataSetGrid(bool makeLastRowVisible)
		{
			if (!_measurement.CanAppend)
			{
				return;
			}

			var size = _resultCollection.DataSetCount;

			// For the following count which rows we display.
			var rowsToDisplay = size;

			for (int i = 0; i < _resultCollection.DataSetCount; i++)
			{
				if (_resultCollection.GetDataSet(i).Name.Contains("Custom"))
					rowsToDisplay--;
			}

			// Scrolling happens only when the row count grows, for example from 3 rows to 4, not
			// when it stays the same.
			makeLastRowVisible &= rowsToDisplay > apSpread1_Sheet1.RowCount;

			apSpread1_Sheet1.RowCount = rowsToDisplay;
			var locked = DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value;
			var canClearOrExportData = _resultCollection.CanClearOrExportData;
			toolStripButtonExportData.Enabled = canClearOrExportData;
			dataFileToolStripMenuItem.Enabled = canClearOrExportData;

			// When any result can export WAV files, the Export drop-down replaces the plain Export
			// button; its Data File item shares the button's enabled state.
			var canExportToWav = this._resultCollection.Any(r => r.CanExportWav);
			toolStripButtonExportData.Visible = !canExportToWav;
			toolStripDropDownButtonExport.Visible = canExportToWav;

			toolStripButtonDataSettings.Enabled = _resultCollection.Count > 0 && !locked;
			toolStripButtonCheckAll.Enabled = apSpread1_Sheet1.RowCount > 0 && !locked;
			toolStripButtonUncheckAll.Enabled = apSpread1_Sheet1.RowCount > 0 && !locked;

			int currentRow = 0;
			for (int i = 0; i < size; i++)
			{
				var dataSet = _resultCollection.GetDataSet(i);
				if (dataSet.Name.Contains("Custom"))
					continue;

				apSpread1_Sheet1.Rows[currentRow].Tag = dataSet;
				apSpread1_Sheet1.Cells[currentRow, COLUMN_CHECK].Value = _resultCollection.GetDataSetEnabled(dataSet);

				var locked2 = _resultCollection.GetDataSetActive(dataSet);
				// The check box is read-only while the project is locked, while the data set is
				// not active, or while the collection forbids editing.
				apSpread1_Sheet1.Cells[currentRow, COLUMN_CHECK].Locked = locked || !locked2 || !_resultCollection.CanEditDataSets;


				// The name comes from the collection index i, while the other cells use the
				// DataSet object.
				apSpread1_Sheet1.Cells[currentRow, COLUMN_DATASET].Text = _resultCollection.GetDataSetName(i);

				var time = _resultCollection.GetTimestamp(dataSet);

				// DateTime.MinValue marks a data set without a timestamp; its Time cell is
				// left empty.
				if (!time.Equals(DateTime.MinValue))
				{
					apSpread1_Sheet1.Cells[currentRow, COLUMN_TIME].Text = time.ToString("G");
				}
				else
				{
					apSpread1_Sheet1.Cells[currentRow, COLUMN_TIME].Text = string.Empty;
				}

				apSpread1_Sheet1.Cells[currentRow, COLUMN_NOTES].Text = _resultCollection.GetDataSetNotes(dataSet);
				apSpread1_Sheet1.Cells[currentRow, COLUMN_NOTES].Locked = locked || !_resultCollection.CanEditDataSets;

				currentRow++;
			}

			// These two widths are fitted to their content first, because the notes width is
			// derived from them.
			apSpread1_Sheet1.Columns[COLUMN_DATASET].Width = FenmeVio.Forms.FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, COLUMN_DATASET);
			apSpread1_Sheet1.Columns[COLUMN_TIME].Width = FenmeVio.Forms.FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, COLUMN_TIME);
			SetNotesColumnWidth();

			if (makeLastRowVisible)
			{
				// Scrolls so that the last row is in view.
				apSpread1.ShowCell(0, 0, apSpread1_Sheet1.RowCount - 1, 1, FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
			}
		}

		/// <summary>
		/// Gives the notes column the client width minus the columns before it and two scroll bar
		/// widths, but never less than its label width. For example, 719 - (24 + 100 + 120) - 2 *
		/// 17 = 441.
		/// </summary>
		private void SetNotesColumnWidth()
		{
			float width = apSpread1.ClientSize.Width;
			for (int i = 0; i < COLUMN_NOTES; i++)
			{
				width -= apSpread1_Sheet1.Columns[i].Width;
			}
			width -= SystemInformation.VerticalScrollBarWidth * 2;

			apSpread1_Sheet1.Columns[COLUMN_NOTES].Width = Math.Max(width, FenmeVio.Forms.FarpointCells.GetColumnWidthWithLabel(apSpread1_Sheet1, COLUMN_NOTES));
		}

		/// <summary>
		/// Only the notes column writes back; the row's Tag maps it to its data set.
		/// </summary>
		private void ApSpread1OnCustomEditModeOff(object sender, APSpread.EditModeOffEventArgs e)
		{
			if (e.Column == COLUMN_NOTES)
			{
				var dataSet = (DataSet)apSpread1_Sheet1.Rows[e.Row].Tag;
				_resultCollection.SetDataSetNotes(dataSet, e.Text);
			}
		}

		/// <summary>
		/// Only clicks in the check column update the collection, which takes the cell's current
		/// value as the data set's enabled state.
		/// </summary>
		private void apSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			if (e.Column == COLUMN_CHECK)
			{
				var dataSet = (DataSet)apSpread1_Sheet1.Rows[e.Row].Tag;
				var enabled = (bool)apSpread1_Sheet1.Cells[e.Row, e.Column].Value;
				_resultCollection.SetDataSetEnabled(dataSet, enabled);
			}
		}

		private void MeasurementOnDataVisibleChanged(object sender, EventArgs eventArgs)
		{
			UpdateDataVisible();
		}
		/// <summary>
		/// Column indexes match the four columns set up in InitializeComponent. SetNotesColumnWidth
		/// adds up every column before COLUMN_NOTES, so notes must stay last.
		/// </summary>
		private const int COLUMN_CHECK = 0;
		private const int COLUMN_DATASET = 1;
		private const int COLUMN_TIME = 2;
		private const int COLUMN_NOTES = 3;
		/// <summary>
		/// Divider plus tool strip plus four header-row heights; with the designer sizes that is 2
		/// + 25 + 4 * 23 = 119.
		/// </summary>
		private int MinDataHeight
		{
			get
			{
				var height = horizontalDividerDataSets.Height + apToolStrip1.Height;
				height += (int)apSpread1_Sheet1.ColumnHeader.Rows[0].Height * 4;
				return height;
			}
		}

		/// <summary>
		/// -1 until a height is recorded; it keeps the splitter height the grid had before it was
		/// hidden.
		/// </summary>
		private int _lastDataHeight = -1;

		/// <summary>
		/// While the grid is visible its current height is recorded before anything changes.
		/// Showing restores that height, or MinDataHeight if none was recorded; hiding shrinks the
		/// panel to the height of its tool strip.
		/// </summary>
		private void UpdateDataVisible()
		{
			if (!_measurement.CanAppend)
			{
				return;
			}

			if (apSpread1.Visible)
			{
				_lastDataHeight = panelData.Height;
			}

			apSplitter1.Visible = _measurement.DataSetsGridVisible;
			toolStripButtonHideDataSets.Visible = _measurement.DataSetsGridVisible;
			toolStripButtonShowDataSets.Visible = !_measurement.DataSetsGridVisible;
			horizontalDividerDataSets.Visible = _measurement.DataSetsGridVisible;
			apSpread1.Visible = _measurement.DataSetsGridVisible;

			if (_measurement.DataSetsGridVisible)
			{
				panelData.Height = _lastDataHeight > 0 ? _lastDataHeight : MinDataHeight;
			}
			else
			{
				panelData.Height = apToolStrip1.Height;
			}
		}

		private void toolStripButtonImportData_Click(object sender, EventArgs e)
		{
			using (var dialog = new ImportDataDialog(_resultCollection.ImportExportResultsList, _resultCollection.ImportData))
				dialog.ShowDialog(FindForm());
			// The main form is brought forward after the modal dialog closes.
			InstanceMgr.MainForm.BringToFront();
		}

		private void toolStripButtonExportData_Click(object sender, EventArgs e)
		{
			using (var dialog = new ExportDataDialog(_resultCollection.ImportExportResultsList))
				dialog.ShowDialog(FenmeVio.Forms.FormExtensions.FindOwnerForm(this));
			InstanceMgr.MainForm.BringToFront();
		}

		private void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			helpContextProvider.ShowHelp(apSpread1);
		}

		/// <summary>
		/// The updates are wrapped in a MultipleChangeWrapper. The loop covers every data set,
		/// including the "Custom" ones that have no grid row.
		/// </summary>
		private void toolStripButtonCheckAll_Click(object sender, EventArgs e)
		{
			using (DalleVex.FenmeVio.State.Facade.OmManager.Instance.MultipleChangeWrapper)
			{
				for (int i = 0; i < _resultCollection.DataSetCount; i++)
				{
					_resultCollection.SetDataSetEnabled(_resultCollection.GetDataSet(i), true);
				}
			}
		}

		private void toolStripButtonUncheckAll_Click(object sender, EventArgs e)
		{
			using (DalleVex.FenmeVio.State.Facade.OmManager.Instance.MultipleChangeWrapper)
			{
				for (int i = 0; i < _resultCollection.DataSetCount; i++)
				{
					_resultCollection.SetDataSetEnabled(_resultCollection.GetDataSet(i), false);
				}
			}
		}

		private void GraphPanel_SizeChanged(object sender, EventArgs e)
		{
			filmstrip1.UpdateHeight();
		}

		/// <summary>
		/// Showing makes each floating window invisible first and then shows it owned by this
		/// panel. Hiding also hides the data grid window and closes the display control's dialogs.
		/// </summary>
		public void ShowWindows(bool show)
		{
			if (show)
			{
				foreach (FloatingGraphWindow floater in _undockedWindows)
				{
					floater.Visible = false;        // To get around the first time flickering problem.
					floater.Show(this);
				}
			}
			else
			{
				_dataGridWindow?.Hide();

				_displayControl?.CloseDialogs();

				foreach (FloatingGraphWindow floater in _undockedWindows)
					floater.Hide();
			}
		}

		private void toolStripButtonDataSettings_Click(object sender, EventArgs e)
		{
			// Same dialog as Export, opened with the extra flag set to true.
			using (var dialog = new ExportDataDialog(_resultCollection.ImportExportResultsList, true))
				dialog.ShowDialog(FenmeVio.Forms.FormExtensions.FindOwnerForm(this));
		}

		private void exportWavFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogService.Instance.ShowExportResultsToWavDialog(_resultCollection.ActiveResult);
		}

		/// <summary>
		/// Create a floating graph window to house the display control.
		/// </summary>
		/// <param name="uiModel">The model to be moved to the new graph window.</param>
		private FloatingGraphWindow CreateFloatingWindow(PrimaryResultUiModel uiModel)
		{
			var result = uiModel.PrimaryResult;
			// The window id is "Result_" followed by the result kind's GUID, and it is passed
			// together with the result's preference type.
			var id = "Result_" + result.ResultKind.ResultGuid;
			var window = new FloatingGraphWindow(id, result.ResultParameters.PrefType)
			{
				Text = uiModel.PrimaryResultsName.Value,
				ShowIcon = false
			};
			window.Connect(uiModel);
			// The window is shown at once, owned by this panel, so undocked results appear as soon
			// as they are connected.
			window.Show(this);
			return window;
		}

		#region Dispose

		private bool disposed = false;

		/// <summary>
		/// The disposed flag makes repeat calls do nothing. Managed cleanup runs only when
		/// disposing, Disconnect included, and base.Dispose runs in finally even if that cleanup
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
							components = null;
						}

						apSpread1.CustomEditModeOff -= ApSpread1OnCustomEditModeOff;

						if (imageManager != null)
						{
							imageManager.Dispose();
							imageManager = null;
						}

						Disconnect();

						// The Clear Data items are cleared here because they still carry this
						// panel's click handler.
						Utility.ClearToolStripItems(toolStripDropDownButtonClearData.DropDownItems, menuButtonItemClearData_Activate);
					}

					disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			this.helpContextProvider = new DalleVex.Components.HelpContextProvider(this.components);
			this.labelUndocked = new System.Windows.Forms.Label();
			this.graphToolbar = new DalleVex.FenmeVio.Controls.GraphToolbar();
			this.filmstrip1 = new DalleVex.FenmeVio.Controls.Filmstrip();
			this.horizontalDividerToolbar = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.horizontalDividerFilmstrip = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.panelResults = new System.Windows.Forms.Panel();
			this.panelGraph = new System.Windows.Forms.Panel();
			this.panelData = new System.Windows.Forms.Panel();
			this.apSpread1 = new APSpread();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.apSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.horizontalDividerDataSets = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.apToolStrip1 = new DalleVex.Components.APToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButtonShowDataSets = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonCheckAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUncheckAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripDropDownButtonClearData = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripButtonHideDataSets = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonImportData = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButtonExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.dataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportWavFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButtonExportData = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDataSettings = new System.Windows.Forms.ToolStripButton();
			this.apSplitter1 = new APSplitter();
			this.imageManager = new DalleVex.Components.ImageManager(this.components);
			this.panelResults.SuspendLayout();
			this.panelGraph.SuspendLayout();
			this.panelData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.apSpread1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).BeginInit();
			this.apToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpContextProvider
			// 
			this.helpContextProvider.CustomHelpFile = null;
			// 
			// labelUndocked
			// 
			this.imageManager.SetAPImageList(this.labelUndocked, "(none)");
			this.labelUndocked.BackColor = System.Drawing.Color.Transparent;
			this.helpContextProvider.SetContextId(this.labelUndocked, 0);
			this.labelUndocked.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelUndocked.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelUndocked.Location = new System.Drawing.Point(0, 0);
			this.labelUndocked.Name = "labelUndocked";
			this.labelUndocked.Size = new System.Drawing.Size(719, 114);
			this.labelUndocked.TabIndex = 18;
			this.labelUndocked.Text = "The selected view is currently undocked.";
			this.labelUndocked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelUndocked.Visible = false;
			// 
			// graphToolbar
			// 
			this.graphToolbar.AutoSize = true;
			this.helpContextProvider.SetContextId(this.graphToolbar, 0);
			this.graphToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.graphToolbar.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.graphToolbar.Location = new System.Drawing.Point(0, 0);
			this.graphToolbar.Name = "graphToolbar";
			this.graphToolbar.Size = new System.Drawing.Size(719, 25);
			this.graphToolbar.TabIndex = 17;
			this.graphToolbar.ToolbarVisible = true;
			// 
			// filmstrip1
			// 
			this.helpContextProvider.SetContextId(this.filmstrip1, 0);
			this.filmstrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.filmstrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.filmstrip1.Location = new System.Drawing.Point(0, 143);
			this.filmstrip1.Name = "filmstrip1";
			this.filmstrip1.Size = new System.Drawing.Size(719, 122);
			this.filmstrip1.TabIndex = 14;
			this.filmstrip1.ToolbarVisible = true;
			// 
			// horizontalDividerToolbar
			// 
			this.helpContextProvider.SetContextId(this.horizontalDividerToolbar, 0);
			this.horizontalDividerToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDividerToolbar.Label = null;
			this.horizontalDividerToolbar.Location = new System.Drawing.Point(0, 25);
			this.horizontalDividerToolbar.Name = "horizontalDividerToolbar";
			this.horizontalDividerToolbar.Size = new System.Drawing.Size(719, 2);
			this.horizontalDividerToolbar.TabIndex = 19;
			this.horizontalDividerToolbar.TabStop = false;
			this.horizontalDividerToolbar.Visible = false;
			// 
			// horizontalDividerFilmstrip
			// 
			this.helpContextProvider.SetContextId(this.horizontalDividerFilmstrip, 0);
			this.horizontalDividerFilmstrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.horizontalDividerFilmstrip.Label = null;
			this.horizontalDividerFilmstrip.Location = new System.Drawing.Point(0, 141);
			this.horizontalDividerFilmstrip.Name = "horizontalDividerFilmstrip";
			this.horizontalDividerFilmstrip.Size = new System.Drawing.Size(719, 2);
			this.horizontalDividerFilmstrip.TabIndex = 20;
			this.horizontalDividerFilmstrip.TabStop = false;
			// 
			// panelResults
			// 
			this.helpContextProvider.SetContextId(this.panelResults, 0);
			this.panelResults.Controls.Add(this.panelGraph);
			this.panelResults.Controls.Add(this.horizontalDividerFilmstrip);
			this.panelResults.Controls.Add(this.horizontalDividerToolbar);
			this.panelResults.Controls.Add(this.graphToolbar);
			this.panelResults.Controls.Add(this.filmstrip1);
			this.panelResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelResults.Location = new System.Drawing.Point(0, 0);
			this.panelResults.Name = "panelResults";
			this.panelResults.Size = new System.Drawing.Size(719, 265);
			this.panelResults.TabIndex = 21;
			// 
			// panelGraph
			// 
			this.helpContextProvider.SetContextId(this.panelGraph, 0);
			this.panelGraph.Controls.Add(this.labelUndocked);
			this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGraph.Location = new System.Drawing.Point(0, 27);
			this.panelGraph.Name = "panelGraph";
			this.panelGraph.Size = new System.Drawing.Size(719, 114);
			this.panelGraph.TabIndex = 21;
			this.panelGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGraph_Paint);
			// 
			// panelData
			// 
			this.helpContextProvider.SetContextId(this.panelData, 0);
			this.panelData.Controls.Add(this.apSpread1);
			this.panelData.Controls.Add(this.horizontalDividerDataSets);
			this.panelData.Controls.Add(this.apToolStrip1);
			this.panelData.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelData.Location = new System.Drawing.Point(0, 272);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(719, 100);
			this.panelData.TabIndex = 22;
			// 
			// apSpread1
			// 
			this.apSpread1.AccessibleDescription = "";
			this.apSpread1.AllowUserZoom = false;
			this.apSpread1.BackColor = System.Drawing.SystemColors.Control;
			this.apSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.apSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.helpContextProvider.SetContextId(this.apSpread1, HelpContext.WorkflowDataSet);
			this.apSpread1.ContextMenuStrip = this.contextMenuStrip1;
			this.apSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.apSpread1.EditModeReplace = true;
			this.apSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.apSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpread1.HorizontalScrollBar.Name = "";
			this.apSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.apSpread1.HorizontalScrollBar.TabIndex = 6;
			this.apSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.apSpread1.Location = new System.Drawing.Point(0, 27);
			this.apSpread1.Name = "apSpread1";
			this.apSpread1.RetainSelectionBlock = false;
			this.apSpread1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.apSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.apSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpread1_Sheet1});
			this.apSpread1.Size = new System.Drawing.Size(719, 73);
			this.apSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.apSpread1.TabIndex = 3;
			this.apSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.apSpread1.VerticalScrollBar.Name = "";
			this.apSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.apSpread1.VerticalScrollBar.TabIndex = 7;
			this.apSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.apSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.apSpread1.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpread1_ButtonClicked);
			// 
			// contextMenuStrip1
			// 
			this.imageManager.SetAPImageList(this.contextMenuStrip1, "(none)");
			this.helpContextProvider.SetContextId(this.contextMenuStrip1, 0);
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
			this.helpToolStripMenuItem.Text = "&Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// apSpread1_Sheet1
			// 
			this.apSpread1_Sheet1.Reset();
			this.apSpread1_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.apSpread1_Sheet1.ColumnCount = 4;
			this.apSpread1_Sheet1.RowCount = 0;
			this.apSpread1_Sheet1.ActiveRowIndex = -1;
			this.apSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = " ";
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Data Set";
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Time";
			this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Notes";
			this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.apSpread1_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
			this.apSpread1_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
			this.apSpread1_Sheet1.Columns.Get(0).Label = " ";
			this.apSpread1_Sheet1.Columns.Get(0).Locked = false;
			this.apSpread1_Sheet1.Columns.Get(0).Width = 24F;
			this.apSpread1_Sheet1.Columns.Get(1).CellType = textCellType1;
			this.apSpread1_Sheet1.Columns.Get(1).Label = "Data Set";
			this.apSpread1_Sheet1.Columns.Get(1).Locked = true;
			this.apSpread1_Sheet1.Columns.Get(2).CellType = textCellType2;
			this.apSpread1_Sheet1.Columns.Get(2).Label = "Time";
			this.apSpread1_Sheet1.Columns.Get(2).Locked = true;
			this.apSpread1_Sheet1.Columns.Get(3).CellType = textCellType3;
			this.apSpread1_Sheet1.Columns.Get(3).Label = "Notes";
			this.apSpread1_Sheet1.Columns.Get(3).Width = 200F;
			this.apSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.apSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.apSpread1_Sheet1.RowHeader.Visible = false;
			this.apSpread1_Sheet1.Rows.Default.Height = 23F;
			this.apSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.apSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.apSpread1.SetActiveViewport(0, -1, 0);
			// 
			// horizontalDividerDataSets
			// 
			this.helpContextProvider.SetContextId(this.horizontalDividerDataSets, 0);
			this.horizontalDividerDataSets.Dock = System.Windows.Forms.DockStyle.Top;
			this.horizontalDividerDataSets.Label = null;
			this.horizontalDividerDataSets.Location = new System.Drawing.Point(0, 25);
			this.horizontalDividerDataSets.Name = "horizontalDividerDataSets";
			this.horizontalDividerDataSets.Size = new System.Drawing.Size(719, 2);
			this.horizontalDividerDataSets.TabIndex = 4;
			this.horizontalDividerDataSets.TabStop = false;
			// 
			// apToolStrip1
			// 
			this.imageManager.SetAPImageList(this.apToolStrip1, "ImageManager");
			this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.ClickThrough = true;
			this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Panel3;
			this.helpContextProvider.SetContextId(this.apToolStrip1, 0);
			this.apToolStrip1.CustomImageList = null;
			this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
			this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripButtonShowDataSets,
            this.toolStripSeparator1,
            this.toolStripButtonCheckAll,
            this.toolStripButtonUncheckAll,
            this.toolStripSeparator2,
            this.toolStripDropDownButtonClearData,
            this.toolStripButtonHideDataSets,
            this.toolStripButtonImportData,
            this.toolStripDropDownButtonExport,
            this.toolStripButtonExportData,
            this.toolStripButtonDataSettings});
			this.apToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.apToolStrip1.Name = "apToolStrip1";
			this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
			this.apToolStrip1.Size = new System.Drawing.Size(719, 25);
			this.apToolStrip1.TabIndex = 0;
			this.apToolStrip1.Text = "apToolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripLabel1, -1);
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(55, 22);
			this.toolStripLabel1.Text = "Data Sets";
			// 
			// toolStripButtonShowDataSets
			// 
			this.toolStripButtonShowDataSets.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonShowDataSets.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonShowDataSets.ImageIndex = 184;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonShowDataSets, 184);
			this.toolStripButtonShowDataSets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonShowDataSets.Name = "toolStripButtonShowDataSets";
			this.toolStripButtonShowDataSets.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonShowDataSets.Click += new System.EventHandler(this.toolStripButtonShowDataSets_Click);
			// 
			// toolStripSeparator1
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonCheckAll
			// 
			this.toolStripButtonCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCheckAll.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonCheckAll.ImageIndex = 192;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonCheckAll, 192);
			this.toolStripButtonCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCheckAll.Name = "toolStripButtonCheckAll";
			this.toolStripButtonCheckAll.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonCheckAll.Text = "Check All Data Sets";
			this.toolStripButtonCheckAll.Click += new System.EventHandler(this.toolStripButtonCheckAll_Click);
			// 
			// toolStripButtonUncheckAll
			// 
			this.toolStripButtonUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonUncheckAll.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonUncheckAll.ImageIndex = 191;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonUncheckAll, 191);
			this.toolStripButtonUncheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUncheckAll.Name = "toolStripButtonUncheckAll";
			this.toolStripButtonUncheckAll.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUncheckAll.Text = "Uncheck All Data Sets";
			this.toolStripButtonUncheckAll.Click += new System.EventHandler(this.toolStripButtonUncheckAll_Click);
			// 
			// toolStripSeparator2
			// 
			this.apToolStrip1.SetImageIndex(this.toolStripSeparator2, -1);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripDropDownButtonClearData
			// 
			this.toolStripDropDownButtonClearData.ForeColor = System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonClearData, 79);
			this.toolStripDropDownButtonClearData.ImageIndex = 79;
			this.toolStripDropDownButtonClearData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonClearData.Name = "toolStripDropDownButtonClearData";
			this.toolStripDropDownButtonClearData.Size = new System.Drawing.Size(90, 22);
			this.toolStripDropDownButtonClearData.Text = "Clear Data";
			this.toolStripDropDownButtonClearData.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonClearData_DropDownOpening);
			// 
			// toolStripButtonHideDataSets
			// 
			this.toolStripButtonHideDataSets.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonHideDataSets.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonHideDataSets.ImageIndex = 181;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonHideDataSets, 181);
			this.toolStripButtonHideDataSets.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonHideDataSets.Name = "toolStripButtonHideDataSets";
			this.toolStripButtonHideDataSets.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonHideDataSets.Click += new System.EventHandler(this.toolStripButtonHideDataSets_Click);
			// 
			// toolStripButtonImportData
			// 
			this.toolStripButtonImportData.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonImportData.ImageIndex = 77;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonImportData, 77);
			this.toolStripButtonImportData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonImportData.Name = "toolStripButtonImportData";
			this.toolStripButtonImportData.Size = new System.Drawing.Size(63, 22);
			this.toolStripButtonImportData.Text = "Import";
			this.toolStripButtonImportData.Click += new System.EventHandler(this.toolStripButtonImportData_Click);
			// 
			// toolStripDropDownButtonExport
			// 
			this.toolStripDropDownButtonExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataFileToolStripMenuItem,
            this.exportWavFilesToolStripMenuItem});
			this.toolStripDropDownButtonExport.ForeColor = System.Drawing.Color.Black;
			this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonExport, 70);
			this.toolStripDropDownButtonExport.ImageIndex = 70;
			this.toolStripDropDownButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonExport.Name = "toolStripDropDownButtonExport";
			this.toolStripDropDownButtonExport.Size = new System.Drawing.Size(70, 22);
			this.toolStripDropDownButtonExport.Text = "Export";
			this.toolStripDropDownButtonExport.ToolTipText = "Export data file or .WAV file(s)";
			// 
			// dataFileToolStripMenuItem
			// 
			this.dataFileToolStripMenuItem.ImageIndex = 70;
			this.apToolStrip1.SetImageIndex(this.dataFileToolStripMenuItem, 70);
			this.dataFileToolStripMenuItem.Name = "dataFileToolStripMenuItem";
			this.dataFileToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.dataFileToolStripMenuItem.Text = "Data File...";
			this.dataFileToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonExportData_Click);
			// 
			// exportWavFilesToolStripMenuItem
			// 
			this.exportWavFilesToolStripMenuItem.ImageIndex = 40;
			this.apToolStrip1.SetImageIndex(this.exportWavFilesToolStripMenuItem, 40);
			this.exportWavFilesToolStripMenuItem.Name = "exportWavFilesToolStripMenuItem";
			this.exportWavFilesToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.exportWavFilesToolStripMenuItem.Text = ".WAV File(s)...";
			this.exportWavFilesToolStripMenuItem.Click += new System.EventHandler(this.exportWavFilesToolStripMenuItem_Click);
			// 
			// toolStripButtonExportData
			// 
			this.toolStripButtonExportData.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonExportData.ImageIndex = 70;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonExportData, 70);
			this.toolStripButtonExportData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportData.Name = "toolStripButtonExportData";
			this.toolStripButtonExportData.Size = new System.Drawing.Size(61, 22);
			this.toolStripButtonExportData.Text = "Export";
			this.toolStripButtonExportData.Click += new System.EventHandler(this.toolStripButtonExportData_Click);
			// 
			// toolStripButtonDataSettings
			// 
			this.toolStripButtonDataSettings.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonDataSettings.ImageIndex = 2;
			this.apToolStrip1.SetImageIndex(this.toolStripButtonDataSettings, 2);
			this.toolStripButtonDataSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDataSettings.Name = "toolStripButtonDataSettings";
			this.toolStripButtonDataSettings.Size = new System.Drawing.Size(96, 22);
			this.toolStripButtonDataSettings.Text = "Data Settings";
			this.toolStripButtonDataSettings.ToolTipText = "Edit data settings for the sequencer API";
			this.toolStripButtonDataSettings.Click += new System.EventHandler(this.toolStripButtonDataSettings_Click);
			// 
			// apSplitter1
			// 
			this.apSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
			this.helpContextProvider.SetContextId(this.apSplitter1, 0);
			this.apSplitter1.CustomColor = System.Drawing.Color.Empty;
			this.apSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.apSplitter1.Location = new System.Drawing.Point(0, 265);
			this.apSplitter1.Name = "apSplitter1";
			this.apSplitter1.Size = new System.Drawing.Size(719, 7);
			this.apSplitter1.TabIndex = 23;
			this.apSplitter1.TabStop = false;
			// 
			// GraphPanel
			// 
			this.AutoSize = true;
			this.helpContextProvider.SetContextId(this, 0);
			this.Controls.Add(this.panelResults);
			this.Controls.Add(this.apSplitter1);
			this.Controls.Add(this.panelData);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Name = "GraphPanel";
			this.Size = new System.Drawing.Size(719, 372);
			this.SizeChanged += new System.EventHandler(this.GraphPanel_SizeChanged);
			this.panelResults.ResumeLayout(false);
			this.panelResults.PerformLayout();
			this.panelGraph.ResumeLayout(false);
			this.panelData.ResumeLayout(false);
			this.panelData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.apSpread1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).EndInit();
			this.apToolStrip1.ResumeLayout(false);
			this.apToolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
