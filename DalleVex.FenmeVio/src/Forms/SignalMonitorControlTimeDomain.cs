/*
 * Adds "Residual" and "Show Cycles" submenus to the menu merged into the graph of the base
 * control. The constructor fills them once: one item for each ResidualDisplay value and the counts
 * 1 to 10, each tagged with its value. Opening a submenu checks the item that matches the current
 * ScopeMonitorSettings, and clicking an item writes its tag back into those settings. While the
 * project is locked, both submenus are hidden.
 */
using DalleVex.API;
using System.Collections.Generic;
using DalleVex.FenmeVio.UserModel.Monitors;
using System.Windows.Forms;
using System;
using DalleVex.Core;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Forms
{
	internal class SignalMonitorControlTimeDomain : SignalMonitorControl
	{
        /// <summary>
        /// The static constructor fills this once per type, in the order Enum.GetValues returns,
        /// which is ascending underlying value.
        /// </summary>
        private static readonly List<ResidualDisplay> ResidualDisplayValues = new List<ResidualDisplay>();
        static SignalMonitorControlTimeDomain()
        {
            foreach (ResidualDisplay value in Enum.GetValues(typeof(ResidualDisplay)))
            {
                ResidualDisplayValues.Add(value);
            }
        }

        ScopeMonitorSettings _settings;
        private System.ComponentModel.IContainer components;
        private Components.HelpContextProvider helpContextProvider1;
        private Components.APContextMenuStrip apContextMenuStrip1;
        private ToolStripMenuItem toolStripMenuResidual;
        private ToolStripMenuItem showCyclesToolStripMenuItem;
        public SignalMonitorControlTimeDomain()
        {
            InitializeComponent();
            // Items are built only when InstanceMgr.IsRunning is true; otherwise both submenus
            // stay empty and the opening handlers find nothing to check.
            if (InstanceMgr.IsRunning)
            {
                foreach (var resampleMode in ResidualDisplayValues)
                {
                    toolStripMenuResidual.DropDownItems.Add(new ToolStripMenuItem(ResourceService.GetString(resampleMode)) { Tag = resampleMode });
                }

                for (int i = 1; i <= 10; i++)
                {
                    // The "&" makes the digit the mnemonic. The Tag carries the int so the click
                    // handler does not parse the text: for i = 3, the text is "&3" and the Tag is
                    // 3.
                    var item = showCyclesToolStripMenuItem.DropDownItems.Add(string.Format("&{0}", i));
                    item.Tag = i;
                }
            }
        }

        public void Connect(ScopeMonitorModel model, ScopeMonitorSettings settings)
        {
            // Settings are stored first because Scope and every menu handler read _settings, and
            // base.Connect raises SetContextMenuEnableState straight away.
            _settings = settings;
            base.Connect(model, settings.Result, apContextMenuStrip1);
        }

        /// <summary>
        /// Reading this before Connect throws, because _settings is still null.
        /// </summary>
        public IBaseXYGraph Scope { get { return _settings.Result; } }

        public override void SetContextMenuEnableState(bool enable)
        {
            base.SetContextMenuEnableState(enable);
            // When locked, the submenus are hidden rather than only disabled.
            toolStripMenuResidual.Visible = enable;
            showCyclesToolStripMenuItem.Visible = enable;
        }

        private void toolStripMenuResidual_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The cast relies on the Tag set in the constructor.
            _settings.Residual = (ResidualDisplay)e.ClickedItem.Tag;
        }

        private void toolStripMenuResidual_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in toolStripMenuResidual.DropDownItems)
            {
                item.Checked = _settings.Residual == (ResidualDisplay)item.Tag;
            }
        }

        private void showCyclesToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            _settings.Cycles = (int)e.ClickedItem.Tag;
        }

        private void showCyclesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The match is by position, not by Tag: the nth item stands for n cycles because the
            // items were added as 1 to 10 in order. If Cycles is outside 1 to 10, no item is
            // checked.
            var index = 1;
            foreach (ToolStripMenuItem item in showCyclesToolStripMenuItem.DropDownItems)
            {
                item.Checked = index == _settings.Cycles;
                index++;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // This disposes the menu strip and help provider held in components; base.Dispose then
            // releases the graph, the model and the event hooks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.toolStripMenuResidual = new System.Windows.Forms.ToolStripMenuItem();
            this.showCyclesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            this.helpContextProvider1.SetContextId(this.apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.SignalMonitorMergedMenu);
            // 
            // apContextMenuStrip1
            // 
            this.apContextMenuStrip1.CustomImageList = null;
            this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuResidual,
            this.showCyclesToolStripMenuItem});
            this.apContextMenuStrip1.Name = "apContextMenuStrip1";
            this.apContextMenuStrip1.Size = new System.Drawing.Size(141, 48);
            this.apContextMenuStrip1.SetImageIndex(this.toolStripMenuResidual, -1);
            this.toolStripMenuResidual.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripMenuResidual.Name = "toolStripMenuResidual";
            this.toolStripMenuResidual.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuResidual.Text = "&Residual";
            this.toolStripMenuResidual.DropDownOpening += new System.EventHandler(this.toolStripMenuResidual_DropDownOpening);
            this.toolStripMenuResidual.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuResidual_DropDownItemClicked);
            this.apContextMenuStrip1.SetImageIndex(this.showCyclesToolStripMenuItem, -1);
            this.showCyclesToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.showCyclesToolStripMenuItem.Name = "showCyclesToolStripMenuItem";
            this.showCyclesToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.showCyclesToolStripMenuItem.Text = "&Show Cycles";
            this.showCyclesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.showCyclesToolStripMenuItem_DropDownOpening);
            this.showCyclesToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.showCyclesToolStripMenuItem_DropDownItemClicked);
            // 
            // SignalMonitorControlTimeDomain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SignalMonitorTimeDomain);
            this.Name = "SignalMonitorControlTimeDomain";
            this.apContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
