/*
 * Hosts the bench-mode monitor area: a scope/FFT table on top, a two-column grid of meter monitors
 * below, and a hidden host for docked signal monitor windows. Connect binds the panel to a
 * project's bench mode and builds every control; after that, changes to the meter collection (add,
 * remove, move, enable, show or hide) arrive as events that rebuild the grid. Grid cells are
 * filled row by row in collection order, so a cell index (row × columns + column) doubles as the
 * meter's index in the collection. Closing, dragging and menu clicks change the collection, and
 * the collection's events then update the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.AppServices;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Core;

using DalleVex.Om.Common;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Forms
{
	internal partial class MonitorPanel : UserControl, IInputSignalMonitorDockHost
	{
		/// <summary>
		/// Add-meter menu groups, shared by every panel and filled once on first use by
		/// CreateAndSortMonitorTypes. Each group is sorted by name.
		/// </summary>
		private static readonly List<BenchModeMeterType> MeterMonitorTypes = new List<BenchModeMeterType>();
		private static readonly List<BenchModeMeterType> DcxTypes = new List<BenchModeMeterType>();
		private static readonly List<BenchModeMeterType> DigitalMeterTypes = new List<BenchModeMeterType>();
		/// <summary>
		/// Monitors whose model is not docked when added; OnLoad undocks them once the panel is
		/// visible and then empties the list.
		/// </summary>
		private readonly List<MonitorContainerControl> _monitorsToUndock = new List<MonitorContainerControl>();

		/// <summary>
		/// Border pen for the placeholder boxes drawn in empty or undocked cells; disposed in
		/// Dispose.
		/// </summary>
		private Pen _meterBorderPen;
		/// <summary>
		/// Created on first use by CellMessageFont and disposed in Dispose.
		/// </summary>
		private Font _cellMessageFont;

		private BenchMode _benchMode;
		/// <summary>
		/// Signal path context whose input settings drive the add-meter menus; the handlers hooked
		/// on them in Connect are removed in Dispose.
		/// </summary>
		private SignalPathSetupContext _setup;
		/// <summary>
		/// Host for docked signal monitor windows. It is created in Connect and stays hidden, so a
		/// window counts as visible only while it is outside this container.
		/// </summary>
		private SignalMonitorContainerControl monitorContainer;
		
		/// <summary>
		/// Cursor image of the monitor being dragged, built in BeginDragItem and released when the
		/// drop completes or the panel is disposed.
		/// </summary>
		private Cursor _dragCursor;
		private IContainer components;
		private ToolStripSeparator toolStripSeparatorMonitors;
		private ToolStripButton toolStripButtonStartSignalMonitor;
		private APToolStrip apToolStripMonitors;
		private Panel panel1;
		private HorizontalDivider horizontalDivider1;
		private Panel panelMeterMonitors;
		private APContextMenuStrip apContextMenuStrip1;
		private APSplitter apSplitterMonitors;
		private Panel panelScopeFft;
		private ApTableLayoutPanel tableLayoutPanel1;
		private ApTableLayoutPanel tableLayoutPanelScopeFft;
		private ToolStripButton toolStripButtonHideShowXY;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonRegulate;
		private APToolStrip apToolStripMeters;
		private ToolStripDropDownButton toolStripDropDownButtonMeterMonitors;
		private ToolStripSeparator toolStripSeparatorMeters;
		private ToolStripButton toolStripButtonSaveMonitorMeterData;
		private ToolStripButton toolStripButtonHideShowMeters;

		public MonitorPanel()
		{
			InitializeComponent();
			_meterBorderPen = new Pen(Color.Black, 2);
			// Keeps either side of the splitter at least 200 pixels.
			apSplitterMonitors.MinSize = 200;

			DockOnClose = true;
		}

		/// <summary>
		/// Must run once before the panel is shown: every later handler reads _benchMode and _setup
		/// set here. Scope and FFT monitors go to the upper table; one MeterMonitorModel per
		/// existing meter goes to the grid, in collection order, so grid positions match collection
		/// indices.
		/// </summary>
		public void Connect(ProjectFile project)
		{
			_benchMode = project.BenchMode;
			_setup = _benchMode.SignalPathSetup.ContextRecord;
			// The add-meter menus depend on which connector each input uses, so a change to any
			// input's connector rebuilds them.
			foreach (SignalPathInputConnectorSettingsKind inputSetting in _setup.InputSettings)
			{
				((IScalarKind)inputSetting.EffectiveInputConnector).ValueChanged += EffectiveInputConnectorOnValueChanged;
			}

			_benchMode.MeterCollection.Added += BenchModeOnMonitorAdded;
			_benchMode.MeterCollection.Moved += BenchModeOnMonitorMoved;
			_benchMode.MeterCollection.Removed += BenchModeOnMonitorsRemoved;
			_benchMode.MeterCollection.EnabledChanged += _benchMode_MonitorsEnabledChanged;
			_benchMode.MeterCollection.MetersVisibleChanged += MonitorsOnMetersVisibleChanged;

			// Lets the collection look up a meter's live result by type and input, or by position,
			// through the monitor controls in the grid.
			_benchMode.MeterCollection.SetResultLookup(
				keyTuple => GetMeterResult(keyTuple),
				index => GetMeterResultByIndex(index));

			_benchMode.MonitorCollection.XyMonitorsVisibleChanged += MonitorCollectionOnXyMonitorsVisibleChanged;
			apSplitterMonitors.CustomColor = UiThemeManager.Instance.Panel3Theme.HeaderBackColor;
			// Restores the splitter position saved under "Splitter" in Dispose, falling back to
			// the designer value.
			apSplitterMonitors.SplitPosition = GetPreferenceValueInt("Splitter", apSplitterMonitors.SplitPosition);

			monitorContainer = new SignalMonitorContainerControl
			{
				DockOnClick = false,
				Visible = false
			};

			Controls.Add(monitorContainer);
			// Docked signal monitor windows are placed in this hidden container; its toolbar is
			// merged into apToolStripMonitors at position 0.
			monitorContainer.CreateMonitorControls(project, this);
			monitorContainer.MergeToolbar(0, apToolStripMonitors);

			toolStripSeparatorMonitors.Visible = apToolStripMonitors.Items.Count > 2;
			toolStripButtonStartSignalMonitor.Image = _benchMode.MeterCollection.Enabled ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;

			toolStripDropDownButtonMeterMonitors.DropDownItems.Clear();
			CreateAddMonitorMenuItems(toolStripDropDownButtonMeterMonitors.DropDownItems, apContextMenuStrip1.Items);
			AddMonitorControl(null, project.ScopeMonitor);
			AddMonitorControl(null, project.FftMonitor);
			UpdateTableLayout();

			// Meters are added in index order; each AddMonitorControl takes the first empty cell,
			// so meter i ends up in cell i.
			for (int i = 0; i < _benchMode.Meters.Count; i++)
			{
				var meterResult = _benchMode.MeterCollection.GetResultKind(i);
				AddMonitorControl( meterResult, new MeterMonitorModel( meterResult));
			}
			
			UpdateTableLayout();

			// The regulate button is both shown and enabled according to the regulation method
			// setting.
			EventBindings.Set(toolStripButtonRegulate, _benchMode.AnalyzerSettings.RegulationSettingsInternal.MethodSetting, EventBindings.Type.Visible);
			EventBindings.Set(toolStripButtonRegulate, _benchMode.AnalyzerSettings.RegulationSettingsInternal.MethodSetting, EventBindings.Type.Enabled);

			UpdateXyMonitorsVisible();
			UpdateMetersVisible();
		}

		private void EffectiveInputConnectorOnValueChanged(object sender, EventArgs e)
		{
			CreateAddMonitorMenuItems(toolStripDropDownButtonMeterMonitors.DropDownItems, apContextMenuStrip1.Items);
		}

		/// <summary>
		/// Preferences are stored under the BenchMode item name, so the value read here is the one
		/// written by StorePreferenceInt.
		/// </summary>
		internal int GetPreferenceValueInt(string prefTag, int defaultValue)
		{
			return SystemPreferences.Instance.GetNamedItemPreferenceInt(nameof(BenchMode), prefTag, defaultValue);
		}

		void StorePreferenceInt(string prefTag, PreferencesType prefsType, int prefValue)
		{
			SystemPreferences.Instance.StoreNamedItemPreferenceInt(nameof(BenchMode), prefTag, prefValue, prefsType);
		}

		private static int MonitorTypeComparer(BenchModeMeterType t1, BenchModeMeterType t2)
		{
			return string.Compare(t1.Name, t2.Name, StringComparison.InvariantCulture);
		}

		/// <summary>
		/// Sorts every meter type into one of three groups by its data axis: DC reactance types,
		/// digital types, and all others. The lists are static, so this runs only while the general
		/// group is still empty.
		/// </summary>
		private static void CreateAndSortMonitorTypes()
		{
			foreach (var monitorType in BenchModeMeterType.Elements)
			{
				switch (monitorType.DataAxis)
				{
					case AxisDataType.DcReactance:
					case AxisDataType.DcxAngle:
						DcxTypes.Add(monitorType);
						break;
					case AxisDataType.IoBit:
					case AxisDataType.Bits:
					case AxisDataType.PulseWidth:
					case AxisDataType.BytesRaw:
						DigitalMeterTypes.Add(monitorType);
						break;
					default:
						MeterMonitorTypes.Add(monitorType);
						break;
				}
			}

			MeterMonitorTypes.Sort(MonitorTypeComparer);
			DcxTypes.Sort(MonitorTypeComparer);
			DigitalMeterTypes.Sort(MonitorTypeComparer);
		}

		/// <summary>
		/// Rebuilds the add-meter items in each given collection, here the toolbar drop-down and
		/// the grid's context menu. With more than one active input, each collection gets one
		/// submenu per input that has a connector, and the meter items go into those submenus.
		/// Otherwise, the items go straight into the collection with input index 0.
		/// </summary>
		private void CreateAddMonitorMenuItems(params ToolStripItemCollection[] itemsCollections)
		{
			if (MeterMonitorTypes.Count == 0)
			{
				CreateAndSortMonitorTypes();
			}

			foreach (var collection in itemsCollections)
			{
				// Disposing a ToolStripItem removes it from its owner's collection, which is what
				// lets this loop end. Handlers are detached and sub-items disposed first, so old
				// submenus leave nothing hooked.
				while (collection.Count > 0)
				{
					var item = collection[0];
					if (item is ToolStripDropDownItem tsmi)
					{
						tsmi.DropDownOpening -= toolStripDropDownButtonMeterMonitors_DropDownOpening;
						tsmi.DropDownItemClicked -= toolStripDropDownButtonMeterMonitor_DropDownItemClicked;
						while (tsmi.DropDownItems.Count > 0)
						{
							var subItem = tsmi.DropDownItems[0];
							tsmi.DropDownItems.RemoveAt(0);
							subItem.Dispose();
						}
					}
					item.Dispose();
				}
			}

			var inputIndeces = new Dictionary<ToolStripItemCollection, int> ();
			IEnumerable<ToolStripItemCollection> addMeterMonitorMenuItems = itemsCollections;
			// Example: two active inputs, one of them set to None, gives one submenu per
			// collection, tagged with the other input's setting.
			if (_setup.NumActiveInputs.Value > 1)
			{
				var addMeterMonitorMenuItemsMulti = new List<ToolStripItemCollection>();
				foreach (var items in itemsCollections)
				{
					foreach (SignalPathInputConnectorSettingsKind setting in _setup.InputSettings)
					{
						var connector = setting.EffectiveInputConnector.Value;
						if (connector == InputConnectorType.None)
						{
							continue;
						}

						var tsmi = new ToolStripMenuItem(connector.ToResourceString())
						{
							Tag = setting
						};

						tsmi.DropDownOpening += toolStripDropDownButtonMeterMonitors_DropDownOpening;
						tsmi.DropDownItemClicked += toolStripDropDownButtonMeterMonitor_DropDownItemClicked;

						items.Add(tsmi);
						addMeterMonitorMenuItemsMulti.Add(tsmi.DropDownItems);
						// Records which input each submenu's item list belongs to, so the meter
						// keys built below carry the right input index.
						inputIndeces[tsmi.DropDownItems] = setting.InputIndex;
					}
				}
				addMeterMonitorMenuItems = addMeterMonitorMenuItemsMulti;
			}
			else
			{
				foreach (var collection in addMeterMonitorMenuItems)
				{
					inputIndeces[collection] = 0;
				}
			}

			// Each list gets the general meters, a separator, the DC reactance meters, a separator
			// and the digital meters. The separators carry a meter type as their Tag, while the
			// meter items carry a BenchModeMeterKey.
			foreach (var collection in addMeterMonitorMenuItems )
			{
				var inputIndex = inputIndeces[collection];
				foreach (var type in MeterMonitorTypes)
				{
					CreateMonitorItems(collection, new BenchModeMeterKey(type, inputIndex));
				}

				var silent = new ToolStripSeparator
				{
					Tag = BenchModeMeterType.DcxOhmsMeter
				};
				collection.Add(silent);

				foreach (var type in DcxTypes)
				{
					CreateMonitorItems(collection, new BenchModeMeterKey(type, inputIndex));
				}

				var digital = new ToolStripSeparator
				{
					Tag = BenchModeMeterType.BitsMeter
				};
				collection.Add(digital);

				foreach (var type in DigitalMeterTypes)
				{
					CreateMonitorItems(collection, new BenchModeMeterKey(type, inputIndex));
				}
			}
		}

		/// <summary>
		/// The item's Tag holds the type and input index; the click handlers and
		/// UpdateAddMonitorMenuItems read it back.
		/// </summary>
		private static void CreateMonitorItems(ToolStripItemCollection items, BenchModeMeterKey meterKey)
		{
			var item = items.Add(meterKey.MeterType.Name);
			item.Tag = meterKey;
		}

		/// <summary>
		/// Sizes the grid for the current meter count and re-seats every control by its order in
		/// the Controls collection, so order there equals cell index. Example: 3 meters gives 3 / 2
		/// + 1 = 2 rows, 4 cells, with one spare cell.
		/// </summary>
		private void UpdateTableLayout()
		{
			tableLayoutPanel1.SuspendLayout();

			//Calculate the number of rows that we need;
			var newRowCount = _benchMode.Meters.Count / 2 + 1;
			if (newRowCount * tableLayoutPanel1.ColumnCount == _benchMode.Meters.Count)
			{
				//If there are going to be exactly enough cells for the monitors, 
				//add another row so the user can drag one to the last spot.
				newRowCount++;
			}

			var size = TableCellSize;
			
			//Update RowStyles list
			for (int i = tableLayoutPanel1.RowCount; i < newRowCount; i++)
			{
				tableLayoutPanel1.RowCount++;
				tableLayoutPanel1.LayoutSettings.RowStyles.Add(
					new RowStyle(SizeType.Absolute, size.Height));
			}
			
			tableLayoutPanel1.RowCount = newRowCount;
			while (tableLayoutPanel1.LayoutSettings.RowStyles.Count > newRowCount)
			{
				tableLayoutPanel1.LayoutSettings.RowStyles.RemoveAt(
					tableLayoutPanel1.LayoutSettings.RowStyles.Count - 1);
			}

			//Update Column styles list.
			var newColCount = 2;
			for (int i = tableLayoutPanel1.ColumnCount; i < newColCount; i++)
			{
				tableLayoutPanel1.ColumnCount++;
				tableLayoutPanel1.LayoutSettings.ColumnStyles.Add(
					new ColumnStyle(SizeType.Absolute, size.Width));
			}

			tableLayoutPanel1.ColumnCount = newColCount;
			while (tableLayoutPanel1.LayoutSettings.ColumnStyles.Count > newColCount)
			{
				tableLayoutPanel1.LayoutSettings.ColumnStyles.RemoveAt(
					tableLayoutPanel1.LayoutSettings.ColumnStyles.Count - 1);
			}

			foreach (Control control in tableLayoutPanel1.Controls)
			{
				var index = tableLayoutPanel1.Controls.IndexOf(control);
				var row = index / newColCount;
				var column = index % newColCount;

				// The control is made visible only while its cell is set and then given back its
				// former state, so undocked (hidden) monitors keep their slot.
				var visible = control.Visible;
				control.Visible = true;
				tableLayoutPanel1.SetCellPosition(control, new TableLayoutPanelCellPosition(column, row));
				var tableControl = tableLayoutPanel1.GetControlFromPosition(column, row);
				control.Visible = visible;
			}

			tableLayoutPanel1.ResumeLayout();
			ResizeMonitors();
			// Saving is offered only while at least one meter exists.
			toolStripButtonSaveMonitorMeterData.Enabled = _benchMode.MeterCollection.Count > 0;
		}

		/// <summary>
		/// Asks for a file and writes every meter's readings to it (a file that is there is written anew).
		/// </summary>
		private void toolStripButtonSaveMeterData_Click(object sender, EventArgs e)
		{
			using (var saveDialog = new SaveFileDialog())
			{
				Utility.InitializeFileDialogFilter(saveDialog, State.FileFilter.CsvOrXlsx.ToResourceString());
				if (saveDialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					_benchMode.MeterCollection.SaveMeterData(saveDialog.FileName, false);
				}
				catch (APException ex)
				{
					UserModel.Services.ErrorService.ReportError(ex, false);
				}
			}
		}

		private void toolStripButtonStartSignalMonitor_Click(object sender, EventArgs e)
		{
			_benchMode.Meters.Enabled = !_benchMode.Meters.Enabled;
		}

		/// <summary>
		/// Converts a collection index to a grid cell, row-major. Example: index 5 with 2 columns
		/// is row 2, column 1.
		/// </summary>
		private TableLayoutPanelCellPosition GetPosition(int index)
		{
			// row = index / columns
			var row = index / tableLayoutPanel1.LayoutSettings.ColumnCount;
			var col = index % tableLayoutPanel1.LayoutSettings.ColumnCount;
			return new TableLayoutPanelCellPosition(col, row);
		}

		/// <summary>
		/// Collects every control first, then removes them, so each index is looked up against the
		/// layout as it stood before any removal. UpdateTableLayout then moves the remaining
		/// controls up to fill the gaps.
		/// </summary>
		private void BenchModeOnMonitorsRemoved(IEnumerable<int> indeces)
		{
			var toRemove = new List<Control>();
			foreach( int index in indeces)
			{
				var pos = GetPosition(index);
				var control = tableLayoutPanel1.GetControlFromPosition(pos.Column, pos.Row);
				toRemove.Add(control);
			}

			foreach(MonitorContainerControl control in toRemove)
			{
				tableLayoutPanel1.Controls.Remove(control);
				control.Dispose();
			}
			
			UpdateTableLayout();
		}

		/// <summary>
		/// Finds the control whose model matches the moved result, then moves it to toIndex within
		/// the ordered list. Example: A, B, C with C moved to 0 gives C, A, B. The table is then
		/// cleared and refilled in that order, and each control takes the next empty cell. The
		/// clear and re-add pass through the ControlRemoved and ControlAdded handlers, which unhook
		/// and rehook the close request.
		/// </summary>
		private void BenchModeOnMonitorMoved(int toIndex, ResultKindBase elem)
		{
			var controlsSet = new List<Control>();
			var fromIndex = -1;
			Control movedControl = null;
			for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
			{
				var control = tableLayoutPanel1.Controls[i];
				if (control.Tag is SignalMonitorModelBase tag)
				{
					if (tag.IsMonitor(elem.ResultGuid.ToString()))
					{
						fromIndex = i;
						movedControl = control;
					}
				}
				controlsSet.Add(control);
			}
			controlsSet.RemoveAt(fromIndex);
			controlsSet.Insert(toIndex, movedControl);

			tableLayoutPanel1.Controls.Clear();

			foreach (var control in controlsSet)
			{
				PlaceControlInCell(control);
			}
		}

		private void BenchModeOnMonitorAdded(IEnumerable<ResultKindBase> items)
		{
			foreach (var resultKind in items)
			{
				AddMonitorControl(resultKind, new MeterMonitorModel(resultKind));
			}

			UpdateTableLayout();
		}

		/// <summary>
		/// Scope and FFT monitors get fixed cells in the upper table (scope at column 0, FFT at
		/// column 1) and no close button. Every other monitor takes the first free cell of the
		/// meter grid.
		/// </summary>
		private void AddMonitorControl(ResultKindBase monitorResult, SignalMonitorModelBase model)
		{
			var monitor = new MonitorContainerControl(monitorResult, _benchMode.SetupContext, model)
			{
				BackColor = Color.Transparent,
				Tag = model
			};
			
			if (model is FftMonitorModel)
			{
				monitor.CloseButtonVisible = false;
				monitor.Dock = DockStyle.Fill;
				tableLayoutPanelScopeFft.SetCellPosition(monitor, new TableLayoutPanelCellPosition(1, 0));
				tableLayoutPanelScopeFft.Controls.Add(monitor);
			}
			else if (model is ScopeMonitorModel)
			{
				monitor.CloseButtonVisible = false;
				monitor.Dock = DockStyle.Fill;
				tableLayoutPanelScopeFft.SetCellPosition(monitor, new TableLayoutPanelCellPosition(0, 0));
				tableLayoutPanelScopeFft.Controls.Add(monitor);
			}
			else
			{
				PlaceControlInCell(monitor);
			}

			// The monitor cannot be undocked before the panel is loaded; OnLoad does it.
			if (!model.IsDocked)
			{
				_monitorsToUndock.Add(monitor);
			}

			UpdateTableLayout();
		}

		/// <summary>
		/// Undocking runs only if the panel is visible at load; otherwise the queued monitors stay
		/// in the list.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (Visible)
			{
				foreach (var monitorContainerControl in _monitorsToUndock)
				{
					monitorContainerControl.MonitorControl.Undock();
					monitorContainerControl.Visible = false;
				}

				// Docked signal monitor windows whose state says undocked are floated as well.
				foreach (FloatableSignalMeterControl signalMeterControl in monitorContainer.MonitorControls)
				{
					if (!signalMeterControl.IsDocked)
					{
						signalMeterControl.Undock();
					}
				}

				_monitorsToUndock.Clear();
			}
		}

		/// <summary>
		/// Scans row by row and puts the control in the first empty cell. If no cell is empty,
		/// nothing is added. UpdateTableLayout keeps at least one spare cell, since 2 columns × (n
		/// / 2 + 1) rows is at least n + 1.
		/// </summary>
		private void PlaceControlInCell(Control monitor)
		{
			for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
			{
				for (int col = 0; col < tableLayoutPanel1.ColumnCount; col++)
				{
					if (tableLayoutPanel1.GetControlFromPosition(col, row) == null)
					{
						tableLayoutPanel1.SetCellPosition(monitor, new TableLayoutPanelCellPosition(col, row));
						monitor.Dock =  DockStyle.Fill;
						tableLayoutPanel1.Controls.Add(monitor);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Inverse of GetPosition: row 2, column 1 gives 2 × 2 + 1 = 5.
		/// </summary>
		private int GetIndexFromPosition(TableLayoutPanelCellPosition pos)
		{
			return (pos.Row * tableLayoutPanel1.ColumnCount) + pos.Column;
		}

		/// <summary>
		/// The cell index is the meter's index in the collection. Removing it raises Removed, whose
		/// handler disposes this control and compacts the grid.
		/// </summary>
		private void MonitorOnCloseRequested(object sender, EventArgs eventArgs)
		{
			var monitorControl = (MonitorContainerControl)sender;
			TableLayoutPanelCellPosition pos = tableLayoutPanel1.GetPositionFromControl(monitorControl);
			var resultKindIndex = GetIndexFromPosition(pos);
			_benchMode.Meters.Remove(resultKindIndex);
		}

		private void _benchMode_MonitorsEnabledChanged(object sender, EventArgs e)
		{
			toolStripButtonStartSignalMonitor.Image = _benchMode.Meters.Enabled ? Common.Controls.StaticResources.SignMonOn2 : Common.Controls.StaticResources.SignMonOff2;
		}

		/// <summary>
		/// Width is the largest of: the panel's half width less the scroll bar and twice the table
		/// margin, and each control's minimum width plus margin, with any control present also
		/// setting a floor of the per-column width less margins. Height is the tallest control
		/// minimum plus vertical margin, but at least 100. Example: an empty grid, 600 px panel,
		/// margin 6, scroll bar 17 gives 300 − 17 − 12 = 271 wide, 100 high.
		/// </summary>
		private SizeF TableCellSize
		{
			get
			{
				var minWidth = panelMeterMonitors.Width / tableLayoutPanel1.ColumnCount - tableLayoutPanel1.Margin.Horizontal * 2;
				var minHeight = 0;
				var maxHeight = 100;
				foreach (Control ctrl in tableLayoutPanel1.Controls)
				{
					minHeight = Math.Max(Math.Max(minWidth, minHeight), ctrl.MinimumSize.Width + ctrl.Margin.Horizontal);
					maxHeight = Math.Max(maxHeight, ctrl.MinimumSize.Height + ctrl.Margin.Vertical);
				}

				return new SizeF(
					Math.Max(minHeight, panelMeterMonitors.Width / 2 - SystemInformation.VerticalScrollBarWidth - tableLayoutPanel1.Margin.Horizontal * 2),
					maxHeight);
			}
		}

		/// <summary>
		/// Applies the computed cell size as absolute row heights and column widths. It does
		/// nothing before Connect, since sizing needs the bench mode.
		/// </summary>
		private void ResizeMonitors()
		{
			if (_benchMode == null)
			{
				return;
			}

			var size = TableCellSize;

			tableLayoutPanel1.SuspendLayout();

			for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
			{
				for (int col = 0; col < tableLayoutPanel1.ColumnCount; col++)
				{
					tableLayoutPanel1.LayoutSettings.RowStyles[row].SizeType = SizeType.Absolute;
					tableLayoutPanel1.LayoutSettings.RowStyles[row].Height = size.Height;
					tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
					tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = size.Width;
				}
			}
			tableLayoutPanel1.ResumeLayout();
		}

		/// <summary>
		/// Returns the control in the cell under the mouse, or null over an empty cell or outside
		/// the grid.
		/// </summary>
		private Control GetDragTargetControl(DragEventArgs e)
		{
			var pt = tableLayoutPanel1.PointToClient(new Point(e.X, e.Y));
			for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
			{
				for (int col = 0; col < tableLayoutPanel1.ColumnCount; col++)
				{
					// The container contents will be bound to the cell, but not the man container,
					// so make sure the mouse is actually within the cell.
					if (tableLayoutPanel1.GetCellRect(row, col).Contains(pt))
					{
						return tableLayoutPanel1.GetControlFromPosition(col, row);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The data is the dragged monitor's collection index, set in BeginDragItem. Dropping on
		/// its own cell does nothing; otherwise the collection move raises Moved, and
		/// BenchModeOnMonitorMoved reorders the grid.
		/// </summary>
		private void flowLayoutPanelMonitors_DragDrop(object sender, DragEventArgs e)
		{
			var ctrl = GetDragTargetControl(e);
			DisposeDragCursor();
			if (ctrl != null)
			{
				var i = (int)e.Data.GetData("MonitorDragDrop");
				var origPos = GetPosition(i);
				if (tableLayoutPanel1.GetControlFromPosition(origPos.Column, origPos.Row) == ctrl)
				{
					return;
				}
				var newPos = tableLayoutPanel1.GetPositionFromControl(ctrl);
				_benchMode.MeterCollection.Move(i, GetIndexFromPosition(newPos));
			}
		}

		private void DisposeDragCursor()
		{
			if (_dragCursor != null)
			{
				_dragCursor.Dispose();
				_dragCursor = null;
			}
		}
		/// <summary>
		/// Replaces the system drag cursor with the snapshot of the dragged monitor.
		/// </summary>
		private void flowLayoutPanelMonitors_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = false;
			Cursor.Current = _dragCursor;
		}

		/// <summary>
		/// A move is allowed only for monitor drags over an occupied cell.
		/// </summary>
		private void flowLayoutPanelMonitors_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent("MonitorDragDrop") && GetDragTargetControl(e) != null ?
				DragDropEffects.Move : DragDropEffects.None;
		}

		/// <summary>
		/// Depth-first search for the first Graph in the control or any descendant; null if there
		/// is none.
		/// </summary>
		private Graph FindGraph(Control control)
		{
			if (control is Graph graphControl )
			{
				return graphControl as Graph;
			}

			foreach (Control child in control.Controls)
			{
				if (child is Graph graphControlChild)
				{
					return graphControlChild as Graph;
				}

				var graph = FindGraph(child);
				if (graph != null)
				{
					return graph;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a drag cursor from a snapshot of the control and starts a move drag carrying its
		/// cell index. DoDragDrop runs until the drop ends, and DragDrop then handles the index.
		/// </summary>
		internal void BeginDragItem(Control dragControl)
		{
			DisposeDragCursor();
			using (var bitmap = new Bitmap(dragControl.Width, dragControl.Height))
			{
				dragControl.DrawToBitmap(bitmap, new Rectangle(0, 0, dragControl.Width, dragControl.Height));

				//Draw Graph on top of the image to prevent a blank drag graphic.
				Graph graph = FindGraph(dragControl);
				if (graph != null)
				{
					var pt = dragControl.PointToClient(graph.PointToScreen(graph.Location));

					using (var graphbmp = new Bitmap(graph.Width, graph.Height) )
					{
						using (Graphics g = Graphics.FromImage(graphbmp))
						{
							graph.Draw(g);
						}
						using (Graphics g = Graphics.FromImage(bitmap))
						{
							g.DrawImage(graphbmp, pt.X, pt.Y, graphbmp.Width, graphbmp.Height);
						}
					}
				}
				// The cursor is made from the bitmap's icon handle before the bitmap is disposed
				// at the end of the using block.
				_dragCursor = new Cursor(bitmap.GetHicon());
			}

			TableLayoutPanelCellPosition pos = tableLayoutPanel1.GetPositionFromControl(dragControl);
			tableLayoutPanel1.DoDragDrop(new DataObject("MonitorDragDrop", GetIndexFromPosition(pos)), DragDropEffects.Move);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ResizeMonitors();
		}

		/// <summary>
		/// Items tagged with a meter key add that meter for the key's input; separators and
		/// per-input submenus carry other tags and are ignored.
		/// </summary>
		private void toolStripDropDownButtonMeterMonitor_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Tag is BenchModeMeterKey tag)
			{
				_benchMode.Meters.Add(tag.MeterType, (TelviRixInputSelection)tag.InputIndex);
			}
		}

		/// <summary>
		/// Used for both tables. A cell that holds a hidden (undocked) monitor gets a restore
		/// message. Of the empty cells, only the first one, in row order, gets the add message.
		/// </summary>
		private static void DrawEmptyCellMessage(Graphics g, TableLayoutPanel table, Font font, Pen messageBorderPen, Brush textBrush)
		{
			bool drawMessage = true;
			for (int row = 0; row < table.RowCount; row++)
			{
				for (int col = 0; col < table.ColumnCount; col++)
				{
					RectangleF rect = table.GetCellRect(row, col);
					var monitor = table.GetControlFromPosition(col, row);

					//Cell contains monitor that has been undocked.
					if (monitor != null && !monitor.Visible)
					{
						DrawMessageRect(g, rect, messageBorderPen, textBrush, Resources.MonitorIsUndocked, font, ImageDescriptor.TelviRixRestoreAll);
					}
					//Empty cell...
					else if (monitor == null && drawMessage)
					{
						DrawMessageRect(g, rect, messageBorderPen, textBrush, Resources.ClickToAddMonitor, font, ImageDescriptor.TelviRixAdd);
						drawMessage = false;
					}
				}
			}
		}

		/// <summary>
		/// Draws an icon, the message and a border inset 5 px. If message, icon and 4 px do not fit
		/// across, the icon goes to the left and the text to its right. Otherwise both are
		/// centered. Example: 200 px cell, 150 px text, 16 px icon: 170 fits, so the icon's x is
		/// left + 100 − 75 − 8 = left + 17.
		/// </summary>
		private static void DrawMessageRect(Graphics g, RectangleF rect, Pen pen, Brush textBrush, string message, Font font, ImageDescriptor imageDescriptor)
		{
			var msgSize = g.MeasureString(message, font);
			var imageSize = ImageManager.Instance.ImageList.ImageSize;

			int ptX, ptY;
			RectangleF textRect;
			if (msgSize.Width + imageSize.Width + 4 > rect.Width)
			{
				ptX = (int)(rect.Left + imageSize.Width / 2f);
				ptY = (int)(rect.Top + (rect.Height / 2f) - (imageSize.Height / 2f));
				textRect = new RectangleF(rect.Left + ptX + imageSize.Width, rect.Top, rect.Width - (ptX + imageSize.Width), rect.Height);
			}
			else
			{
				ptX = (int)(rect.Left + rect.Width / 2f - msgSize.Width / 2f) - imageSize.Width / 2;
				ptY = (int)(rect.Top + (rect.Height / 2f) - (imageSize.Height / 2f));
				textRect = new RectangleF(rect.Left + (imageSize.Width / 2f), rect.Top, rect.Width, rect.Height);
			}

			ImageManager.Instance.ImageList.Draw(g, ptX, ptY, (int)imageDescriptor);
			g.DrawString(message, font, textBrush, textRect, Utility.CenterCenterFormat);

			//Draw Rectangle.
			rect.Inflate(-5, -5);
			// The graphics quality settings are restored afterward, so the rest of the paint pass
			// is unaffected.
			var oldMode = g.CompositingQuality;
			var oldSmoothingMode = g.SmoothingMode;
			g.CompositingQuality = CompositingQuality.HighQuality;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.DrawRectangle(pen, rect.Left, rect.Top, rect.Width, rect.Height);
			rect.Inflate(5, 5);

			g.CompositingQuality = oldMode;
			g.SmoothingMode = oldSmoothingMode;
		}

		/// <summary>
		/// 1.25 times the panel font, created once and reused on every paint.
		/// </summary>
		private Font CellMessageFont
		{
			get { return _cellMessageFont ?? (_cellMessageFont =
				new Font(Font.FontFamily, Font.Size * 1.25f)); }
		}
		
		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{
			DrawEmptyCellMessage(e.Graphics, tableLayoutPanel1, CellMessageFont, _meterBorderPen, Brushes.Black);
		}

		private void tableLayoutPanelScopeFft_Paint(object sender, PaintEventArgs e)
		{
			DrawEmptyCellMessage(e.Graphics, tableLayoutPanelScopeFft, CellMessageFont, _meterBorderPen, Brushes.Black);
		}

		/// <summary>
		/// Shared by both tables. A click in a cell holding an undocked monitor docks it back; a
		/// click in an empty cell opens the add-meter menu.
		/// </summary>
		private void tableLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
		{
			var tableLayout = (TableLayoutPanel)sender;
			for (int row = 0; row < tableLayout.RowCount; row++)
			{
				for (int col = 0; col < tableLayout.ColumnCount; col++)
				{
					var monitor = tableLayout.GetControlFromPosition(col, row);
					var rc = tableLayout.GetCellRect(row, col);
					if (rc.Contains(e.X, e.Y))
					{
						//restore monitor...
						if (monitor != null && !monitor.Visible)
						{
							var monitorContainer = monitor as MonitorContainerControl;
							monitorContainer?.MonitorControl.Dock();
						}
						//Show monitor context menu...
						else if (monitor == null)
						{
							apContextMenuStrip1.Show(tableLayout, e.X, e.Y);
						}
						return;
					}
					else if (monitor == null)
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Every monitor in the grid reports close requests here while it stays in the table; the
		/// hook is removed again when it leaves.
		/// </summary>
		private void tableLayoutPanel1_ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is MonitorContainerControl monitorControl)
			{
				monitorControl.CloseRequested += MonitorOnCloseRequested;
			}
		}

		private void tableLayoutPanel1_ControlRemoved(object sender, ControlEventArgs e)
		{
			if (e.Control is MonitorContainerControl monitorControl)
			{
				monitorControl.CloseRequested -= MonitorOnCloseRequested;
			}
		}

		private void apContextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			var resultKind = e.ClickedItem.Tag as BenchModeMeterKey;
			if (resultKind != null)
			{
				_benchMode.MeterCollection.Add( resultKind.MeterType,
						(TelviRixInputSelection)resultKind.InputIndex);
			}
		}

		private void toolStripButtonHideShowMeters_Click(object sender, EventArgs e)
		{
			_benchMode.Meters.MetersVisible = !_benchMode.Meters.MetersVisible;
		}

		/// <summary>
		/// Refreshes the panel when the scope/FFT area is shown or hidden.
		/// </summary>
		private void MonitorCollectionOnXyMonitorsVisibleChanged(object sender, EventArgs eventArgs)
		{
			UpdateXyMonitorsVisible();
		}

		/// <summary>
		/// The splitter is shown only while both the scope/FFT area and the meters are visible.
		/// </summary>
		private void UpdateXyMonitorsVisible()
		{
			var visible = _benchMode.MonitorCollection.XyMonitorsVisible;
			panelScopeFft.Visible = visible;
			apSplitterMonitors.Visible = visible && _benchMode.Meters.MetersVisible;
			Utility.SetHideButtonImage(visible, toolStripButtonHideShowXY, ImageDescriptor.TelviRixHideMeters, ImageDescriptor.TelviRixShowMeters, Resources.HideMonitors, Resources.ShowMonitors);
		}

		private void MonitorsOnMetersVisibleChanged(object sender, EventArgs eventArgs)
		{
			UpdateMetersVisible();
		}

		/// <summary>
		/// With meters hidden, the scope/FFT area fills the panel and the meter toolbar moves to
		/// the bottom. The BringToFront and SendToBack calls change z-order, which decides the
		/// order in which docked controls claim space.
		/// </summary>
		private void UpdateMetersVisible()
		{
			var visible = _benchMode.Meters.MetersVisible;

			panelMeterMonitors.Visible = visible;
			apSplitterMonitors.Visible = visible && _benchMode.Monitors.XyMonitorsVisible;

			panelScopeFft.Dock = visible ? DockStyle.Top : DockStyle.Fill;
			apToolStripMeters.Dock = visible ? DockStyle.Top : DockStyle.Bottom;

			if (visible)
			{
				apToolStripMeters.BringToFront();
				panelMeterMonitors.BringToFront();
				ResizeMonitors();
			}
			else
			{
				apToolStripMeters.SendToBack();
			}
			Utility.SetHideButtonImage(visible, toolStripButtonHideShowMeters, ImageDescriptor.TelviRixShowMeters, ImageDescriptor.TelviRixHideMeters, Resources.HideMeters, Resources.ShowMeters);
		}

		public bool DockOnClose { get; private set; }
		/// <summary>
		/// Docking a signal monitor window means moving it into the hidden container, which
		/// IsMonitorDocked then checks.
		/// </summary>
		void IInputSignalMonitorDockHost.DockSignalMonitor(ISignalMonitorWindow monitor)
		{
			monitorContainer.Controls.Add((Control)monitor);
		}

		public bool IsMonitorDocked(ISignalMonitorWindow monitor)
		{
			return monitorContainer.Controls.Contains((Control)monitor);
		}

		public bool IsMonitorVisible(ISignalMonitorWindow monitor)
		{
			return !IsMonitorDocked(monitor);
		}

		public void UpdateSelectedMonitor()
		{
		}

		private void apSplitter1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			ResizeMonitors();
		}

		/// <summary>
		/// Shows only meter items that can measure their input's current domain and connector; raw
		/// byte meters need a digital domain. Items without a meter key are left as they are, such
		/// as separators or per-input submenus, whose own opening event filters their entries.
		/// </summary>
		public void UpdateAddMonitorMenuItems(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.Tag is BenchModeMeterKey tag)
				{
					SignalPathInputConnectorSettingsKind inputSetting = _benchMode.SetupContext.InputSettings[tag.InputIndex];
					var domain = inputSetting.InputDomain.Value;
					var connector = inputSetting.EffectiveInputConnector.Value;
					var dataAxis = tag.MeterType.DataAxis;
					if ( dataAxis == AxisDataType.BytesRaw)
					{
						item.Visible = domain.IsDigital();
					}
					else
					{
						item.Visible = Enums.IsValid(
							tag.MeterType.DataAxis,
							domain,
							connector);
					}
				}
			}
		}

		private void toolStripDropDownButtonMeterMonitors_DropDownOpening(object sender, EventArgs e)
		{
			UpdateAddMonitorMenuItems(((ToolStripDropDownItem)sender).DropDownItems);
		}

		private void apContextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			UpdateAddMonitorMenuItems(apContextMenuStrip1.Items);
		}

		private void toolStripButtonHideShowXY_Click(object sender, EventArgs e)
		{
			_benchMode.Monitors.XyMonitorsVisible = !_benchMode.Monitors.XyMonitorsVisible;
		}

		private void toolStripButtonRegulate_Click(object sender, EventArgs e)
		{
			DialogService.Instance.ShowRegulationDialog(_benchMode.AnalyzerSettings.RegulationSettingsInternal, null, true);
		}

		/// <summary>
		/// Finds the grid meter with the key's input index and meter type. If none matches, it
		/// throws a missing-meter error.
		/// </summary>
		private MeterResult GetMeterResult(BenchModeMeterKey meterKey)
		{
			foreach (Control control in tableLayoutPanel1.Controls)
			{
				var monitorContainer = control as MonitorContainerControl;

				var meter = monitorContainer?.AsMeter();
				if (meter != null && meter.MeterResult.InputIndex == meterKey.InputIndex 
					&& meter.MeterResult.ResultType.ToMonitor() == meterKey.MeterType)
				{
					return meter.MeterResult;
				}
			}
			throw ApiExtensions.MakeException(APError.MissingMeter);
		}

		/// <summary>
		/// Counts every monitor container in the grid, in Controls order, and returns the meter at
		/// the requested count. If there is no meter there, it throws a missing-meter error.
		/// </summary>
		private MeterResult GetMeterResultByIndex(int meterIndex)
		{
			var currentIndex = 0;
			foreach (Control control in tableLayoutPanel1.Controls)
			{
				var monitorContainer = control as MonitorContainerControl;

				if (monitorContainer != null)
				{
					var meter = monitorContainer.AsMeter();
					if (meter != null && currentIndex == meterIndex)
					{
						return meter.MeterResult;
					}
					currentIndex++;
				}
			}
			throw ApiExtensions.MakeException(APError.MissingMeter);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Unhooks every event hooked in Connect and saves the splitter position before the bench
		/// mode reference is dropped. It also closes the floating forms of undocked signal monitors
		/// and releases the pen, font and drag cursor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_setup != null)
				{
					foreach (SignalPathInputConnectorSettingsKind inputSetting in _setup.InputSettings)
					{
						((IScalarKind)inputSetting.EffectiveInputConnector).ValueChanged -= EffectiveInputConnectorOnValueChanged;
					}
					_setup = null;
				}
				if (_benchMode != null)
				{
					_benchMode.MeterCollection.Added -= BenchModeOnMonitorAdded;
					_benchMode.MeterCollection.Moved -= BenchModeOnMonitorMoved;
					_benchMode.MeterCollection.Removed -= BenchModeOnMonitorsRemoved;
					_benchMode.MeterCollection.EnabledChanged -=
						_benchMode_MonitorsEnabledChanged;
					_benchMode.MeterCollection.MetersVisibleChanged -=
						MonitorsOnMetersVisibleChanged;
					_benchMode.MonitorCollection.XyMonitorsVisibleChanged -=
						MonitorCollectionOnXyMonitorsVisibleChanged;

					// Stored so the next Connect can restore it through GetPreferenceValueInt.
					StorePreferenceInt("Splitter", PreferencesType.SystemSettingsAndBenchMode, apSplitterMonitors.SplitPosition);
					_benchMode = null;
				}

				if (_meterBorderPen != null)
				{
					_meterBorderPen.Dispose();
					_meterBorderPen = null;
				}

				if (_cellMessageFont != null)
				{
					_cellMessageFont.Dispose();
					_cellMessageFont = null;
				}

				DockOnClose = false;
				if (monitorContainer != null)
				{
					foreach (ISignalMonitorWindow childMonitorControl in monitorContainer.MonitorControls)
					{
						if (!childMonitorControl.IsDocked)
						{
							var control = (Control)childMonitorControl;
							var form = control.FindForm();
							// Only forms whose window handle exists are closed.
							if (form != null && form.IsHandleCreated)
							{
								form.Close();
							}
						}
					}
				}

				DisposeDragCursor();

				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree and wires the handlers. Only the meter grid accepts drops; the
		/// scope/FFT table shares the grid's click handler but has its own paint handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorPanel));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelMeterMonitors = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.apToolStripMeters = new DalleVex.Components.APToolStrip();
			this.toolStripDropDownButtonMeterMonitors = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparatorMeters = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonSaveMonitorMeterData = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonHideShowMeters = new System.Windows.Forms.ToolStripButton();
			this.apSplitterMonitors = new DalleVex.Common.Controls.APSplitter();
			this.panelScopeFft = new System.Windows.Forms.Panel();
			this.tableLayoutPanelScopeFft = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.apToolStripMonitors = new DalleVex.Components.APToolStrip();
			this.toolStripSeparatorMonitors = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonStartSignalMonitor = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonHideShowXY = new System.Windows.Forms.ToolStripButton();
			this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRegulate = new System.Windows.Forms.ToolStripButton();
			this.panel1.SuspendLayout();
			this.panelMeterMonitors.SuspendLayout();
			this.apToolStripMeters.SuspendLayout();
			this.panelScopeFft.SuspendLayout();
			this.apToolStripMonitors.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.panelMeterMonitors);
			this.panel1.Controls.Add(this.apToolStripMeters);
			this.panel1.Controls.Add(this.apSplitterMonitors);
			this.panel1.Controls.Add(this.panelScopeFft);
			this.panel1.Controls.Add(this.horizontalDivider1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panelMeterMonitors
			// 
			resources.ApplyResources(this.panelMeterMonitors, "panelMeterMonitors");
			this.panelMeterMonitors.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panelMeterMonitors.Controls.Add(this.tableLayoutPanel1);
			this.panelMeterMonitors.Name = "panelMeterMonitors";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AllowDrop = true;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkGray;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tableLayoutPanel1_ControlAdded);
			this.tableLayoutPanel1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tableLayoutPanel1_ControlRemoved);
			this.tableLayoutPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelMonitors_DragDrop);
			this.tableLayoutPanel1.DragOver += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanelMonitors_DragOver);
			this.tableLayoutPanel1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.flowLayoutPanelMonitors_GiveFeedback);
			this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
			this.tableLayoutPanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseClick);
			// 
			// apToolStripMeters
			// 
			this.apToolStripMeters.BackColor = System.Drawing.Color.LightGray;
			this.apToolStripMeters.CheckedGradientEndColor = System.Drawing.Color.Empty;
			this.apToolStripMeters.CheckedGradientStartColor = System.Drawing.Color.Empty;
			this.apToolStripMeters.ClickThrough = true;
			this.apToolStripMeters.ColorMode = DalleVex.Components.APColorMode.CheckedAndSelectedGradient;
			this.apToolStripMeters.CustomImageList = null;
			this.apToolStripMeters.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(193)))), ((int)(((byte)(211)))));
			this.apToolStripMeters.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
			this.apToolStripMeters.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStripMeters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonMeterMonitors,
            this.toolStripSeparatorMeters,
            this.toolStripButtonSaveMonitorMeterData,
            this.toolStripButtonHideShowMeters,
            this.toolStripSeparator1,
            this.toolStripButtonRegulate});
			resources.ApplyResources(this.apToolStripMeters, "apToolStripMeters");
			this.apToolStripMeters.Name = "apToolStripMeters";
			this.apToolStripMeters.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
			this.apToolStripMeters.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
			// 
			// toolStripDropDownButtonMeterMonitors
			// 
			this.toolStripDropDownButtonMeterMonitors.ForeColor = System.Drawing.Color.Black;
			this.apToolStripMeters.SetImageIndex( this.toolStripDropDownButtonMeterMonitors, 107);
			resources.ApplyResources(this.toolStripDropDownButtonMeterMonitors, "toolStripDropDownButtonMeterMonitors");
			this.toolStripDropDownButtonMeterMonitors.Name = "toolStripDropDownButtonMeterMonitors";
			this.toolStripDropDownButtonMeterMonitors.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonMeterMonitors_DropDownOpening);
			this.toolStripDropDownButtonMeterMonitors.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButtonMeterMonitor_DropDownItemClicked);
			// 
			// toolStripSeparatorMeters
			// 
			this.apToolStripMeters.SetImageIndex( this.toolStripSeparatorMeters, -1);
			this.toolStripSeparatorMeters.Name = "toolStripSeparatorMeters";
			resources.ApplyResources(this.toolStripSeparatorMeters, "toolStripSeparatorMeters");
			// 
			// toolStripButtonSaveMonitorMeterData
			// 
			this.toolStripButtonSaveMonitorMeterData.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonSaveMonitorMeterData, "toolStripButtonSaveMonitorMeterData");
			this.apToolStripMeters.SetImageIndex( this.toolStripButtonSaveMonitorMeterData, 163);
			this.toolStripButtonSaveMonitorMeterData.Name = "toolStripButtonSaveMonitorMeterData";
			this.toolStripButtonSaveMonitorMeterData.Click += new System.EventHandler(this.toolStripButtonSaveMeterData_Click);
			// 
			// toolStripButtonHideShowMeters
			// 
			this.toolStripButtonHideShowMeters.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonHideShowMeters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHideShowMeters.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.toolStripButtonHideShowMeters, "toolStripButtonHideShowMeters");
			this.apToolStripMeters.SetImageIndex( this.toolStripButtonHideShowMeters, 181);
			this.toolStripButtonHideShowMeters.Name = "toolStripButtonHideShowMeters";
			this.toolStripButtonHideShowMeters.Click += new System.EventHandler(this.toolStripButtonHideShowMeters_Click);
			// 
			// apSplitterMonitors
			// 
			this.apSplitterMonitors.BackColor = System.Drawing.Color.Silver;
			this.apSplitterMonitors.CustomColor = System.Drawing.Color.Silver;
			resources.ApplyResources(this.apSplitterMonitors, "apSplitterMonitors");
			this.apSplitterMonitors.Name = "apSplitterMonitors";
			this.apSplitterMonitors.TabStop = false;
			this.apSplitterMonitors.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.apSplitter1_SplitterMoved);
			// 
			// panelScopeFft
			// 
			this.panelScopeFft.BackColor = System.Drawing.Color.Black;
			this.panelScopeFft.Controls.Add(this.tableLayoutPanelScopeFft);
			resources.ApplyResources(this.panelScopeFft, "panelScopeFft");
			this.panelScopeFft.Name = "panelScopeFft";
			// 
			// tableLayoutPanelScopeFft
			// 
			this.tableLayoutPanelScopeFft.BackColor = System.Drawing.SystemColors.AppWorkspace;
			resources.ApplyResources(this.tableLayoutPanelScopeFft, "tableLayoutPanelScopeFft");
			this.tableLayoutPanelScopeFft.Name = "tableLayoutPanelScopeFft";
			this.tableLayoutPanelScopeFft.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanelScopeFft_Paint);
			this.tableLayoutPanelScopeFft.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseClick);
			// 
			// horizontalDivider1
			// 
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// apToolStripMonitors
			// 
			this.apToolStripMonitors.BackColor = System.Drawing.Color.LightGray;
			this.apToolStripMonitors.CheckedGradientEndColor = System.Drawing.Color.Empty;
			this.apToolStripMonitors.CheckedGradientStartColor = System.Drawing.Color.Empty;
			this.apToolStripMonitors.ClickThrough = true;
			this.apToolStripMonitors.ColorMode = DalleVex.Components.APColorMode.CheckedAndSelectedGradient;
			this.apToolStripMonitors.CustomImageList = null;
			this.apToolStripMonitors.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(193)))), ((int)(((byte)(211)))));
			this.apToolStripMonitors.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
			this.apToolStripMonitors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.apToolStripMonitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparatorMonitors,
            this.toolStripButtonStartSignalMonitor,
            this.toolStripButtonHideShowXY});
			resources.ApplyResources(this.apToolStripMonitors, "apToolStripMonitors");
			this.apToolStripMonitors.Name = "apToolStripMonitors";
			this.apToolStripMonitors.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
			this.apToolStripMonitors.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(96)))), ((int)(((byte)(105)))));
			// 
			// toolStripSeparatorMonitors
			// 
			this.apToolStripMonitors.SetImageIndex( this.toolStripSeparatorMonitors, -1);
			this.toolStripSeparatorMonitors.Name = "toolStripSeparatorMonitors";
			resources.ApplyResources(this.toolStripSeparatorMonitors, "toolStripSeparatorMonitors");
			// 
			// toolStripButtonStartSignalMonitor
			// 
			this.toolStripButtonStartSignalMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStartSignalMonitor.ForeColor = System.Drawing.Color.Black;
			this.toolStripButtonStartSignalMonitor.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
			this.apToolStripMonitors.SetImageIndex( this.toolStripButtonStartSignalMonitor, -1);
			resources.ApplyResources(this.toolStripButtonStartSignalMonitor, "toolStripButtonStartSignalMonitor");
			this.toolStripButtonStartSignalMonitor.Name = "toolStripButtonStartSignalMonitor";
			this.toolStripButtonStartSignalMonitor.Click += new System.EventHandler(this.toolStripButtonStartSignalMonitor_Click);
			// 
			// toolStripButtonHideShowXY
			// 
			this.toolStripButtonHideShowXY.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonHideShowXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButtonHideShowXY, "toolStripButtonHideShowXY");
			this.apToolStripMonitors.SetImageIndex( this.toolStripButtonHideShowXY, 181);
			this.toolStripButtonHideShowXY.Name = "toolStripButtonHideShowXY";
			this.toolStripButtonHideShowXY.Click += new System.EventHandler(this.toolStripButtonHideShowXY_Click);
			// 
			// apContextMenuStrip1
			// 
			this.apContextMenuStrip1.CustomImageList = null;
			this.apContextMenuStrip1.Name = "apContextMenuStrip1";
			resources.ApplyResources(this.apContextMenuStrip1, "apContextMenuStrip1");
			this.apContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.apContextMenuStrip1_Opening);
			this.apContextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.apContextMenuStrip1_ItemClicked);
			// 
			// toolStripSeparator1
			// 
			this.apToolStripMeters.SetImageIndex( this.toolStripSeparator1, -1);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripButtonRegulate
			// 
			resources.ApplyResources(this.toolStripButtonRegulate, "toolStripButtonRegulate");
			this.apToolStripMeters.SetImageIndex( this.toolStripButtonRegulate, 13);
			this.toolStripButtonRegulate.Name = "toolStripButtonRegulate";
			this.toolStripButtonRegulate.Click += new System.EventHandler(this.toolStripButtonRegulate_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.apToolStripMonitors);
			this.Name = "MonitorPanel";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelMeterMonitors.ResumeLayout(false);
			this.panelMeterMonitors.PerformLayout();
			this.apToolStripMeters.ResumeLayout(false);
			this.apToolStripMeters.PerformLayout();
			this.panelScopeFft.ResumeLayout(false);
			this.apToolStripMonitors.ResumeLayout(false);
			this.apToolStripMonitors.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
