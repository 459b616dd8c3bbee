/*
 * Shows a dialog that lists measurement windows, built from the menu items given to the
 * constructor, and lets the user bring one of them forward. The list is filled on Load. Each
 * item's Tag is read as a BaseMeasurement and wrapped in a ListItem, whose ToString supplies the
 * text the list box shows. Selecting exactly one entry enables the activate button.
 * Double-clicking an entry clicks that button, which calls Show on the chosen measurement.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class WindowList : Form
    {
        // inner class to populate the list items
        private class ListItem
        {
            private readonly BaseMeasurement measurement;

            public ListItem(BaseMeasurement meas)
            {
                this.measurement = meas;
            }

            public void Show()
            {
                this.measurement.Show();
            }

            /// <summary>
            /// The ListBox displays items through ToString, so each entry appears under the
            /// measurement's FullName.
            /// </summary>
            public override string ToString()
            {
                return this.measurement.FullName;
            }
        }

        private Button buttonClose;
        private Button buttonHelp;
        private Button buttonActivate;
        private IContainer components;
        private HelpContextProvider helpContextProvider1;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private Panel panel1;
        private ListBox listBox1;

        // list of menu items sent to this form
        private readonly ToolStripItem[] windowMenuItems;

        public WindowList(ToolStripItem[] windowMenuItems)
        {
            this.InitializeComponent();
            this.Icon = StaticResources.AppIcon;
            // The items are only stored here; the list box is filled from them when the form
            // loads.
            this.windowMenuItems = windowMenuItems;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(WindowList));
            this.buttonClose = new Button();
            this.buttonHelp = new Button();
            this.buttonActivate = new Button();
            this.listBox1 = new ListBox();
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new ApTableLayoutPanel();
            this.panel1 = new Panel();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.helpContextProvider1.SetContextId(this.buttonClose, HelpContextId.None);
            this.buttonClose.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
            // 
            // buttonActivate
            // 
            resources.ApplyResources(this.buttonActivate, "buttonActivate");
            this.helpContextProvider1.SetContextId(this.buttonActivate, HelpContextId.None);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Click += new EventHandler(this.buttonActivate_Click);
            // 
            // listBox1
            // 
            this.helpContextProvider1.SetContextId(this.listBox1, HelpContextId.None);
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.listBox1, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.buttonActivate, 1, 0);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, HelpContextId.None);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Name = "panel1";
            // 
            // WindowList
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.helpContextProvider1.SetContextId(this, HelpContextId.WindowList);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindowList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Load += new EventHandler(this.WindowList_Load);
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // event handler to bring up the selected window
        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the button does nothing in that
            // case.
            if (this.listBox1.SelectedIndex >= 0)
            {
                var item = this.listBox1.Items[this.listBox1.SelectedIndex] as ListItem;
                if (item != null) item.Show();
            }
        }

        // function to load and populate the list box with open measurement windows
        private void LoadList()
        {
            // If several measurements report IsActive, the last one in menu order stays selected.
            foreach (var winItem in this.windowMenuItems)
            {
                // Each menu item's Tag must hold a BaseMeasurement, or the cast throws.
                var measurement = (BaseMeasurement) winItem.Tag;
                // add the item to the list box
                var idx = this.listBox1.Items.Add(new ListItem(measurement));
                // if this is the measurement that is currently on top/active, we'll select it
                if (measurement.IsActive) this.listBox1.SelectedIndex = idx;
            }
        }

        // event handler to fill the list when the form loads
        private void WindowList_Load(object sender, EventArgs e)
        {
            this.LoadList();
        }

        // event handler for selection change in listbox
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Activation is allowed only when exactly one entry is selected.
            this.buttonActivate.Enabled = this.listBox1.SelectedItems.Count == 1;
        }

        // event handler for double-click
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the activate handler, so a double-click with no selection does nothing.
            this.buttonActivate.PerformClick();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this, null);
        }
    }
}
