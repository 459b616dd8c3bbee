using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.Components
{
    // This class implements a Radio Button group customized for Settings
    /// <summary>
    /// Displays a group of radio buttons to show and modify the properties of an
    /// <see cref="T:DalleVex.API.IAPxChoiceSetting" />.
    /// </summary>
    /// <seealso cref="T:DalleVex.Components.NumericUpDownSetting" />
    public class SettingRadioGroup : FlowLayoutPanel, ISettingControl
    {
        /// <summary>
        /// The bound setting
        /// </summary>
        private ISetting setting;

        // This block is used multiple times in the methods. If the strings within this block are changed externally,
        // consider this block's strings to be static, and make consistent changes to all other blocks containing this
        // same string in this class.
        private const string BLOCK_STRING = "SettingRadioGroupInitialize";

        /// <summary>
        /// Private container for this object's components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="T:DalleVex.Components.SettingRadioGroup" />
        /// class.
        /// </summary>
        public SettingRadioGroup()
        {
            InitializeComponent();
            this.BorderStyle = BorderStyle.None;
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>
        /// Gets or sets the setting that is displayed by the control.
        /// </summary>
        /// <value>The setting.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISetting Setting
        {
            get => setting;
            set
            {
                // The blocker stays held for the whole swap, so the CheckedChanged events fired
                // while buttons are disposed and created never write back to the setting.
                using (new Blocker(BLOCK_STRING))
                {
                    // Unsubscribing from the old setting comes first, so events from it cannot
                    // reach this control after the swap.
                    SettingEvents.ManageSubscriptions(setting, false, Setting_ActiveChanged, Setting_ValueChanged);

                    RemoveRadioButtons();

                    setting = value;

                    if (setting != null)
                    {
                        // Subscription happens before the buttons are built, so a value change
                        // during construction is not missed.
                        SettingEvents.ManageSubscriptions(setting, true, Setting_ActiveChanged, Setting_ValueChanged);

                        AddRadioButtons();
                    }
                    else
                    {
                        RemoveRadioButtons(); // probably unecessary
                    }
                }
            }
        }

        /// <summary>
        /// Adds the radio buttons.
        /// </summary>
        private void AddRadioButtons()
        {
            foreach (var item in setting.Values)
            {
                // Only the item equal to the setting's current text starts checked; if none
                // matches, the group shows no selection.
                var rb = new RadioButton {AutoSize = true, 
                    Text = item, 
                    Checked = setting.Text == item };
                
                rb.CheckedChanged += CheckedChanged;
                Controls.Add(rb);
            }
        }

        /// <summary>
        /// Removes the radio buttons.
        /// </summary>
        private void RemoveRadioButtons()
        {
            // Removing all radio buttons - possibly all controls in FLP
            var radioBtnList = new List<RadioButton>();
            // This cast assumes every child is a RadioButton; any other control added to the panel
            // would throw here.
            foreach (RadioButton rb in Controls)
            {
                radioBtnList.Add(rb);
            }

            // Buttons are disposed from a copied list because disposing removes each one from
            // Controls, which would break enumeration of the live collection.
            foreach (RadioButton rb in radioBtnList)
            {
                rb.CheckedChanged -= CheckedChanged;
                rb.Dispose();
            }

            // Redundant clear, but it's here for thoroughness
            Controls.Clear();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RadioButton control. May be on any thread,
        /// because the user may change the selected option in code.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Modifying the UI can only be done from the UI thread
            if (InvokeServices.InvokeRequired)
            {
                // The change is queued to the UI thread rather than run inline, so it is applied
                // after this handler returns.
                InvokeServices.BeginInvoke(HandleCheckedChanged);
            }
            else
            {
                HandleCheckedChanged();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the RadioButton control from the UI thread.
        /// </summary>
        private void HandleCheckedChanged()
        {
            // This skips changes made while buttons are rebuilt and changes that arrive after the
            // setting was cleared.
            if (Blocker.IsBlocked(BLOCK_STRING) || setting == null) return;

            // Look for a checked radio button
            string checkedValue = setting.Text;
            foreach (RadioButton rb in Controls)
            {
                if (rb.Checked)
                {
                    checkedValue = rb.Text;
                    break;
                }
            }
            // The setting is written only on a real change, so re-checking the current item does
            // not raise another value change.
            if (checkedValue != setting.Text)
            {
                setting.Text = checkedValue;
            }
       }

        /// <summary>
        /// Handles the ValueChanged event of the setting.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Setting_ValueChanged(object sender, EventArgs e)
        {
            // Sync the radio buttons to the values in the setting
            if (Controls.Count == 0) return;    // It could be hidden in the designer

            var values = setting.Values;

            // This relabels buttons in place by index and assumes the value list is no longer than
            // the existing buttons; RefreshSetting rebuilds the list when it changes.
            for (var i = 0; i < values.Length; i++)
            {
                Controls[i].Text = values[i];
            }

            // Now check the one that matches the current value
            foreach (RadioButton rb in Controls)
            {
                // Checking one radio button unchecks its siblings, and HandleCheckedChanged then
                // finds the text already equal and writes nothing.
                if (rb.Text == setting.Text)
                {
                    rb.Checked = true;
                    break;
                }
            }

        }


        /// <summary>
        /// Enables or disables the control to match the active state of the setting.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Setting_ActiveChanged(object sender, EventArgs e)
        {
            bool active = setting.Active;   // Enabled by Control.Active
            // An external-condition rule can only narrow activity: an inactive setting stays
            // disabled whatever the rule says.
            if (active && setting is IActiveRuleSetting x)
            {
                active &= x.IsActiveByExternalCondition;     // Enabled by IsActiveByExternalCondition
            }
            Enabled = active;
        }

        /// <summary>
        /// Forces a refresh of the entire value range of the control and reselects the current value of the
        /// underlying <see cref="IChoiceSetting" />.
        /// </summary>
        public void RefreshSetting()
        {
            // Reset the Setting which will force us to requery the Setting's state.
            var oldSetting = Setting;
            // Setting the property to null and back rebuilds the buttons and subscriptions from
            // the current setting state.
            Setting = null;
            Setting = oldSetting;
        }

        /// <summary>
        /// Disconnects this control from the setting it was bound to.
        /// <para>
        /// This method is only used by the Sequence Editor
        /// </para>
        /// </summary>
        public void Disconnect()
        {
            Setting = null;
        }

        /// <summary>
        /// Gets the control to which this <see cref="T:DalleVex.Components.IConnectableControl" />
        /// is bound or has been defined as a placeholder.
        /// </summary>
        /// <value>The control to which this control is bound or will be bound.</value>
        public Control UserControl => this;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();

                // Stop receiving setting events and reset the bound setting
                SettingEvents.ManageSubscriptions(setting, false, Setting_ActiveChanged, Setting_ValueChanged);

                RemoveRadioButtons();

                setting = null;
            }
            base.Dispose(disposing);
        }

        #region Boilerplate code from Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SettingRadioGroup
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ResumeLayout(false);

        }
    }
        #endregion
}
