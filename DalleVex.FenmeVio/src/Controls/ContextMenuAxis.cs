/*
 * Builds and shows the context menu for one axis of a graph, and writes the user's choices back
 * into that axis's model. The constructor creates every menu item once, and later calls only
 * change their visibility, check state and bound settings. ShowMenu must run before any item is
 * clicked, because it stores the graph and axis model that the instance click handlers use. The
 * right-axis submenu items are built separately, and each stores its result in its Tag, which the
 * static handlers read. When the menu closes, the hosted setting controls are unbound, and the
 * next ShowMenu binds them again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using FenmeVio.UiModel.Results;

namespace DalleVex.FenmeVio.Controls
{
	/// <summary>
	/// One instance is reused for many axes: _graph and _axisModel are replaced on each ShowMenu
	/// call, and no top-level items are added or removed after construction.
	/// </summary>
	public class ContextMenuAxis : APContextMenuStrip
    {

        #region Class Elements

        #region Class Data

        #region Menu Items

        #region Unit Menu

        /// <summary>
        /// Its drop-down is filled by the right-axis builder, and it is shown only when that
        /// drop-down has entries, the result can define a right axis and the axis is a right axis.
        /// </summary>
        private ToolStripMenuItem _defineAxisMenu;
		private ToolStripSeparator _defineAxisMenuSeparator;
		private ToolStripMenuItem _unitMenu;
        private ToolStripSeparator _unitMenuSeparator;

        #endregion

        #region Range Menu

        /// <summary>
        /// All three share RangeTypeMenuActivate, which reads the range type from each item's Tag.
        /// </summary>
        private ToolStripMenuItem _autoRangeMenu;
        private ToolStripMenuItem _fixedRangeMenu;
        private ToolStripMenuItem _scrollingRangeMenu;

        #endregion

        #region LogScale Menu

        /// <summary>
        /// Logarithmic and linear share LogScaleMenuActivate, which tells them apart by the sender.
        /// </summary>
        private ToolStripMenuItem _logMenu;
        private ToolStripMenuItem _linMenu;
        private ToolStripSeparator _separatorLogLin;

        #endregion

        #region CenterOriginAtZero Menu

        private ToolStripMenuItem _centerOriginMenu;

        #endregion

        #region Properties Menu

        private ToolStripMenuItem _propertiesMenu;

        #endregion

        #endregion

        #region Range Setting Menu

        /// <summary>
        /// The range submenu hosts either the range combo box or the transitions up-down, and
        /// ShowMenu shows one of the two for each axis.
        /// </summary>
        private ToolStripMenuItem _rangeMenu;
		private SettingMenuHost _rangeSettingHost;
		private DalleVex.Components.SettingComboBox _rangeSettingComboBox;
        private SettingNumericUpDown _transitionsUpDown;
        private ToolStripControlHost _transitionsHost;
        private Panel _rangePanel;

        #endregion

        /// <summary>
        /// Both are set in ShowMenu and cleared in Dispose, and every instance click handler
        /// dereferences them.
        /// </summary>
        private AxisModel _axisModel;
		private Graph _graph;
		#endregion

		#region Construction

		public ContextMenuAxis()
		{
			InitializeComponent();

			_defineAxisMenu = new ToolStripMenuItem(global::DalleVex.FenmeVio.Properties.Resources.DefineAxis);
			_defineAxisMenuSeparator = new ToolStripSeparator();
			
			_unitMenu = new ToolStripMenuItem(global::DalleVex.FenmeVio.Properties.Resources.UnitLabel);
			_unitMenu.DropDownItemClicked += UnitMenuDropDownClicked;
			_unitMenuSeparator = new ToolStripSeparator();

            // Storing the enum value in Tag lets one handler serve all three range items.
            _autoRangeMenu = new ToolStripMenuItem(ResourceService.GetString(API.GraphRangeType.Auto)) { Tag = API.GraphRangeType.Auto };
			_autoRangeMenu.Click += RangeTypeMenuActivate;
            _fixedRangeMenu = new ToolStripMenuItem(ResourceService.GetString(API.GraphRangeType.Fixed)) { Tag = API.GraphRangeType.Fixed };
			_fixedRangeMenu.Click += RangeTypeMenuActivate;
            _scrollingRangeMenu = new ToolStripMenuItem(ResourceService.GetString(API.GraphRangeType.Scrolling)) { Tag = API.GraphRangeType.Scrolling };
            _scrollingRangeMenu.Click += RangeTypeMenuActivate;

            _logMenu = new ToolStripMenuItem(UserModelResources.LogarithmicLabel);
			_logMenu.Click += LogScaleMenuActivate;
            _linMenu = new ToolStripMenuItem(UserModelResources.LinearLabel);
            _linMenu.Click += LogScaleMenuActivate;
            _separatorLogLin = new ToolStripSeparator();

			_centerOriginMenu = new ToolStripMenuItem(global::DalleVex.FenmeVio.Properties.Resources.CenterOriginLabel);
			_centerOriginMenu.Click += CenterOriginMenuActivate;

			_propertiesMenu = new ToolStripMenuItem(global::DalleVex.FenmeVio.Properties.Resources.Properties, ImageManager.Instance.GetImage(ImageDescriptor.ToolProperties));

			_rangeMenu = new ToolStripMenuItem(global::DalleVex.FenmeVio.Properties.Resources.ScrollingRange);
			// The combo box is placed in an auto-sized panel, which SettingMenuHost then puts into
			// the drop-down.
			_rangeSettingComboBox = new DalleVex.Components.SettingComboBox() { ShowUpownButtons = true};
            _rangePanel = new Panel { AutoSize = true };
            _rangePanel.Controls.Add(_rangeSettingComboBox);
            _rangeSettingHost = new SettingMenuHost(_rangePanel);
			_rangeMenu.DropDownItems.Add(_rangeSettingHost);
            // Keeps the range drop-down open while the user works in the hosted controls.
            _rangeMenu.DropDown.Closing += RangeDropDownClosing;
            _transitionsUpDown = new SettingNumericUpDown();
            _transitionsHost = new ToolStripControlHost(_transitionsUpDown);
            _rangeMenu.DropDownItems.Add(_transitionsHost);

            _propertiesMenu.Click += PropertiesMenuClick;

            // The order of these Add calls is the order the items appear on screen.
            this.Items.Add(_defineAxisMenu);
			this.Items.Add(_defineAxisMenuSeparator);
			this.Items.Add(_unitMenu);
			this.Items.Add(_unitMenuSeparator);
            this.Items.Add(_autoRangeMenu);
            this.Items.Add(_fixedRangeMenu);
            this.Items.Add(_scrollingRangeMenu);
            this.Items.Add(_rangeMenu);
            this.Items.Add(_separatorLogLin);
            this.Items.Add(_logMenu);
            this.Items.Add(_linMenu);
            this.Items.Add(_centerOriginMenu);
            this.Items.Add(new ToolStripSeparator());
			this.Items.Add(_propertiesMenu);
		}

        /// <summary>
        /// Cancels the close only when an item was clicked, so clicks inside the range or
        /// transitions controls keep the drop-down open. Any other close reason still closes it.
        /// </summary>
        void RangeDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
        }

		#endregion

		#region Methods

		private void PropertiesMenuClick(object sender, EventArgs e)
		{
            // Passes the axis model's Name to the graph's properties dialog.
            _graph.ShowPropertiesDialog(_axisModel.Name);
		}

		private void UnitMenuDropDownClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// The unit is the clicked item's text, which UpdateUnitList took from the axis model's
			// UnitList.
			_axisModel.Unit = e.ClickedItem.Text;
		}

		private void CenterOriginMenuActivate(object sender, EventArgs e)
		{
			// Inverts the current value. The check mark the user saw was set from
			// CenterAtZeroSetting in ShowMenu.
			_axisModel.CenterAtZero = !_axisModel.CenterAtZero;
		}
        
		private void LogScaleMenuActivate(object sender, EventArgs e)
		{
			// Sets log scale when the logarithmic item sent the click, and linear scale when the
			// linear item did.
			_axisModel.IsLog = sender == _logMenu;
		}

        private void RangeTypeMenuActivate(object sender, EventArgs e)
        {
            var rangeTypeMenuItem = (ToolStripMenuItem)sender;
            // The cast expects the sender to be one of the three range items built in the
            // constructor.
            _axisModel.RangeType = (API.GraphRangeType)rangeTypeMenuItem.Tag;
        }

        /// <summary>
        /// Binds the menu to the given graph and axis, sets each item's visibility and check state
        /// from the axis, rebuilds the unit list, then opens the menu over the graph at the given
        /// position.
        /// </summary>
        internal void ShowMenu(ResultBase result, Graph graph, AxisModel axis, Point position)
		{
			// Skip showing the context menu if the project is locked.
			if (OmManager.Instance.Statebase.ProjectLocked.Value)
			{
				// Returning here leaves the graph and axis from any earlier call in place.
				return;
			}

			_graph = graph;
			_axisModel = axis;

			Common.Controls.Utility.BuildRightAxisMenu(_defineAxisMenu.DropDownItems, result);
			bool showDefineAxisMenu = false;
			BoolSetting centerAtZeroSetting = null;
			// CenterAtZeroSetting is read only inside this block, so the center-origin item stays
			// hidden whenever the define-axis drop-down is empty.
			if (_defineAxisMenu.DropDownItems.Count > 0)
			{
				showDefineAxisMenu = result.CanDefineRightAxis && axis.IsRightAxis;
				centerAtZeroSetting = axis.CenterAtZeroSetting;
			}
			// The chained assignment shows or hides the separator together with its item.
			_defineAxisMenuSeparator.Visible = _defineAxisMenu.Visible = showDefineAxisMenu;

			_unitMenuSeparator.Visible = _unitMenu.Visible = axis.UnitSelectionVisible;

            // RangeType
            var isRangeTypeActive = axis.RangeTypeActive;
            // Auto needs only an active range type, while Fixed and Scrolling must also be
            // included by the axis.
            _autoRangeMenu.Visible = isRangeTypeActive;
            var rangeType = axis.RangeType;
            _autoRangeMenu.Checked = rangeType == API.GraphRangeType.Auto;

            _fixedRangeMenu.Visible = isRangeTypeActive && axis.IncludeRange(API.GraphRangeType.Fixed);
            _fixedRangeMenu.Checked = rangeType == API.GraphRangeType.Fixed;

            _scrollingRangeMenu.Visible = isRangeTypeActive && axis.IncludeRange(API.GraphRangeType.Scrolling);
            _scrollingRangeMenu.Checked = rangeType == API.GraphRangeType.Scrolling;

            // LogScale
            _logMenu.Visible = axis.CanSetLog; 
			// Visibility follows CanSetLog and enabled state follows IsLogActive. Exactly one of
			// the pair is checked, because the two use IsLog and its negation.
			_logMenu.Enabled = axis.IsLogActive;
			_logMenu.Checked = axis.IsLog;

            _linMenu.Visible = axis.CanSetLog; 
            _linMenu.Enabled = axis.IsLogActive;
            _linMenu.Checked = !axis.IsLog;

            _separatorLogLin.Visible = axis.CanSetLog;

            _centerOriginMenu.Visible = centerAtZeroSetting != null && centerAtZeroSetting.Active;
			_centerOriginMenu.Checked = centerAtZeroSetting != null && centerAtZeroSetting.Value;

            // Transitions take precedence over a range. In both branches the log and linear items
            // are hidden, even when CanSetLog is true.
            if (axis.HasTransitions)
            {
                // Axis doesn't have a range, just transitions
                _logMenu.Visible = false;
                _linMenu.Visible = false;
                _separatorLogLin.Visible = false;

                _rangeMenu.Visible = true;
                _transitionsUpDown.Setting = _axisModel.TransitionsSetting;
                _transitionsHost.Visible = true;
                _rangeSettingHost.Visible = false;
            }
            else if (axis.HasRange)
            {
                // Axis don't have a transitions, just range
                _logMenu.Visible = false;
                _linMenu.Visible = false;
                _separatorLogLin.Visible = false;

                // The submenu appears only for Scrolling. For Fixed or Auto the range setting is
                // still bound, but the submenu stays hidden.
                _rangeMenu.Visible = rangeType == API.GraphRangeType.Scrolling;
                _rangeSettingComboBox.Setting = _axisModel.RangeSetting;
                _rangeSettingHost.Visible = true;
                _transitionsHost.Visible = false;
            } 
            else
            {
                // Here the log and linear items keep the visibility set above.
                _rangeMenu.Visible = false;
            }

            _propertiesMenu.Visible = _axisModel.HasProperties;

			// The units are rebuilt on every show, so the check mark matches the axis's current
			// unit.
			UpdateUnitList();
			Show(_graph, position);
		}

        /// <summary>
        /// Fills an empty collection with a None item and, below a separator, a primary-result item
        /// and a derived-result item, each tagged with the result. It does nothing if the result is
        /// null, cannot define a right axis, or the project is locked, or if the collection already
        /// has items.
        /// </summary>
        internal static void BuildRightAxisMenu(ToolStripItemCollection items, ResultBase result)
        {

            // Nothing to set.
            if (result == null || !result.CanDefineRightAxis || OmManager.Instance.Statebase.ProjectLocked.Value)
            {
                return;
            }
            // Already built.
            if (items.Count > 0)
            {
                return;
            }

            // None
            var noneMenuItem = (ToolStripMenuItem)items.Add(Properties.Resources.None);
            noneMenuItem.Tag = result;
            // None is checked when the result has no secondary result.
            noneMenuItem.Checked = result.SecondaryResult == null;
            noneMenuItem.Click += NoneResult_Click;

            if (result.CanDefineRightAxis)
            {
                items.Add(new ToolStripSeparator());

                // Set for right-axis.
                ToolStripMenuItem setPrimaryItem = (ToolStripMenuItem)items.Add(Properties.Resources.AddRightAxisPrimaryResultContextHeader);
                setPrimaryItem.Tag = result;
                setPrimaryItem.Click += SetRightAxisPrimaryResultMenuItem_Click;

                // Set for right-axis.
                System.Drawing.Image derivedImage = ImageManager.Instance.GetImage(ImageDescriptor.DisplayDerivedResult);
                ToolStripMenuItem setDerivedItem = (ToolStripMenuItem)items.Add(Properties.Resources.AddRightAxisDerivedResultContextHeader, derivedImage);
                setDerivedItem.Tag = result;
                setDerivedItem.Click += SetRightAxisDerivedResultMenuItem_Click;
            }
        }

		#region Right Axis Menu Items

		private static void RemoveSecondaryResult(ResultBase primaryResult)
		{
			// The secondary result is removed through the measurement's context record, identified
			// by the primary result's ResultKind.
			primaryResult.Measurement.ContextRecord.RemoveSecondaryResult(primaryResult.ResultKind);
		}

        static void ShowSetRightAxisPrimaryResultDialog(ResultBase result)
	    {
            var measurementsUiHelper = new MeasurementResultsUiHelper(result.Measurement.ResultCollection, result.ParentCollection);
            var availablePrimaryResults = measurementsUiHelper.GetAvailablePrimaryResults(result);

            // The context record's AddSecondaryResult and RemoveSecondaryResult are given to the
            // view model as delegates.
            var primaryResultViewModel = new PrimaryResultUiModel(result, result.ParentCollection, 
                                                    null,
                                                    result.Measurement.ContextRecord.AddSecondaryResult,
                                                    result.Measurement.ContextRecord.RemoveSecondaryResult,
                                            null,
                                            null);

            DialogService.Instance.ShowRightAxisPrimaryResultSelectionDialog(measurementsUiHelper.ResultCollection, primaryResultViewModel);
            // The view model is disposed as soon as the dialog call returns.
            primaryResultViewModel.Dispose();
	    }

		private static void NoneResult_Click(object sender, EventArgs e)
		{
			// The Tag holds the primary result stored by BuildRightAxisMenu.
			var item = (ToolStripMenuItem)sender;
			var primaryResult = (ResultBase)item.Tag;
			RemoveSecondaryResult(primaryResult);
		}

		private static void SetRightAxisPrimaryResultMenuItem_Click(object sender, EventArgs eventArgs)
		{
            var item = (ToolStripMenuItem)sender;
            var primaryResult = (ResultBase)item.Tag;
            ShowSetRightAxisPrimaryResultDialog(primaryResult);
        }

        private static void SetRightAxisDerivedResultMenuItem_Click(object sender, EventArgs eventArgs)
		{
			var item = (ToolStripMenuItem)sender;
			var primaryResult = (ResultBase)item.Tag;
            DialogService.Instance.ShowRightAxisDerivedResultSelectionDialog(primaryResult.ParentCollection, primaryResult);
		}

		#endregion

        /// <summary>
        /// After each close, both setting controls are detached from their settings so they no
        /// longer reference them, and ShowMenu assigns them again on the next show.
        /// </summary>
        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            base.OnClosed(e);
            // Release the SettingComboBox from being garbage collected. SettingComboBox hooking into StateChanged.
            if (_rangeSettingComboBox != null)
            {
                _rangeSettingComboBox.Setting = null;
            }
            if (_transitionsUpDown!= null)
            {
                _transitionsUpDown.Setting = null;
            }
        }

        /// <summary>
        /// Clears the unit drop-down and adds one item for each entry in UnitList. An item is
        /// checked only if its text exactly equals the current Unit, so no item is checked when
        /// nothing matches.
        /// </summary>
        private void UpdateUnitList()
        {
            // Update the Unit menu.
            _unitMenu.DropDownItems.Clear();
            foreach (string unit in _axisModel.UnitList)
            {
                ToolStripMenuItem unitMenuItem = (ToolStripMenuItem)_unitMenu.DropDownItems.Add(unit);
                unitMenuItem.Checked = unit == _axisModel.Unit;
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
            this.SuspendLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Disposing

		/// <summary>
		/// The base is disposed first. Then the handlers are unhooked and the settings are
		/// released, without null checks, because the constructor always creates these fields.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Unhook event delegates from events.
			_unitMenu.DropDownItemClicked -= UnitMenuDropDownClicked;
			_autoRangeMenu.Click -= RangeTypeMenuActivate;
			_fixedRangeMenu.Click -= RangeTypeMenuActivate;
            _scrollingRangeMenu.Click -= RangeTypeMenuActivate;
			_logMenu.Click -= LogScaleMenuActivate;
			_linMenu.Click -= LogScaleMenuActivate;
			_centerOriginMenu.Click -= CenterOriginMenuActivate;
			_propertiesMenu.Click -= PropertiesMenuClick;

			// Release the SettingComboBox from being garbage collected. SettingComboBox hooking into StateChanged.
			_rangeSettingComboBox.Setting = null;
            _transitionsUpDown.Setting = null;

            // Clearing the fields means a handler that runs after disposal fails immediately
            // instead of acting on a stale axis.
            _axisModel = null;
			_graph = null;
		}

		#endregion

        #endregion
    }
}
