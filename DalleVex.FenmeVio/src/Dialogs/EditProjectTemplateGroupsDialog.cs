/*
 * Shows each subdirectory of the project templates directory as a group in a list and maps add,
 * rename and delete in that list onto directory create, move and delete calls. OnShown fills the
 * list from disk. Adding creates a directory with a unique name and starts a label edit at once,
 * and AfterLabelEdit does the actual rename, updating the default project template preference when
 * that template sits in the renamed directory. A shared sentinel tag marks a freshly added item,
 * so a failed first rename removes the new directory instead of leaving it behind. Toolbar and
 * menu enablement follows the selection count.
 */
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    public class EditProjectTemplateGroupsDialog : Form
    {
        private System.ComponentModel.IContainer components;

        public EditProjectTemplateGroupsDialog()
        {
            this.InitializeComponent();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        protected override void OnShown(EventArgs e)
        {
            // The list is filled only here, when the dialog is shown; it is not re-read from disk
            // afterwards.
            string projectRoot = DalleVex.FenmeVio.UserModel.Application.ProjectFile.TemplatesDirectory;
            if (Directory.Exists(projectRoot))
            {
                foreach (string d in Directory.GetDirectories(projectRoot))
                    listViewGroups.Items.Add(Path.GetFileName(d));
            }

            // Nothing is selected yet, so this leaves rename and delete disabled until the user
            // picks an item.
            UpdateEnabledButtonState();
            base.OnShown(e);
        }

        private void buttonItemRename_Activate(object sender, EventArgs e)
        {
            // Index 0 is safe because rename is enabled only when exactly one item is selected.
            ListViewItem item = listViewGroups.SelectedItems[0];
            // Ending the edit raises AfterLabelEdit, which is where the directory is actually
            // moved.
            item.BeginEdit();
        }

        private void buttonItemDelete_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(Owner, Resources.ConfirmDeleteProjectTemplateGroup, Resources.DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Items are collected and removed only after their directories are deleted,
                // because removing them while enumerating SelectedItems would change that
                // collection.
                List<ListViewItem> itemsToRemove = new List<ListViewItem>();
                try
                {
                    foreach (ListViewItem item in listViewGroups.SelectedItems)
                    {
                        // The recursive delete removes the group's templates along with the
                        // directory.
                        Directory.Delete(Path.Combine(DalleVex.FenmeVio.UserModel.Application.ProjectFile.TemplatesDirectory, item.Text), true);
                        itemsToRemove.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError((APError.ProjectTemplateGroupDirectoryCreateFailed).MakeException(ex), false);
                }

                // If a delete threw, the items deleted before it still leave the list, and the
                // failed item and any after it stay.
                foreach (ListViewItem item in itemsToRemove) listViewGroups.Items.Remove(item);
            }
        }

        private void buttonItemAddGroup_Activate(object sender, EventArgs e)
        {
            string projectRoot = DalleVex.FenmeVio.UserModel.Application.ProjectFile.TemplatesDirectory;
            string newGroupDirectory = Resources.NewProjectTemplateGroupName;
            // Appends a growing counter until the name is free: if the base name and base name
            // plus 1 both exist, counter reaches 2 and the directory gets the base name plus 2.
            int counter = 0;
            while (Directory.Exists(Path.Combine(projectRoot, newGroupDirectory)))
                newGroupDirectory = Resources.NewProjectTemplateGroupName + (++counter).ToString();

            try
            {
                Directory.CreateDirectory(Path.Combine(projectRoot, newGroupDirectory));
                ListViewItem item = listViewGroups.Items.Add(newGroupDirectory);
                // Marks the item as new so a failed first rename deletes its directory.
                item.Tag = newItemTag;
                item.BeginEdit();
            }
            catch (Exception )
            {
                ErrorService.ReportError((APError.ProjectTemplateGroupCreateFailed).MakeException(), false);
            }
        }

        private void listViewGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabledButtonState();
        }
        
        private void listViewGroups_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {       
            // e.Item is the index of the edited item.
            ListViewItem item = listViewGroups.Items[e.Item];

            // Empty label, cancel the edit
            if (string.IsNullOrEmpty(e.Label))
            {
                // The directory keeps its current name, so a newly added group stays on disk under
                // its generated name.
                e.CancelEdit = true;
                item.Tag = null;
                return;
            }

            // item.Text still holds the old name, because the new label is applied only after this
            // handler returns.
            string oldGroupDirectory = Path.Combine(DalleVex.FenmeVio.UserModel.Application.ProjectFile.TemplatesDirectory, item.Text);
            try
            {
                string newGroupDirectory = Path.Combine(DalleVex.FenmeVio.UserModel.Application.ProjectFile.TemplatesDirectory, e.Label);
                // Directory.Move throws if the target already exists or the name is not valid,
                // which lands in the catch below.
                Directory.Move(oldGroupDirectory, newGroupDirectory);

                // if the renamed group was the default group, update this
                string defaultTemplate = SystemPreferences.Instance.GetPreferenceValue("DefaultProjectTemplate");
                // Compares paths case-insensitively. For example, a stored default of root\Old\T
                // with Old renamed to New is rewritten as root\New\T.
                if(!string.IsNullOrEmpty(defaultTemplate) && string.Compare(Path.GetDirectoryName(defaultTemplate), oldGroupDirectory, true) == 0)
                {
                    string newDefaultTemplate = Path.Combine(newGroupDirectory, Path.GetFileName(defaultTemplate));
                    SystemPreferences.Instance.StorePreference("DefaultProjectTemplate", (object) newDefaultTemplate, PreferencesType.Machine);
                }
            }
            catch (Exception)
            {
                // Cancelling keeps the old text on the item, matching the directory that did not
                // move.
                e.CancelEdit = true;

                // This was a newly created group, so delete it. Otherwise something went wrong with the 
                // rename so cancel the label edit.
                if (item.Tag == newItemTag)
                {
                    ErrorService.ReportError((APError.ProjectTemplateGroupCreateFailed).MakeException(), false);
                    // The new directory is still under its generated name, so it is deleted there
                    // and the item is dropped.
                    Directory.Delete(oldGroupDirectory);
                    listViewGroups.Items.Remove(item);
                }
                else
                {
                    ErrorService.ReportError((APError.ProjectTemplateGroupRenameFailed).MakeException(), false);
                }
            }

            // Clears the marker so later renames of this item count as ordinary renames.
            item.Tag = null;
        }

        private void UpdateEnabledButtonState()
        {
            // Rename works on exactly one item and delete on one or more.
            toolStripButtonRename.Enabled = listViewGroups.SelectedItems.Count == 1;
            renameToolStripMenuItem.Enabled = listViewGroups.SelectedItems.Count == 1;

            toolStripButtonDelete.Enabled = listViewGroups.SelectedItems.Count > 0;
            deleteToolStripMenuItem.Enabled = listViewGroups.SelectedItems.Count > 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad so the saved size and position win over the designer layout.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved before the base handler so the form's final bounds are recorded.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.User);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <commentfrom cref="System.ComponentModel.Component.Dispose(bool)" />
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single sentinel compared only by reference; its contents never matter.
        /// </summary>
        private static readonly object newItemTag = new object();

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProjectTemplateGroupsDialog));
            this.labelGroups = new System.Windows.Forms.Label();
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAddGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGroups
            // 
            resources.ApplyResources(this.labelGroups, "labelGroups");
            this.imageManager1.SetAPImageList(this.labelGroups, "(none)");
            this.helpContextProvider1.SetContextId(this.labelGroups, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelGroups.Name = "labelGroups";
            // 
            // listViewGroups
            // 
            resources.ApplyResources(this.listViewGroups, "listViewGroups");
            this.listViewGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewGroups.ContextMenuStrip = this.contextMenuStrip1;
            this.imageManager1.SetAPImageList(this.listViewGroups, "(none)");
            this.helpContextProvider1.SetContextId(this.listViewGroups, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.listViewGroups.LabelEdit = true;
            this.listViewGroups.MultiSelect = false;
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.ShowGroups = false;
            this.listViewGroups.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.List;
            this.listViewGroups.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewGroups_AfterLabelEdit);
            this.listViewGroups.SelectedIndexChanged += new System.EventHandler(this.listViewGroups_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.CustomImageList = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.imageManager1.SetAPImageList(this.contextMenuStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.contextMenuStrip1.SetImageIndex(this.addToolStripMenuItem, -1);
            this.addToolStripMenuItem.Click += new System.EventHandler(this.buttonItemAddGroup_Activate);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.contextMenuStrip1.SetImageIndex(this.renameToolStripMenuItem, -1);
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.buttonItemRename_Activate);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.contextMenuStrip1.SetImageIndex(this.deleteToolStripMenuItem, -1);
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.buttonItemDelete_Activate);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.listViewGroups);
            this.panel1.Controls.Add(this.apToolStrip1);
            this.panel1.Name = "panel1";
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Standard;
            this.apToolStrip1.CustomImageList = null;
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.GradientEndColor = System.Drawing.SystemColors.ButtonFace;
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddGroup,
            this.toolStripButtonRename,
            this.toolStripButtonDelete});
            this.apToolStrip1.Name = "apToolStrip1";
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            // 
            // toolStripButtonAddGroup
            // 
            resources.ApplyResources(this.toolStripButtonAddGroup, "toolStripButtonAddGroup");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddGroup, 118);
            this.toolStripButtonAddGroup.Name = "toolStripButtonAddGroup";
            this.toolStripButtonAddGroup.Click += new System.EventHandler(this.buttonItemAddGroup_Activate);
            // 
            // toolStripButtonRename
            // 
            resources.ApplyResources(this.toolStripButtonRename, "toolStripButtonRename");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonRename, 25);
            this.toolStripButtonRename.Name = "toolStripButtonRename";
            this.toolStripButtonRename.Click += new System.EventHandler(this.buttonItemRename_Activate);
            // 
            // toolStripButtonDelete
            // 
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonItemDelete_Activate);
            // 
            // horizontalDivider1
            // 
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // EditProjectTemplateGroupsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.horizontalDivider1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelGroups);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ProjectTemplateGroupsDialog);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditProjectTemplateGroupsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label labelGroups;
        /// <summary>
        /// LabelEdit is on and MultiSelect off, so at most one group is edited or selected at a
        /// time.
        /// </summary>
        private ListView listViewGroups;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private Button buttonOK;
        private Button buttonHelp;
        private Panel panel1;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonAddGroup;
        private ToolStripButton toolStripButtonRename;
        private ToolStripButton toolStripButtonDelete;
        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        #endregion Component Designer generated code
    }
}
