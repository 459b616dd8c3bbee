/*
 * Dialog that lists blob handles in a checked list box and returns the checked ones through
 * Selection. The caller fills the list with GetValidWaveformsFromProjects before showing it. OK is
 * enabled while at least one item is checked, which the ItemCheck handler recomputes; the
 * check-all and uncheck-all buttons also raise ItemCheck. Window placement is restored on load and
 * saved on close under the form's Name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    partial class ChooseWaveformsFromProjectDialog : Form
    {
        public ChooseWaveformsFromProjectDialog()
        {
            this.InitializeComponent();
        }

        public void GetValidWaveformsFromProjects(IEnumerable<BlobHandle> blobList)
        {
            foreach (BlobHandle blob in blobList)
            {
                this.checkedListBox1.Items.Add(blob);
            }
            // Items added this way start unchecked, so on a fresh dialog this disables OK.
            this.buttonOK.Enabled = (this.checkedListBox1.CheckedItems.Count > 0);
        }

        /// <summary>
        /// Cast is deferred, so the result reflects the check state when it is enumerated, not when
        /// the property is read.
        /// </summary>
        public IEnumerable<BlobHandle> Selection => this.checkedListBox1.CheckedItems.Cast<BlobHandle>();

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Window);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        private void toolStripButtonCheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                // SetItemChecked raises ItemCheck when the state changes, so OK is recomputed
                // there for each item.
                this.checkedListBox1.SetItemChecked(i, true);
            }
        }

        private void toolStripButtonUncheckAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                this.checkedListBox1.SetItemChecked(i, false);
            }
        }

        private void checkedListBox1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            bool has = false;
            // ItemCheck fires before the state changes, so e.NewValue stands in for the changing
            // item. For example, with only item 0 checked, unchecking it gives false at i=0 and
            // false at i=1, which disables OK. The loop stops at the first checked item.
            for (int i = 0; (i < this.checkedListBox1.Items.Count) && (!has); i++)
	        {
                if (i == e.Index)
                {
                    has = e.NewValue == System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    has |= this.checkedListBox1.GetItemChecked(i);
                }
	        }
            this.buttonOK.Enabled = has;
        }
    }
}
