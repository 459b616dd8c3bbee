/*
 * Binds a numeric up-down to an integer setting. Assigning Setting unsubscribes from the old
 * setting, copies Minimum and Maximum from an IMinMaxIntSetting, and subscribes to active, value
 * and text events plus RangeChanged. Values flow both ways: the setting's value event writes
 * Value, and OnValueChanged writes Value back to the setting and then re-reads it, so a value the
 * setting adjusts wins. The up and down buttons step through the setting's listed Values when
 * there is more than one, and otherwise fall back to the base increment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.Components
{
    [ToolboxBitmap(typeof(APNumericUpDown))]
    public class SettingNumericUpDown : APNumericUpDown, ISettingControl, IConnectableControl
    {
        #region fields
        /// <summary>
        /// Bound setting. The setter keeps it null while it applies the range, so OnValueChanged
        /// does not write range-forced values into the setting.
        /// </summary>
        private FenmeVio.UserModelServices.IIntSetting numericValue;
        private IContainer components;
        #endregion fields
        #region construction
        public SettingNumericUpDown()
        {
            InitializeComponent();
        }
        #endregion construction
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenmeVio.UserModelServices.IIntSetting Setting
        {
            get
            {
                return numericValue;
            }
            set
            {
                // Unsubscribes the old setting before anything else, so its events stop while the
                // range is replaced.
                SettingEvents.ManageSubscriptions(
                        numericValue,
                        false,
                        Setting_ActiveChanged,
                        numericValue_ValueChanged,
                        Setting_TextChanged,
                        null,
                        null
                    );
                BeginInit();
                if (numericValue != null && numericValue is FenmeVio.UserModelServices.IMinMaxIntSetting mmoldSetting)
                {
                    mmoldSetting.RangeChanged -= new EventHandler(MinMaxSetting_RangeChanged);
                }
                numericValue = null;

                if (value != null)
                {
                    if (value is FenmeVio.UserModelServices.IMinMaxIntSetting mmSetting)
                    {
                        mmSetting.RangeChanged += new EventHandler(MinMaxSetting_RangeChanged);
                        // Maximum is set before Minimum.
                        Maximum = mmSetting.Maximum;
                        Minimum = mmSetting.Minimum;
                    }
                }
                EndInit();
                numericValue = value;
                SettingEvents.ManageSubscriptions(
                        numericValue,
                        true,
                        Setting_ActiveChanged,
                        numericValue_ValueChanged,
                        Setting_TextChanged,
                        null,
                        null
                    );
            }
        }

        #region event handlers
        /// <summary>
        /// Re-reads value and range from the sender between BeginInit and EndInit.
        /// </summary>
        private void MinMaxSetting_RangeChanged(object sender, EventArgs e)
        {
            BeginInit();
            FenmeVio.UserModelServices.IMinMaxIntSetting mmSetting = (FenmeVio.UserModelServices.IMinMaxIntSetting)sender;
            Value = mmSetting.Value;
            Maximum = mmSetting.Maximum;
            Minimum = mmSetting.Minimum;
            EndInit();
        }
        /// <summary>
        /// The control is enabled only if the setting is active and, for an IActiveRuleSetting, the
        /// external condition also holds. With no setting, it is disabled.
        /// </summary>
        private void Setting_ActiveChanged(object sender, EventArgs e)
        {
            bool enabled = false;
            if (numericValue != null)
            {
                enabled = numericValue.Active;
                if (numericValue is FenmeVio.UserModelServices.IActiveRuleSetting activeCtrlSetting)
                {
                    enabled &= activeCtrlSetting.IsActiveByExternalCondition;
                }
            }
            Enabled = enabled;
        }
        /// <summary>
        /// Replaces whatever text is showing with the current numeric Value when focus leaves.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Text = Value.ToString();
        }
        private void numericValue_ValueChanged(object sender, EventArgs e)
        {
            Value = numericValue.Value;
        }

        /// <summary>
        /// Value is cast to int before the compare and write. If the setting clamps or rejects the
        /// value, it is read back: writing 7 to a setting that keeps 5 sets Value to 5.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (numericValue != null)
            {
                if (numericValue.Value != (int)Value)
                {
                    numericValue.Value = (int)Value;
                }
                if (Value != numericValue.Value)
                {
                    Value = numericValue.Value;
                }
            }
        }
        #endregion event handlers

        #region public methods
        /// <summary>
        /// Moves to the next listed value, or stays on the last one. With Values "1","2","4","8": 2
        /// goes to 4 and 8 stays 8. A value not in the list gives index -1, so it goes to "1".
        /// int.Parse throws if a listed value is not an integer.
        /// </summary>
        public override void UpButton()
        {
            if (Setting != null)
            {
                List<String> values = new List<String>(Setting.Values);
                if (values.Count > 1)
                {
                    String val = Setting.Value.ToString();
                    int index = values.IndexOf(val);

                    Value = index < values.Count - 1 ? int.Parse(values[index + 1]) : int.Parse(values[values.Count - 1]);
                    return;
                }
            }
            base.UpButton();
        }

        /// <summary>
        /// Moves to the previous listed value, or stays on the first one. A value not in the list
        /// gives index -1, which also goes to the first.
        /// </summary>
        public override void DownButton()
        {
            if (Setting != null)
            {
                List<String> values = new List<String>(Setting.Values);
                if (values.Count > 1)
                {
                    String val = Setting.Value.ToString();
                    int index = values.IndexOf(val);

                    Value = index > 0 ? int.Parse(values[index - 1]) : int.Parse(values[0]);
                    return;
                }
            }
            base.DownButton();
        }

        /// <summary>
        /// Reassigning through null re-runs the setter, which refreshes range, subscriptions and
        /// value.
        /// </summary>
        public void RefreshSetting()
        {
            FenmeVio.UserModelServices.IIntSetting setting = Setting;
            Setting = null;
            Setting = setting;
        }
        public void Disconnect()
        {
            Setting = null;
        }
        public Control UserControl => this;

        #endregion public methods

        #region protected members
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateText();
        }

        private void Setting_TextChanged(object sender, EventArgs e)
        {
            UpdateText();
        }

        public bool HideTextWhenDisabled { get; set; }

        /// <summary>
        /// With HideTextWhenDisabled on and the control disabled, the text is blanked; otherwise it
        /// mirrors the setting's text. If the control is enabled but unbound, the text is left as
        /// it is.
        /// </summary>
        private void UpdateText()
        {
            if (HideTextWhenDisabled && !Enabled)
            {
                Text = "";
            }
            else if (numericValue != null)
            {
                Text = numericValue.Text;
            }
        }

        /// <summary>
        /// Detaches the setting's events and RangeChanged so the setting no longer calls into a
        /// disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && numericValue != null)
            {
                SettingEvents.ManageSubscriptions(
                        numericValue,
                        false,
                        Setting_ActiveChanged,
                        numericValue_ValueChanged,
                        Setting_TextChanged,
                        null,
                        null
                    );
                if (numericValue is FenmeVio.UserModelServices.IMinMaxIntSetting mmSetting)
                {
                    mmSetting.RangeChanged -= new EventHandler(MinMaxSetting_RangeChanged);
                }
                numericValue = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected members

        #region component Designer
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion component Designer
    }
}
