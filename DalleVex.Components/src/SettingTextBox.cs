using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.Components
{
    /// <summary>
    /// A TextBox for editing a Setting.
    /// The TextBox will keep itself synchronized with the setting's value.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class SettingTextBox : TextBox, ISettingControl, IConnectableControl
    {
        private ISetting setting;
        /// <summary>
        /// Shared by every SettingTextBox, this holds the box that was last clicked or
        /// double-clicked. A click in that same box keeps the caret where it was put instead of
        /// selecting all. Entering any box clears it, so the first click after focus arrives still
        /// selects all.
        /// </summary>
        private static Control doubleClickControl;

        public SettingTextBox()
        {
            InitializeComponent();
        }

        #region -- Events and Event Handlers --
        /// <summary>
        /// Called by our base class to finish cleaning up (so safe to access members here that
        /// might have been cleaned up already). Expect to be called more than once.
        /// </summary>
        /// <param name="disposing"> false if it's unsafe to access reference objects. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribe so the setting stops calling into a disposed box. Clearing the field
                // means a repeated Dispose passes null here.
                SettingEvents.ManageSubscriptions(setting, false,
                    Setting_ActiveChanged, null, Setting_TextChanged, null, null);
                this.setting = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the setting which we will use this setting box to edit.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISetting Setting
        {
            get { return setting; }
            // Unsubscribe from the old setting before subscribing to the new one, so reassigning
            // the same setting leaves one subscription, not two. On the first assignment the old
            // setting passed is null.
            set
            {
                // -- insure that we are no longer listening for updates from the old setting --
                
                SettingEvents.ManageSubscriptions(setting, false,
                    Setting_ActiveChanged, null, Setting_TextChanged, null, null);

                this.setting = value;
                
                // -- listen to future events that occur on the setting --
                
                SettingEvents.ManageSubscriptions(setting, true,
                    Setting_ActiveChanged, null, Setting_TextChanged, null, null);
            }
        }


        private void Setting_TextChanged(object sender, EventArgs e)
        {
            UpdateText();
        }

        /// <summary>
        /// Re-run so HideTextWhenDisabled blanks or restores the text as soon as Enabled flips.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateText();
        }

        private void UpdateText()
        {
            // Hiding wins over the setting's text. With no setting and the box enabled, the text
            // is left as it is.
            if (this.HideTextWhenDisabled && !Enabled)
            {
                this.Text = "";
            }
            else if (this.setting != null)
            {
                this.Text = setting.Text;
            }
        }

        private void Setting_ActiveChanged(object sender, EventArgs e)
        {
            bool active = this.setting.Active;
            IActiveRuleSetting sme = this.setting as IActiveRuleSetting;
            // The box is enabled only when the setting is active and, for rule-based settings, its
            // external condition also holds.
            if (sme != null) { active &= sme.IsActiveByExternalCondition; }
            Enabled = active;
        }

        public bool UseDefaultWindowEditingRules { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!this.UseDefaultWindowEditingRules)
            {
                if (Keys.Return == e.KeyCode)
                {
                    // Suppressing the key keeps Return from reaching the native edit control; the
                    // commit happens below.
                    e.SuppressKeyPress = true;
                    this.SelectAll();
                }

                if (Keys.Return == e.KeyCode || Keys.Tab == e.KeyCode)
                {
                    if (Keys.Tab == e.KeyCode)
                    {
                        // Like Firefox, we will NOT advance to the next TabStop if a pending change is being committed. We will only advance if this tab is a "do nothing" keystroke.
                        // This is probably because we don't want tabbing into a field with a query dialog and then having yet another dialog follow if the user changes the value.
                        if (null == setting || setting.Text == this.Text)
                        {
                            // Shift+Tab moves backwards, and the search wraps around past the last
                            // control.
                            SelectNextControl(this, !e.Shift, true, true, true);
                            base.OnKeyDown(e);
                            return;
                        }
                    }

                    // This commits at once rather than waiting for focus to leave, so the box
                    // keeps focus. The cancel flag passed here is never read.
                    this.OnValidating(new CancelEventArgs(false));
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!this.UseDefaultWindowEditingRules)
            {
                if (this != doubleClickControl)
                {
                    this.SelectAll();
                }
                SettingTextBox.doubleClickControl = this;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!this.UseDefaultWindowEditingRules)
            {
                this.SelectAll();
                SettingTextBox.doubleClickControl = null;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (this.setting == null)
            {
                // With no setting there is nothing to commit, and only Validated is raised.
                this.OnValidated(e);
            }
            else
            {
                // -- if the user changed the text since this box last regenerated the text --

                if (setting.Text != Text)
                {
                    // -- modify the setting value by the text --

                    if (this.Enabled) { setting.Text = Text; }
                    // Reload from the setting so the box shows the setting's own text for the new
                    // value. When the box is disabled nothing was written, so this reverts the
                    // edit.
                    UpdateText();
                    if (!this.UseDefaultWindowEditingRules)
                    {
                        this.SelectAll();
                    }
                }
            }
        }
        #endregion

        #region -- Properties --
        /// <summary>
        /// Gets or sets whether or not the text box should display it's value
        /// if this control is disabled.
        /// </summary>
        public bool HideTextWhenDisabled { get; set; }
        #endregion

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!this.UseDefaultWindowEditingRules)
            {
                SettingTextBox.doubleClickControl = this;
                if (this.setting is ISettingUnit)
                {
                    string withoutUnit = ((IUnitSettings)this.setting).TextWithoutUnit;
                    using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(Handle))
                    {
                        // A click left of the value text's measured width selects the value, and
                        // any other click selects the unit. Both ranges assume exactly one
                        // character between value and unit. For "1.000 V" with "1.000", the value
                        // side selects "1.000 " (start 0, length 6) and the unit side selects "V"
                        // (start 6, length 1).
                        if (this.PointToClient(System.Windows.Forms.Cursor.Position).X < graphics.MeasureString(withoutUnit, Font).Width)
                        {
                            this.Select(0, withoutUnit.Length + 1);
                        }
                        else
                        {
                            this.Select(withoutUnit.Length + 1, this.Text.Length - withoutUnit.Length - 1);
                        }
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Causes this setting box to re-evalute the setting's value and membership. Useful when
        /// something else changes about the setting (like if the value controls which file this
        /// setting box is viewing).
        /// </summary>
        public void RefreshSetting()
        {
            // Passing through null unsubscribes from the setting and then subscribes to it again.
            ISetting newSetting = this.Setting;
            this.Setting = null;
            this.Setting = newSetting;
        }

        public void Disconnect()
        {
            this.Setting = null;
        }

        public Control UserControl
        {
            get { return this; }
        }
    }
}
