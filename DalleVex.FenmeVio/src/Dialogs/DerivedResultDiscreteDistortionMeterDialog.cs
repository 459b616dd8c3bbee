/*
 * Lets the user choose, for one distortion product result, either all harmonics or a hand-picked
 * set, and writes the choice back only when OK is pressed. The constructor loads the result's
 * name, source, mode and per-harmonic marks into the controls, and a blocker keeps the radio
 * handler from overwriting the stored marks. Radio, shortcut-button and item-check handlers keep
 * the list, the buttons and the OK state in step. OK is disabled with a warning icon whenever
 * specific harmonics are chosen but none is checked. OK commits through the result and stays open
 * on an APException, while Cancel or close with unsaved edits asks for confirmation.
 */
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Edits which harmonics a distortion product result uses. There is one list item per harmonic
    /// from MinHarmonicNumber to MaxHarmonicNumber, so item i is harmonic MinHarmonicNumber + i.
    /// </summary>
    internal class DerivedResultDiscreteDistortionMeterDialog : Form
    {
        /// <summary>
        /// Read for the initial state and by HasChanged. The dialog writes to it only through
        /// CommitHarmonicSelection when OK is clicked.
        /// </summary>
        private readonly IDistortionProductResult result;

        /// <summary>
        /// Key shared by the constructor's Blocker and the IsBlocked test in the radio handler, so
        /// both must use the same string.
        /// </summary>
        private const string BLOCK_STRING = "SelectHarmonics";

        private IContainer components;

        private SettingTextBox settingTextBoxResultName;

        private Label labelResultName;

        private TextBox textBoxSource;

        private Label labelSource;

        private Button buttonUncheckAll;

        private Button buttonCheckAll;

        private CheckedListBox checkedListBoxHarmonics;

        private RadioButton radioButtonSpecifyHarmonics;

        private RadioButton radioButtonAllHarmonics;

        private HelpContextProvider helpContextProvider1;

        private Button buttonHelp;

        private Button buttonCancel;

        private Button buttonOK;

        private ErrorProvider errorProvider1;

        private HorizontalDivider horizontalDivider1;

        private Button buttonCheckEven;

        private Button buttonCheckOdd;

        private ApTableLayoutPanel apTableLayoutPanel1;

        private Panel panel1;

        private ApTableLayoutPanel apTableLayoutPanel2;

        private Label labelHarmonics;

        private FlowLayoutPanel flowLayoutPanel1;

        private HorizontalDivider horizontalDivider2;

        public DerivedResultDiscreteDistortionMeterDialog(IDistortionProductResult result)
        {
            InitializeComponent();
            errorProvider1.Icon = DalleVex.Common.Controls.StaticResources.Warning;
            errorProvider1.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);
            this.result = result;
            settingTextBoxResultName.Text = this.result.Name;
            textBoxSource.Text = this.result.SourceName;
            // Setting Checked raises CheckedChanged. The blocker stops that handler from calling
            // CheckAll while the stored choice is loaded.
            using (new DalleVex.Core.Blocker(BLOCK_STRING))
            {
                // Only CheckAll is suppressed. The handler still enables or disables the list and
                // buttons and calls UpdateOkayButton, which at this point sees an empty list.
                radioButtonAllHarmonics.Checked = this.result.AllHarmonics;
                radioButtonSpecifyHarmonics.Checked = !this.result.AllHarmonics;
            }
            // The range is inclusive: Min 2 and Max 5 give H2, H3, H4, H5 at indices 0 to 3. If
            // Min exceeds Max, the list stays empty.
            for (int i = result.MinHarmonicNumber; i <= result.MaxHarmonicNumber; i++)
            {
                // The text is for display only. Every method maps items back to harmonics by index
                // and never parses this string.
                string item = $"H{i}";
                int index = checkedListBoxHarmonics.Items.Add(item);
                checkedListBoxHarmonics.SetItemChecked(index, result.GetHarmonicSelected(i));
            }
            // This handler is attached after the items are loaded, so filling the list does not
            // run UpdateOkayButton once per item.
            checkedListBoxHarmonics.ItemCheck += checkListBoxHarmonics_ItemCheck;
            DalleVex.Common.Controls.Utility.SetMultiColumnListBoxColumnWidth(checkedListBoxHarmonics);
        }

        private void checkListBoxHarmonics_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Runs after checkedListBoxHarmonics_ItemCheck, which InitializeComponent attaches
            // first. The OK state set here also takes the all-harmonics choice into account, and
            // it is the one that remains.
            UpdateOkayButton(e);
        }

        /// <summary>
        /// Both radio buttons use this handler, so it runs twice per switch. Choosing all harmonics
        /// checks every item, which replaces any custom selection, and disables the list and the
        /// shortcut buttons.
        /// </summary>
        private void radioButtonAllHarmonics_CheckedChanged(object sender, EventArgs e)
        {
            if (!DalleVex.Core.Blocker.IsBlocked(BLOCK_STRING) && radioButtonAllHarmonics.Checked)
            {
                CheckAll();
            }
            // With all harmonics chosen, the list and the shortcut buttons are disabled, so the
            // user cannot change the marks.
            checkedListBoxHarmonics.Enabled = !radioButtonAllHarmonics.Checked;
            buttonCheckAll.Enabled = !radioButtonAllHarmonics.Checked;
            buttonCheckOdd.Enabled = !radioButtonAllHarmonics.Checked;
            buttonCheckEven.Enabled = !radioButtonAllHarmonics.Checked;
            buttonUncheckAll.Enabled = !radioButtonAllHarmonics.Checked;
            UpdateOkayButton(null);
        }

        /// <summary>
        /// OK is enabled only when all harmonics is chosen or at least one item is checked.
        /// ItemCheck fires before the state changes, so the item being toggled is judged by
        /// e.NewValue. A null e means no toggle is pending.
        /// </summary>
        private void UpdateOkayButton(ItemCheckEventArgs e)
        {
            bool okEnabled = radioButtonAllHarmonics.Checked;
            if (!okEnabled)
            {
                // Example: items H2 and H3 with only H3 checked. Unchecking H3 gives e.Index 1 and
                // NewValue Unchecked. Index 0 reads false and index 1 uses NewValue, so OK is
                // disabled.
                for (int i = 0; i < checkedListBoxHarmonics.Items.Count; i++)
                {
                    if (e != null && e.Index == i)
                    {
                        okEnabled |= e.NewValue == CheckState.Checked;
                    }
                    else
                    {
                        okEnabled |= checkedListBoxHarmonics.GetItemChecked(i);
                    }
                }
            }
            buttonOK.Enabled = okEnabled;
            // An empty string clears the warning icon beside OK.
            errorProvider1.SetError(buttonOK, okEnabled ? string.Empty : ResourceService.GetString(APError.SelectAtLeastOneHarmonic));
        }

        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            CheckAll();
        }

        private void CheckAll()
        {
            // Mask 0 makes i & mask always 0, which equals val 0 for every index.
            CheckCertainItems(0, 0);
        }

        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            // Each SetItemChecked raises ItemCheck before the state changes. When the last item is
            // unchecked, no other item is still checked, so OK ends disabled with the warning.
            CheckCertainItems(0, 1);
        }

        private bool[] GetSelectedHarmonics()
        {
            // Element i is harmonic MinHarmonicNumber + i, matching the list, and the length
            // equals the item count.
            bool[] selected = new bool[checkedListBoxHarmonics.Items.Count];
            for (int i = 0; i < checkedListBoxHarmonics.Items.Count; i++)
            {
                selected[i] = checkedListBoxHarmonics.GetItemChecked(i);
            }
            return selected;
        }

        /// <summary>
        /// A rejected selection is reported, and setting DialogResult to None keeps the dialog
        /// open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The marks are passed even when all harmonics is chosen.
                result.CommitHarmonicSelection(radioButtonAllHarmonics.Checked, GetSelectedHarmonics());
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
                base.DialogResult = DialogResult.None;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Window placement is stored and restored under the form's Name.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved under the same Name key that OnLoad restores from, on every close, including
            // OK.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Dynamic);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Compares the dialog with the result, using the same index-to-harmonic offset as the
        /// list.
        /// </summary>
        private bool HasChanged
        {
            get
            {
                // A mode switch alone counts as a change, even if every mark matches.
                if (radioButtonAllHarmonics.Checked != result.AllHarmonics)
                {
                    return true;
                }
                for (int i = result.MinHarmonicNumber; i <= result.MaxHarmonicNumber; i++)
                {
                    if (checkedListBoxHarmonics.GetItemChecked(i - result.MinHarmonicNumber) != result.GetHarmonicSelected(i))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes started by the user can prompt. Cancel, and the close box of a modal
            // dialog, leave DialogResult.Cancel, while OK closes without asking. Answering No
            // keeps the dialog open.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (base.DialogResult == DialogResult.Cancel && HasChanged && MessageBox.Show(base.Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// When an item is unchecked, OK stays enabled only if some other item is still checked.
        /// </summary>
        private void checkedListBoxHarmonics_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool okEnabled;
            if (e.NewValue == CheckState.Unchecked)
            {
                okEnabled = false;
                for (int i = 0; i < checkedListBoxHarmonics.Items.Count; i++)
                {
                    if (i != e.Index && checkedListBoxHarmonics.GetItemChecked(i))
                    {
                        okEnabled = true;
                        break;
                    }
                }
            }
            else
            {
                // Checking any item enables OK. This handler does not look at the radio buttons.
                okEnabled = true;
            }
            buttonOK.Enabled = okEnabled;
            errorProvider1.SetError(buttonOK, okEnabled ? string.Empty : ResourceService.GetString(APError.SelectAtLeastOneHarmonic));
        }

        private void buttonCheckEven_Click(object sender, EventArgs e)
        {
            // With MinHarmonicNumber 1, indices 0, 2, 4 are H1, H3, H5, so this button then checks
            // odd harmonics.
            CheckCertainItems(1, 0);
        }

        private void buttonCheckOdd_Click(object sender, EventArgs e)
        {
            CheckCertainItems(1, 1);
        }

        /// <summary>
        /// Checks item i when (i &amp; mask) == val. Mask 0 with val 0 checks every item, and with
        /// val 1 checks none. Mask 1 selects even indices (val 0) or odd indices (val 1). The test
        /// uses the list index, so with MinHarmonicNumber 2, indices 0, 2, 4 are H2, H4, H6.
        /// </summary>
        private void CheckCertainItems(int mask, int val)
        {
            for (int i = 0; i < checkedListBoxHarmonics.Items.Count; i++)
            {
                // SetItemChecked raises ItemCheck, so the OK state is reworked as the items
                // change.
                checkedListBoxHarmonics.SetItemChecked(i, (i & mask) == val);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the ItemCheck handler that runs before the one added in the constructor, and
        /// points both radio buttons at one CheckedChanged handler. It also gives OK and Cancel
        /// their DialogResult values, which the form takes on when they are clicked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.DerivedResultDiscreteDistortionMeterDialog));
            settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            labelResultName = new System.Windows.Forms.Label();
            textBoxSource = new System.Windows.Forms.TextBox();
            labelSource = new System.Windows.Forms.Label();
            horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            buttonUncheckAll = new System.Windows.Forms.Button();
            buttonCheckEven = new System.Windows.Forms.Button();
            buttonCheckOdd = new System.Windows.Forms.Button();
            buttonCheckAll = new System.Windows.Forms.Button();
            checkedListBoxHarmonics = new System.Windows.Forms.CheckedListBox();
            radioButtonSpecifyHarmonics = new System.Windows.Forms.RadioButton();
            radioButtonAllHarmonics = new System.Windows.Forms.RadioButton();
            buttonHelp = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            helpContextProvider1 = new DalleVex.Components.HelpContextProvider(components);
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            labelHarmonics = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            panel1 = new System.Windows.Forms.Panel();
            ((ISupportInitialize)errorProvider1).BeginInit();
            apTableLayoutPanel1.SuspendLayout();
            apTableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            helpContextProvider1.SetContextId(settingTextBoxResultName, 0);
            settingTextBoxResultName.HideTextWhenDisabled = false;
            componentResourceManager.ApplyResources(settingTextBoxResultName, "settingTextBoxResultName");
            settingTextBoxResultName.Name = "settingTextBoxResultName";
            settingTextBoxResultName.ReadOnly = true;
            settingTextBoxResultName.Setting = null;
            settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            componentResourceManager.ApplyResources(labelResultName, "labelResultName");
            helpContextProvider1.SetContextId(labelResultName, 0);
            labelResultName.Name = "labelResultName";
            helpContextProvider1.SetContextId(textBoxSource, 0);
            componentResourceManager.ApplyResources(textBoxSource, "textBoxSource");
            textBoxSource.Name = "textBoxSource";
            textBoxSource.ReadOnly = true;
            componentResourceManager.ApplyResources(labelSource, "labelSource");
            helpContextProvider1.SetContextId(labelSource, 0);
            labelSource.Name = "labelSource";
            componentResourceManager.ApplyResources(horizontalDivider1, "horizontalDivider1");
            helpContextProvider1.SetContextId(horizontalDivider1, 0);
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            componentResourceManager.ApplyResources(buttonUncheckAll, "buttonUncheckAll");
            helpContextProvider1.SetContextId(buttonUncheckAll, 0);
            buttonUncheckAll.Name = "buttonUncheckAll";
            buttonUncheckAll.UseVisualStyleBackColor = true;
            buttonUncheckAll.Click += new System.EventHandler(buttonUncheckAll_Click);
            componentResourceManager.ApplyResources(buttonCheckEven, "buttonCheckEven");
            helpContextProvider1.SetContextId(buttonCheckEven, 0);
            buttonCheckEven.Name = "buttonCheckEven";
            buttonCheckEven.UseVisualStyleBackColor = true;
            buttonCheckEven.Click += new System.EventHandler(buttonCheckEven_Click);
            componentResourceManager.ApplyResources(buttonCheckOdd, "buttonCheckOdd");
            helpContextProvider1.SetContextId(buttonCheckOdd, 0);
            buttonCheckOdd.Name = "buttonCheckOdd";
            buttonCheckOdd.UseVisualStyleBackColor = true;
            buttonCheckOdd.Click += new System.EventHandler(buttonCheckOdd_Click);
            componentResourceManager.ApplyResources(buttonCheckAll, "buttonCheckAll");
            helpContextProvider1.SetContextId(buttonCheckAll, 0);
            buttonCheckAll.Name = "buttonCheckAll";
            buttonCheckAll.UseVisualStyleBackColor = true;
            buttonCheckAll.Click += new System.EventHandler(buttonCheckAll_Click);
            componentResourceManager.ApplyResources(checkedListBoxHarmonics, "checkedListBoxHarmonics");
            checkedListBoxHarmonics.CheckOnClick = true;
            helpContextProvider1.SetContextId(checkedListBoxHarmonics, 0);
            checkedListBoxHarmonics.FormattingEnabled = true;
            checkedListBoxHarmonics.MultiColumn = true;
            checkedListBoxHarmonics.Name = "checkedListBoxHarmonics";
            checkedListBoxHarmonics.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(checkedListBoxHarmonics_ItemCheck);
            componentResourceManager.ApplyResources(radioButtonSpecifyHarmonics, "radioButtonSpecifyHarmonics");
            helpContextProvider1.SetContextId(radioButtonSpecifyHarmonics, 0);
            radioButtonSpecifyHarmonics.Name = "radioButtonSpecifyHarmonics";
            radioButtonSpecifyHarmonics.TabStop = true;
            radioButtonSpecifyHarmonics.UseVisualStyleBackColor = true;
            radioButtonSpecifyHarmonics.CheckedChanged += new System.EventHandler(radioButtonAllHarmonics_CheckedChanged);
            componentResourceManager.ApplyResources(radioButtonAllHarmonics, "radioButtonAllHarmonics");
            helpContextProvider1.SetContextId(radioButtonAllHarmonics, 0);
            radioButtonAllHarmonics.Name = "radioButtonAllHarmonics";
            radioButtonAllHarmonics.TabStop = true;
            radioButtonAllHarmonics.UseVisualStyleBackColor = true;
            radioButtonAllHarmonics.CheckedChanged += new System.EventHandler(radioButtonAllHarmonics_CheckedChanged);
            helpContextProvider1.SetContextId(buttonHelp, 0);
            componentResourceManager.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
            helpContextProvider1.SetContextId(buttonCancel, 0);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            componentResourceManager.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            helpContextProvider1.SetContextId(buttonOK, 0);
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            componentResourceManager.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            errorProvider1.ContainerControl = this;
            componentResourceManager.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            helpContextProvider1.SetContextId(apTableLayoutPanel1, 0);
            apTableLayoutPanel1.Controls.Add(panel1, 0, 4);
            apTableLayoutPanel1.Controls.Add(apTableLayoutPanel2, 0, 2);
            apTableLayoutPanel1.Controls.Add(labelResultName, 0, 0);
            apTableLayoutPanel1.Controls.Add(settingTextBoxResultName, 1, 0);
            apTableLayoutPanel1.Controls.Add(labelSource, 0, 1);
            apTableLayoutPanel1.Controls.Add(textBoxSource, 1, 1);
            apTableLayoutPanel1.Controls.Add(horizontalDivider2, 0, 3);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            componentResourceManager.ApplyResources(apTableLayoutPanel2, "apTableLayoutPanel2");
            apTableLayoutPanel1.SetColumnSpan(apTableLayoutPanel2, 2);
            helpContextProvider1.SetContextId(apTableLayoutPanel2, 0);
            apTableLayoutPanel2.Controls.Add(labelHarmonics, 0, 0);
            apTableLayoutPanel2.Controls.Add(radioButtonAllHarmonics, 0, 1);
            apTableLayoutPanel2.Controls.Add(radioButtonSpecifyHarmonics, 0, 2);
            apTableLayoutPanel2.Controls.Add(checkedListBoxHarmonics, 0, 3);
            apTableLayoutPanel2.Controls.Add(flowLayoutPanel1, 1, 3);
            apTableLayoutPanel2.Name = "apTableLayoutPanel2";
            componentResourceManager.ApplyResources(labelHarmonics, "labelHarmonics");
            apTableLayoutPanel2.SetColumnSpan(labelHarmonics, 2);
            helpContextProvider1.SetContextId(labelHarmonics, 0);
            labelHarmonics.Name = "labelHarmonics";
            componentResourceManager.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            helpContextProvider1.SetContextId(flowLayoutPanel1, 0);
            flowLayoutPanel1.Controls.Add(buttonCheckAll);
            flowLayoutPanel1.Controls.Add(buttonCheckOdd);
            flowLayoutPanel1.Controls.Add(buttonCheckEven);
            flowLayoutPanel1.Controls.Add(horizontalDivider1);
            flowLayoutPanel1.Controls.Add(buttonUncheckAll);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            apTableLayoutPanel1.SetColumnSpan(horizontalDivider2, 2);
            helpContextProvider1.SetContextId(horizontalDivider2, 0);
            componentResourceManager.ApplyResources(horizontalDivider2, "horizontalDivider2");
            horizontalDivider2.Label = null;
            horizontalDivider2.Name = "horizontalDivider2";
            horizontalDivider2.TabStop = false;
            componentResourceManager.ApplyResources(panel1, "panel1");
            apTableLayoutPanel1.SetColumnSpan(panel1, 2);
            helpContextProvider1.SetContextId(panel1, 0);
            panel1.Controls.Add(buttonOK);
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonHelp);
            panel1.Name = "panel1";
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, HelpContextId.DerivedResultDiscreteDistortionMeter);
            Controls.Add(apTableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DerivedResultDiscreteDistortionMeterDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((ISupportInitialize)errorProvider1).EndInit();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            apTableLayoutPanel2.ResumeLayout(false);
            apTableLayoutPanel2.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
