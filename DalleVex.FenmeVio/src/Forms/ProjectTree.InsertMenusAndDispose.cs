/*
 * Builds the measurement insert submenus when they open, adds custom graph results to the active
 * context's results, and tears the control down on dispose. Dispose unwires the result menu items,
 * clears the three measurement submenus, unsubscribes from the current project's events, drops the
 * main-form menu item references, moves the shared menu items back into the add-step submenu and
 * detaches the context menu handlers before disposing components. A _disposed flag keeps teardown
 * to one successful run, and base disposal runs even if teardown throws.
 */
namespace DalleVex.FenmeVio.Forms
{
    using DalleVex.FenmeVio.UiModel;
    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.FenmeVio.Dialogs;
    using DalleVex.API;
    using DalleVex.FenmeVio.UserModelServices;
    using System;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Windows.Forms;
    using DalleVex.Common;
    using DalleVex.Common.Controls;
    using DalleVex.Components;
    using DalleVex.FenmeVio.UserModel;
    using DalleVex.Om;

    internal partial class ProjectTree : UserControl
    {
        #region Event Handlers

        #region UI Event Handlers

        private void InsertMeasurementBeforeSelectionToolStripMenuItemOnDropDownOpening(object sender, EventArgs eventArgs)
        {
            // Fills the before-selection submenu each time it drops down, wiring its items to the
            // before-insert handler; Dispose passes that same handler when clearing the submenu.
            Utility.BuildAddMeasurementsMenu(
                this.insertMeasurementBeforeSelectionToolStripMenuItem,
                this.InsertMeasurementBeforeEventHandler);
        }

        private void InsertMeasurementAfterSelectionToolStripMenuItemOnDropDownOpening(object sender, EventArgs eventArgs)
        {
            // Same as the before-selection submenu, but items go to the after-insert handler.
            Utility.BuildAddMeasurementsMenu(
                this.insertMeasurementAfterSelectionToolStripMenuItem,
                this.InsertMeasurementAfterEventHandler);
        }

        private void customXYGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a custom XY result to the active context, casts it to ResultBase and opens its
            // derived-result properties dialog.
            var result = (ResultBase)ActiveContextResults.Add(DalleVex.API.MeasurementResultType.CustomXYResult);
            DialogService.Instance.ShowDerivedResultPropertiesDialog(result, true);            
        }

        private void customBarGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The bar graph item creates a CustomMeterResult, not a bar-specific type.
            var result = (ResultBase)ActiveContextResults.Add(DalleVex.API.MeasurementResultType.CustomMeterResult);
            DialogService.Instance.ShowDerivedResultPropertiesDialog(result, true);
        }

        #endregion

        #endregion

        #region Protected Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Once teardown has finished, later calls skip both the cleanup and base disposal.
            if (!_disposed)
            {
                try
                {
                    // Managed objects are touched only when disposing is true.
                    if (disposing)
                    {
                        this.UnwireResultMenuItems();
                        // Each measurement submenu is cleared along with the handler its items
                        // were wired to.
                        Utility.ClearToolStripItems(
                            this.addMeasurementToolStripMenuItem.DropDownItems,
                            this.AddMeasurementEventHandler,
                            null,
                            null);
                        Utility.ClearToolStripItems(
                            this.insertMeasurementBeforeSelectionToolStripMenuItem.DropDownItems,
                            this.InsertMeasurementBeforeEventHandler,
                            null,
                            null);
                        Utility.ClearToolStripItems(
                            this.insertMeasurementAfterSelectionToolStripMenuItem.DropDownItems,
                            this.InsertMeasurementAfterEventHandler,
                            null,
                            null);
                        // Detaches this control from the project it currently shows.
                        this.UnsubscribeFromProjectEvents(this._currentProject);
                        this.treeViewTests.Nodes.Clear();
                        this._menuItemMainFormAddResult = null;
                        this._menuItemMainFormAddDerivedResult = null;
                        this._menuItemMainFormGoToSourceResult = null;
                        this._menuItemMainFormGoToDerivedResult = null;
                        // A ToolStripItem has one owner at a time, so adding each shared item here
                        // removes it from any other strip holding it.
                        foreach (ToolStripItem item in this._sharedMenuItems)
                        {
                            this.addStepToolStripMenuItem.DropDownItems.Add(item);
                        }

                        // Context menu handlers are detached before the components container is
                        // disposed.
                        this.apContextMenuStrip1.Closed -= this.apContextMenuStrip1_Closed;
                        this.apContextMenuStrip1.Opening -= this.apContextMenuStrip1_Opening;
                        this.apContextMenuStripSteps.Closed -= this.apContextMenuStripSteps_Closed;
                        this.apContextMenuStripSteps.Opening -= this.apContextMenuStripSteps_Opening;
                        this.treeViewTests.StateImageList = null; // so that it will not dispose the image list
                        if (this.components != null)
                        {
                            this.components.Dispose();
                            this.components = null;
                        }
                    }
                    // Set only after cleanup succeeds; if cleanup throws, the flag stays false but
                    // base disposal still runs.
                    this._disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
