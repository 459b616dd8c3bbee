using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Application;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Base of the views the main window shows for an operating mode (SequenceView in sequence
    /// mode, BenchTestView in bench mode). The main window keeps one as its active view and hands
    /// it the jobs of its shared menus: the Measurements menu (start, stop, analyze files and the
    /// mode's own items), the navigator and selector items of the View menu, import and export of
    /// graph data, and enabling the view while an external dialog changes the measurement.
    /// </summary>
    internal abstract class BaseModeView : UserControl
    {
        /// <summary>
        /// The Measurements menu starts with Start, Stop, Analyze files and the separator below
        /// them (MainForm's designer); every item after them belongs to the active view.
        /// </summary>
        private const int FixedMeasurementMenuItemCount = 4;

        /// <summary>Used by the designer constructors of the views; no project is attached.</summary>
        protected BaseModeView() : this(null)
        {
        }

        protected BaseModeView(ProjectFile project)
        {
            Project = project;
        }

        /// <summary>The project the view shows; null for a view made by its designer constructor.</summary>
        public ProjectFile Project { get; }

        /// <summary>Whether the active view holds graph data that can be imported now.</summary>
        public abstract bool CanImport { get; }

        /// <summary>Whether the active view holds graph data that can be cleared or exported now.</summary>
        public abstract bool CanClearOrExport { get; }

        /// <summary>
        /// Enables or disables the view while an external dialog that may change the underlying
        /// measurement is active; the view shows a wait cursor while it is disabled.
        /// </summary>
        public virtual void EnableView(bool enable)
        {
            Cursor = enable ? Cursors.Default : Cursors.WaitCursor;
        }

        public abstract void OnStartMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem);

        public abstract void OnStopMenuClick(ToolStripMenuItem startItem, ToolStripMenuItem stopItem);

        public abstract void OnAnalyzeMenuClick();

        public abstract void OnImportDataMenu();

        public abstract void OnExportDataMenu();

        /// <summary>
        /// Called last when the Measurements menu opens, after the view has put in its items: the
        /// separator below the fixed items is shown only when items of the view follow it and one
        /// of the fixed items above it is shown.
        /// </summary>
        public virtual void OnMeasurementsToolStripMenuItem_DropDownOpening(ToolStripMenuItem measurementsMenuItem,
            ToolStripMenuItem startMeasurementToolStripMenuItem, ToolStripMenuItem stopMeasurementToolStripMenuItem,
            ToolStripMenuItem analyzeFilesToolStripMenuItem)
        {
            var items = measurementsMenuItem.DropDownItems;
            if (items.Count < FixedMeasurementMenuItemCount)
                return;
            var fixedItemShown = startMeasurementToolStripMenuItem.Visible || stopMeasurementToolStripMenuItem.Visible
                || analyzeFilesToolStripMenuItem.Visible;
            items[FixedMeasurementMenuItemCount - 1].Visible = fixedItemShown && items.Count > FixedMeasurementMenuItemCount;
        }

        /// <summary>
        /// Called before the view is closed: every item the view put into the Measurements menu
        /// after the fixed items is removed and disposed, so the shared menu keeps no item of a
        /// disposed view. Views remove the items they reuse themselves before calling this.
        /// </summary>
        public virtual void RemoveMeasurementMenuItems(ToolStripMenuItem measurementsMenuItem)
        {
            var items = measurementsMenuItem.DropDownItems;
            while (items.Count > FixedMeasurementMenuItemCount)
            {
                var item = items[items.Count - 1];
                items.RemoveAt(items.Count - 1);
                item.Dispose();
            }
        }

        /// <summary>
        /// Called last when the View menu opens: hiding or showing the navigator and the selector
        /// changes the project, so these items are enabled only while the project is not locked.
        /// </summary>
        public virtual void OnViewToolStripMenuItem_DropDownOpening(ToolStripMenuItem hideNavigatorToolStripMenuItem,
            ToolStripMenuItem showNavigatorToolStripMenuItem, ToolStripMenuItem hideSelectorToolStripMenuItem,
            ToolStripMenuItem showSelectorToolStripMenuItem)
        {
            var unlocked = Project == null || !Project.IsLocked;
            hideNavigatorToolStripMenuItem.Enabled = unlocked;
            showNavigatorToolStripMenuItem.Enabled = unlocked;
            hideSelectorToolStripMenuItem.Enabled = unlocked;
            showSelectorToolStripMenuItem.Enabled = unlocked;
        }
    }
}
