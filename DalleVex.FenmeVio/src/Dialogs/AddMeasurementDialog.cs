/*
 * Builds a dialog where the user picks measurements from sorted list boxes, one tab per
 * measurement group plus tabs for custom measurements, and inserts them into the signal path
 * passed to the constructor. Each list box reports selection changes to UpdateAddButton, which
 * points _currentListBox at the selected tab's list and enables or disables the add buttons. Every
 * add goes through AddSelected, which gathers the selected items and inserts them at a position
 * the caller chooses: the end of the path, or before or after the active measurement through the
 * split button's menu. Window placement is restored on load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Presents alphabetical lists of measurements, one tab per measurement group.
    /// </summary>
    internal partial class AddMeasurementDialog : Form
    {
        //******************************** Constants *********************************
        #region Constants

        private const string WindowPrefsKey = "AddMeasurementDialog";

        #endregion Constants

        //****************************** Private fields ******************************
        #region Private fields

        private readonly SignalPathKind _signalPath;
        /// <summary>
        /// List box of the selected tab. The first list box AddTab creates sets it, and
        /// UpdateAddButton then keeps it current. CTRL-A and OnLoad act on it.
        /// </summary>
        private ListBox _currentListBox;

        #endregion Private fields

        //****************************** Construction ********************************
        #region Construction

        public AddMeasurementDialog(SignalPathKind signalPath)
        {
            InitializeComponent();
            _signalPath = signalPath;
            // When InstanceMgr.IsRunning is false, no tabs are built and UpdateAddButton is not
            // called.
            if (InstanceMgr.IsRunning)
            {
                // All is added first, so it is the first tab and its list box becomes
                // _currentListBox.
                AddGroupTab(MeasurementGroup.All);

                // Enum.GetValues returns the values ordered by their underlying numbers, so the
                // remaining group tabs follow that order.
                foreach (MeasurementGroup group in Enum.GetValues(typeof(MeasurementGroup)))
                {
                    switch (group)
                    {
                        case MeasurementGroup.Basic:
                        case MeasurementGroup.All:
                            // The All tab is already added; Basic gets no tab
                            break;
                        default:
                            AddGroupTab(group);
                            break;
                    }
                }

                if (CustomProcessingManager.HasCustomMeasurements)
                {
                    AddCustomMeasurementsTab();
                }

                // Executed after we have one or more tabs added
                UpdateAddButton();
            }
        }

        /// <summary>
        /// Adds a tab with the given name and a list box for its measurements.
        /// </summary>
        /// <param name="tabName">The name of the tab to be shown</param>
        private ListBox AddTab(string tabName)
        {
            TabPage tabPage = new TabPage(tabName);
            // Sorted keeps each list alphabetical whatever the order items are added in.
            // MultiExtended allows shift and ctrl range selection, which AddSelected reads item by
            // item.
            var listBox = new ListBox
            {
                Sorted = true,
                SelectionMode = SelectionMode.MultiExtended,
                Dock = DockStyle.Fill,
                IntegralHeight = false
            };
            // Only the first list box created is kept here. Later calls leave the field alone
            // until UpdateAddButton replaces it.
            _currentListBox = _currentListBox ?? listBox;

            // A double-click appends the selection at the end of the signal path, the same as the
            // end-of-path menu item.
            listBox.DoubleClick += buttonAddMeasurement_Click;
            listBox.SelectedIndexChanged += listboxMeasurements_SelectedIndexChanged;
            tabPage.Controls.Add(listBox);
            tabControlMeasurements.TabPages.Add(tabPage);
            return listBox;
        }

        /// <summary>
        /// Adds a tab with their corresponding available measurements visible in the tab.
        /// </summary>
        /// <param name="group">The group associated with the measurements being added.</param>
        private void AddGroupTab(MeasurementGroup group)
        {
            ListBox listBox = AddTab(ResourceService.GetString(group));

            // Find all the measurements for the current group
            foreach (AddMeasurementParams item in group.GetAvailableMeasurements())
            {
                listBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Compares tab text exactly and returns the first match, or null when no tab has that
        /// text.
        /// </summary>
        private TabPage FindTabPage(string name)
        {
            return tabControlMeasurements.TabPages.Cast<TabPage>().FirstOrDefault(tab => tab.Text == name);
        }

        private void AddCustomMeasurementsTab()
        {
            // There are custom measurements. Find out which tabs they belong to
            foreach (RegisterCustomProcessingLibrary.CustomMeasurementInfo customMeasurement in CustomProcessingManager.CustomMeasurements)
            {
                List<string> groupNames = new List<string>();
                // A GroupName with '|' names several tabs. For example, "Filters | Extra" yields
                // "Filters" and "Extra" after Trim, and the measurement is added to both. Without
                // '|', a null or empty GroupName falls back to the resource name for the custom
                // tab.
                if (customMeasurement.GroupName.Contains("|"))
                {
                    string[] groups = customMeasurement.GroupName.Split('|');
                    foreach (var group in groups)
                    {
                        groupNames.Add(group.Trim());
                    }
                }
                else
                {
                    groupNames.Add(string.IsNullOrEmpty(customMeasurement.GroupName)
                        ? global::DalleVex.FenmeVio.Properties.Resources.TabCustomMeasurements
                        : customMeasurement.GroupName);
                }
                
                foreach (var groupName in groupNames)
                {
                    // A group name equal to an existing tab's text reuses that tab, so custom and
                    // built-in measurements can share a list. Controls[0] is the list box that
                    // AddTab placed on every page.
                    TabPage tabPage = FindTabPage(groupName);
                    ListBox listBox;
                    if (tabPage == null)
                    {
                        listBox = AddTab(groupName);
                    }
                    else
                    {
                        listBox = (ListBox)tabPage.Controls[0];
                    }
                
                    listBox.Items.Add(new AddMeasurementParams(customMeasurement.MeasurementName, MeasurementType.Custom, customMeasurement));
                }
            }
        }
        #endregion Construction

        //**************************** Event handlers ********************************
        #region Event handlers

        private void form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl+A arrives as KeyChar 1. The form's KeyPreview lets it see the key before the
            // focused control, and setting Handled stops it from going further.
            if (_currentListBox != null && (ModifierKeys & Keys.Control) != 0 && e.KeyChar == 1)
                // CTRL-A, select all
            {
                for (int i = 0; i < _currentListBox.Items.Count; i++)
                {
                    _currentListBox.SetSelected(i, true);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult Cancel and makes it the CancelButton, so
        /// Escape also closes the dialog without adding.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, WindowPrefsKey);
            // Selecting index 0 raises SelectedIndexChanged, which runs UpdateAddButton and
            // enables both add buttons.
            _currentListBox.SetSelected(0, true);
            _currentListBox.Focus();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saves under the same key used for restoring in OnLoad, so the next dialog opens with
            // this size and position.
            WindowUtilities.SaveWindowPreferences(this, WindowPrefsKey, PreferencesType.Software);
            base.OnFormClosed(e);
        }

        private void tabControlMeasurements_Selected(object sender, TabControlEventArgs e)
        {
            UpdateAddButton();
        }

        private void listboxMeasurements_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAddButton();
        }

        private void UpdateAddButton()
        {
            // SelectedIndex is -1 when nothing in the list is selected, and that disables both add
            // buttons.
            _currentListBox = (ListBox)tabControlMeasurements.SelectedTab.Controls[0];
            splitButtonAdd.Enabled = !(_currentListBox.SelectedIndex == -1);
            buttonAddAndClose.Enabled = splitButtonAdd.Enabled;
        }

        private void buttonAddMeasurement_Click(object sender, EventArgs e)
        {
            // Length is one past the last index, so this inserts at the end. For example, with 4
            // contexts the new ones go in at position 4.
            AddSelected(((ListKind<MeasurementContextKind>)_signalPath.Contexts).Length);
        }

        private void AddSelected(int insertPos)
        {
            // Returns when nothing is selected (the button is then disabled) or while a Blocker
            // under this form's name is active. This stops a second add, such as a double-click
            // during an add, from running inside the first.
            if (buttonAddAndClose.Enabled == false || Blocker.IsBlocked(Name))
            {
                return;
            }

            using (new Blocker(Name))
            {
                // Both buttons are turned off during the add and restored afterwards. The restore
                // also runs after an APException, since that is caught and reported without
                // rethrowing.
                bool addAndCloseButtonEnabled = buttonAddAndClose.Enabled;
                try
                {
                    buttonAddAndClose.Enabled = false;
                    splitButtonAdd.Enabled = false;
                    ListBox listBox = (ListBox)tabControlMeasurements.SelectedTab.Controls[0];

                    List<AddMeasurementParams> objectsToStrip = new List<AddMeasurementParams>();

                    for (int i = 0; i < listBox.Items.Count; i++)
                    {
                        if (listBox.GetSelected(i))
                        {
                            // Items are gathered in list order, which is alphabetical, and handed
                            // to AddRange together with insertPos.
                            objectsToStrip.Add(listBox.Items[i] as AddMeasurementParams);
                        }
                    }

                    _signalPath.Contexts.AddRange(objectsToStrip, insertPos);
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }

                buttonAddAndClose.Enabled = addAndCloseButtonEnabled;
                splitButtonAdd.Enabled = addAndCloseButtonEnabled;
            }
        }

        private void buttonAddAndClose_Click(object sender, EventArgs e)
        {
            // Adds at the end and then closes. This button is the form's AcceptButton, so Enter
            // does the same.
            AddSelected(((ListKind<MeasurementContextKind>)_signalPath.Contexts).Length);
            Close();
        }

        private void beforeSelectedMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inserting at the active index places the new measurements before it. After the
            // active one uses index + 1: with the active measurement at 2, "before" inserts at 2
            // and "after" at 3.
            var insertPos = _signalPath.Contexts.ActiveMeasurementIndex.Value;
            AddSelected(insertPos);
        }

        private void afterSelectedMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var insertPos = _signalPath.Contexts.ActiveMeasurementIndex.Value + 1;
            AddSelected(insertPos);
        }

        private void splitButtonAdd_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the split button, with y equal to its height. Focus then
            // goes back to the form so CTRL-A still reaches KeyPress.
            apContextMenuStrip1.Show(splitButtonAdd, new Point(0, splitButtonAdd.Height));
            Focus();
        }

        #endregion Event handlers

        private void apContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The before and after items are re-evaluated each time the menu opens. The
            // end-of-path item is never disabled here.
            global::DalleVex.Common.Controls.Utility.CanEnableInsertMeasurementMenuItems(_signalPath, out bool beforeSelected, out bool afterSelected);
            beforeSelectedMeasurementToolStripMenuItem.Enabled = beforeSelected;
            afterSelectedMeasurementToolStripMenuItem.Enabled = afterSelected;
        }
    }
}
