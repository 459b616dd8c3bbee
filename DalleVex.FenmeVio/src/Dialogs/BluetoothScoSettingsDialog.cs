/*
 * Shows a modal dialog that edits the eSCO and mSBC parts of a BluetoothSettings object: latency
 * and retransmission through bound setting controls, and the enabled packet types through two
 * checklists. Edits go straight into the settings while the dialog is open. The constructor takes
 * a snapshot of the values, subscribes both packet settings to one shared handler and fills the
 * checklists under a named Blocker. User checks are written back by the ItemCheck handlers, and
 * setting changes are pushed back into the lists by PacketSetting_ValueChanged. Cancelling
 * restores the snapshot, and Dispose unbinds everything again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// OK closes without further work and so keeps the edits already made; only the Cancel path in
    /// OnFormClosing undoes them.
    /// </summary>
    internal class BluetoothScoSettingsDialog : Form
    {
        /// <summary>
        /// Snapshot from CacheValues, used both to detect edits through AnyChanges and as the batch
        /// committed back on a confirmed cancel.
        /// </summary>
        private readonly IEnumerable<StatebaseChange> _initialValues;

        private BluetoothSettings _settings;
        /// <summary>
        /// Holds each packet type at the same index as its entry in both checklists, so a list
        /// index from ItemCheck or the re-sync loop maps to a packet type.
        /// </summary>
        private readonly List<BluetoothPacketType> _packetTypes;

        /// <summary>
        /// A single name shared by the constructor, the ItemCheck handlers and their writes, so any
        /// active Blocker under it silences both checklists at once.
        /// </summary>
        private const string BlockString = "BluetoothScoSettings";
        private IContainer components;
        private FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanelScoLatency;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private Label labelMsbcRetx;
        private Label labelMsbcLatency;
        private CheckedListBox checkedListBoxMsbcPackets;
        private Label labelScoLatency;
        private Label labelMsbcPackets;
        private CheckedListBox checkedListBoxScoPackets;
        private SettingTextBox settingTextBoxMsbcLatency;
        private SettingTextBox settingTextBoxScoLatency;
        private Label labelScoPackets;
        private Label labelScoRetx;
        private SettingComboBox settingComboBoxScoRetx;
        private SettingComboBox settingComboBoxMsbcRetx;
        private Label label1;
        private Label labelSource;
        private HorizontalDivider horizontalDivider1;
        private Panel panelButtons;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
        private HorizontalDivider horizontalDivider2;

        /// <summary>
        /// The settings argument is dereferenced at once, so it must not be null.
        /// </summary>
        public BluetoothScoSettingsDialog(BluetoothSettings settings)
        {
            InitializeComponent();

            _settings = settings;
            // The values captured here are what Cancel restores and what AnyChanges compares
            // against, so they must be taken before any control can edit the settings.
            _initialValues = _settings.CacheValues();

            // Both packet settings feed the same handler, which tells them apart by sender;
            // Dispose removes both subscriptions.
            var eScoSettings = settings.InternaleScoSettings;
            eScoSettings.PacketSetting.ValueChanged += PacketSetting_ValueChanged;
            var mSbcSettings = settings.InternalMsbcSettings;
            mSbcSettings.PacketSetting.ValueChanged += PacketSetting_ValueChanged;

            // Items are added and checked inside the blocker so the ItemCheck handlers ignore
            // these initial checks instead of writing each one back to the settings.
            using (new Blocker(BlockString))
            {
                _packetTypes = new List<BluetoothPacketType>();
                float width = 0;
                // The Graphics comes from the eSCO list and measures in its font, and the result
                // sizes both lists, so both are assumed to share that font.
                using (Graphics g = checkedListBoxScoPackets.CreateGraphics())
                {
                    // Each enum value is visited once, in Enum.GetValues order, which fixes the
                    // order of _packetTypes and of both lists.
                    foreach (BluetoothPacketType enumValue in Enum.GetValues(typeof(BluetoothPacketType)))
                    {
                        string packetString = ResourceService.GetString(enumValue);
                        width = Math.Max(width, g.MeasureString(packetString, checkedListBoxScoPackets.Font).Width);
                        // _packetTypes and both checklists are appended in the same order, so a
                        // list index maps straight to its packet type; the handlers rely on this.
                        _packetTypes.Add(enumValue);
                        int index = checkedListBoxScoPackets.Items.Add(packetString);
                        checkedListBoxScoPackets.SetItemChecked(index, eScoSettings.GetPacketTypeEnabled(enumValue));
                        index = checkedListBoxMsbcPackets.Items.Add(packetString);
                        checkedListBoxMsbcPackets.SetItemChecked(index, mSbcSettings.GetPacketTypeEnabled(enumValue));
                    }
                    // Columns are half again as wide as the widest label, e.g. a 40-pixel widest
                    // label gives 60-pixel columns, leaving room for the check box beside the
                    // text.
                    int columnWidth = (int)(width * 1.5);
                    checkedListBoxScoPackets.ColumnWidth = columnWidth;
                    checkedListBoxMsbcPackets.ColumnWidth = columnWidth;
                }

                // Without wideband speech support only the mSBC labels and packet list are
                // disabled here.
                labelMsbcPackets.Enabled = settings.SupportsWidebandSpeech;
                checkedListBoxMsbcPackets.Enabled = settings.SupportsWidebandSpeech;
                labelMsbcLatency.Enabled = settings.SupportsWidebandSpeech;
                labelMsbcRetx.Enabled = settings.SupportsWidebandSpeech;
            }
            
            // Controls are bound after the list setup so their own edits begin only once the
            // dialog is fully populated.
            settingTextBoxScoLatency.Setting = eScoSettings.LatencySetting;
            settingComboBoxScoRetx.Setting = eScoSettings.RetransmissionSetting;
            settingTextBoxMsbcLatency.Setting = mSbcSettings.LatencySetting;
            settingComboBoxMsbcRetx.Setting = mSbcSettings.RetransmissionSetting;
        }

        
        /// <summary>
        /// Saved placement is looked up by the form's Name, which InitializeComponent sets.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restoring after base.OnLoad lets the saved placement override the designer's initial
            // size and position.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        /// <summary>
        /// Placement is saved under the same Name that OnLoad restores from.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.OmManager);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Runs whenever either packet setting changes, including changes this dialog's own
        /// ItemCheck handlers make.
        /// </summary>
        private void PacketSetting_ValueChanged(object sender, EventArgs e)
        {
            IBluetoothPacketSettings packetSettings;
            CheckedListBox checkedList;
            // Both packet settings share this handler, so the sender picks which checklist to
            // refresh; anything other than the eSCO setting is treated as mSBC.
            if (sender == _settings.InternaleScoSettings.PacketSetting)
            {
                packetSettings = _settings.eScoSettings;
                checkedList = checkedListBoxScoPackets;
            }
            else
            {
                packetSettings = _settings.mSbcSettings;
                checkedList = checkedListBoxMsbcPackets;
            }

            // Only items whose state differs are set, which keeps redundant ItemCheck events from
            // firing for unchanged entries.
            for (int i = 0; i < checkedList.Items.Count; i++)
            {
                // Reads through the public eScoSettings or mSbcSettings, while the sender test
                // above compares against the Internal packet setting objects.
                bool enabled = packetSettings.GetPacketTypeEnabled(_packetTypes[i]);
                if (checkedList.GetItemChecked(i) != enabled)
                {
                    checkedList.SetItemChecked(i, enabled);
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so the new state must come from
        /// e.NewValue; GetItemChecked would still return the old one.
        /// </summary>
        private void checkedListBoxScoPackets_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // While the constructor fills the lists, or while this dialog itself is writing a
            // packet setting, checks come from code rather than the user and must not be written
            // back.
            if (Blocker.IsBlocked(BlockString))
            {
                return;
            }

            // The blocker stays active while the setting is written, so the ValueChanged handler
            // that re-syncs the checklist cannot feed a second ItemCheck back into the setting.
            using (new Blocker(BlockString))
            {
                // This write can raise ValueChanged, whose re-sync calls SetItemChecked; the
                // ItemCheck events that causes return early because this Blocker is still active.
                _settings.eScoSettings.SetPacketTypeEnabled(_packetTypes[e.Index], (e.NewValue == CheckState.Checked));
            }
        }

        /// <summary>
        /// Does the same for the mSBC list, writing to mSbcSettings and using the same block name,
        /// so the two lists share one guard.
        /// </summary>
        private void checkedListBoxMsbcPackets_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (Blocker.IsBlocked(BlockString))
            {
                return;
            }

            using (new Blocker(BlockString))
            {
                _settings.mSbcSettings.SetPacketTypeEnabled(_packetTypes[e.Index], (e.NewValue == CheckState.Checked));
            }
        }

        /// <summary>
        /// Runs for every close, but only a close whose DialogResult is Cancel, such as from the
        /// Cancel button, is checked for changes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A cancel with no changes closes at once; with changes the user must confirm, and
            // declining keeps the dialog open.
            if ((DialogResult == DialogResult.Cancel) && (_settings.AnyChanges(_initialValues)))
            {
                DialogResult result = MessageBox.Show(Owner, Properties.Resources.ConfirmCancelChanges,
                    Properties.Resources.CancelChangesTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    // The original values are committed back in one call, undoing every edit made
                    // while the dialog was open.
                    OmManager.Instance.CommitMultipleChanges(_initialValues, false);
                }
                else
                {
                    // Cancelling the close leaves every edit in place and the dialog still open.
                    e.Cancel = true;
                }
            }

            base.OnFormClosing(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The null second argument passes no explicit topic to the help provider.
            helpContextProvider1.ShowHelp(this, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                // The setting controls are unbound and the packet handlers removed before disposal
                // so the longer-lived settings objects hold no references back to this form.
                settingTextBoxScoLatency.Setting = null;
                settingComboBoxScoRetx.Setting = null;
                settingTextBoxMsbcLatency.Setting = null;
                settingComboBoxMsbcRetx.Setting = null;
                // _settings is cleared after unsubscribing, so a second Dispose skips this block
                // instead of removing handlers from settings it no longer tracks.
                if (_settings != null)
                {
                    _settings.InternaleScoSettings.PacketSetting.ValueChanged -= PacketSetting_ValueChanged;
                    _settings.InternalMsbcSettings.PacketSetting.ValueChanged -= PacketSetting_ValueChanged;
                    _settings = null;
                }

                // Disposing components also disposes helpContextProvider1, which
                // InitializeComponent created inside that container.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothScoSettingsDialog));
            this.tableLayoutPanelScoLatency = new FenmeVio.Controls.ApTableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelMsbcRetx = new System.Windows.Forms.Label();
            this.labelMsbcLatency = new System.Windows.Forms.Label();
            this.checkedListBoxMsbcPackets = new System.Windows.Forms.CheckedListBox();
            this.labelScoLatency = new System.Windows.Forms.Label();
            this.labelMsbcPackets = new System.Windows.Forms.Label();
            this.checkedListBoxScoPackets = new System.Windows.Forms.CheckedListBox();
            this.settingTextBoxMsbcLatency = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxScoLatency = new DalleVex.Components.SettingTextBox();
            this.labelScoPackets = new System.Windows.Forms.Label();
            this.labelScoRetx = new System.Windows.Forms.Label();
            this.settingComboBoxScoRetx = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxMsbcRetx = new DalleVex.Components.SettingComboBox();
            this.labelSource = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanelScoLatency.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelScoLatency
            // 
            resources.ApplyResources(this.tableLayoutPanelScoLatency, "tableLayoutPanelScoLatency");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanelScoLatency, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.tableLayoutPanelScoLatency.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanelScoLatency.Controls.Add(this.panelButtons, 0, 11);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelMsbcRetx, 0, 9);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelMsbcLatency, 0, 8);
            this.tableLayoutPanelScoLatency.Controls.Add(this.checkedListBoxMsbcPackets, 1, 10);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelScoLatency, 0, 2);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelMsbcPackets, 0, 10);
            this.tableLayoutPanelScoLatency.Controls.Add(this.checkedListBoxScoPackets, 1, 4);
            this.tableLayoutPanelScoLatency.Controls.Add(this.settingTextBoxMsbcLatency, 1, 8);
            this.tableLayoutPanelScoLatency.Controls.Add(this.settingTextBoxScoLatency, 1, 2);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelScoPackets, 0, 4);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelScoRetx, 0, 3);
            this.tableLayoutPanelScoLatency.Controls.Add(this.settingComboBoxScoRetx, 1, 3);
            this.tableLayoutPanelScoLatency.Controls.Add(this.settingComboBoxMsbcRetx, 1, 9);
            this.tableLayoutPanelScoLatency.Controls.Add(this.labelSource, 0, 0);
            this.tableLayoutPanelScoLatency.Controls.Add(this.horizontalDivider1, 0, 1);
            this.tableLayoutPanelScoLatency.Controls.Add(this.horizontalDivider2, 0, 7);
            this.tableLayoutPanelScoLatency.Name = "tableLayoutPanelScoLatency";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanelScoLatency.SetColumnSpan(this.label1, 2);
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.label1.Name = "label1";
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.tableLayoutPanelScoLatency.SetColumnSpan(this.panelButtons, 2);
            this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelMsbcRetx
            // 
            resources.ApplyResources(this.labelMsbcRetx, "labelMsbcRetx");
            this.helpContextProvider1.SetContextId(this.labelMsbcRetx, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelMsbcRetx.Name = "labelMsbcRetx";
            // 
            // labelMsbcLatency
            // 
            resources.ApplyResources(this.labelMsbcLatency, "labelMsbcLatency");
            this.helpContextProvider1.SetContextId(this.labelMsbcLatency, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelMsbcLatency.Name = "labelMsbcLatency";
            // 
            // checkedListBoxMsbcPackets
            // 
            this.checkedListBoxMsbcPackets.CheckOnClick = true;
            this.helpContextProvider1.SetContextId(this.checkedListBoxMsbcPackets, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.checkedListBoxMsbcPackets.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxMsbcPackets, "checkedListBoxMsbcPackets");
            this.checkedListBoxMsbcPackets.MultiColumn = true;
            this.checkedListBoxMsbcPackets.Name = "checkedListBoxMsbcPackets";
            this.checkedListBoxMsbcPackets.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxMsbcPackets_ItemCheck);
            // 
            // labelScoLatency
            // 
            resources.ApplyResources(this.labelScoLatency, "labelScoLatency");
            this.helpContextProvider1.SetContextId(this.labelScoLatency, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelScoLatency.Name = "labelScoLatency";
            // 
            // labelMsbcPackets
            // 
            resources.ApplyResources(this.labelMsbcPackets, "labelMsbcPackets");
            this.helpContextProvider1.SetContextId(this.labelMsbcPackets, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelMsbcPackets.Name = "labelMsbcPackets";
            // 
            // checkedListBoxScoPackets
            // 
            this.checkedListBoxScoPackets.CheckOnClick = true;
            this.helpContextProvider1.SetContextId(this.checkedListBoxScoPackets, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.checkedListBoxScoPackets.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxScoPackets, "checkedListBoxScoPackets");
            this.checkedListBoxScoPackets.MultiColumn = true;
            this.checkedListBoxScoPackets.Name = "checkedListBoxScoPackets";
            this.checkedListBoxScoPackets.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxScoPackets_ItemCheck);
            // 
            // settingTextBoxMsbcLatency
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxMsbcLatency, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingTextBoxMsbcLatency.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxMsbcLatency, "settingTextBoxMsbcLatency");
            this.settingTextBoxMsbcLatency.Name = "settingTextBoxMsbcLatency";
            this.settingTextBoxMsbcLatency.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxScoLatency
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxScoLatency, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingTextBoxScoLatency.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxScoLatency, "settingTextBoxScoLatency");
            this.settingTextBoxScoLatency.Name = "settingTextBoxScoLatency";
            this.settingTextBoxScoLatency.UseDefaultWindowEditingRules = false;
            // 
            // labelScoPackets
            // 
            resources.ApplyResources(this.labelScoPackets, "labelScoPackets");
            this.helpContextProvider1.SetContextId(this.labelScoPackets, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelScoPackets.Name = "labelScoPackets";
            // 
            // labelScoRetx
            // 
            resources.ApplyResources(this.labelScoRetx, "labelScoRetx");
            this.helpContextProvider1.SetContextId(this.labelScoRetx, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelScoRetx.Name = "labelScoRetx";
            // 
            // settingComboBoxScoRetx
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxScoRetx, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingComboBoxScoRetx.FormattingEnabled = true;
            this.settingComboBoxScoRetx.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxScoRetx, "settingComboBoxScoRetx");
            this.settingComboBoxScoRetx.Name = "settingComboBoxScoRetx";
            this.settingComboBoxScoRetx.ShowUpownButtons = false;
            // 
            // settingComboBoxMsbcRetx
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxMsbcRetx, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.settingComboBoxMsbcRetx.FormattingEnabled = true;
            this.settingComboBoxMsbcRetx.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxMsbcRetx, "settingComboBoxMsbcRetx");
            this.settingComboBoxMsbcRetx.Name = "settingComboBoxMsbcRetx";
            this.settingComboBoxMsbcRetx.ShowUpownButtons = false;
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.tableLayoutPanelScoLatency.SetColumnSpan(this.labelSource, 2);
            this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            this.labelSource.Name = "labelSource";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanelScoLatency.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // horizontalDivider2
            // 
            this.tableLayoutPanelScoLatency.SetColumnSpan(this.horizontalDivider2, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.Nothing);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // BluetoothScoSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ScoLatencySettingsDialog);
            this.Controls.Add(this.tableLayoutPanelScoLatency);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BluetoothScoSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanelScoLatency.ResumeLayout(false);
            this.tableLayoutPanelScoLatency.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
