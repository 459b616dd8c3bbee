using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components.Properties;
using DalleVex.API;

namespace DalleVex.Components
{
    /// <summary>
    /// Provides a button control that can be used to toggle the value of an interal boolean setting.
    /// </summary>
    public class SettingToggleButton : Button
    {
        /// <summary>
        /// Holds onto our reference to the underlying setting.
        /// </summary>
        private IBoolSetting _setting;

        /// <summary>
        /// Create a new instance of this control.
        /// </summary>
        public SettingToggleButton()
        {
            // Initialize form.
            InitializeComponent();

            // Default image is off
            Image = Resources.toggle_switch_OFF;
        }

        /// <summary>
        /// Gets or sets the <see cref="IBoolSetting"/> that the button should change with its action.
        /// </summary>
        public IBoolSetting Setting
        {
            get => _setting;
            set
            {
                // Unhook the event on an old setting.
                if (_setting != null)
                {
                    // Without this unhook, the old setting would keep this button alive and keep
                    // updating its image.
                    _setting.ValueChanged -= OnSettingChanged;
                }

                // Save the new setting and connect an event. Also update the image to match the any value it has currently.
                _setting = value;
                if (_setting != null)
                {
                    _setting.ValueChanged += OnSettingChanged;
                    // The image is synced at once, so the button never shows OFF for a setting
                    // that is already on; a null setting leaves the last image.
                    UpdateImage();
                }
            }
        }

        /// <summary>
        /// Updates the image property to match the current setting.
        /// </summary>
        private void UpdateImage()
        {
            Image = _setting.Value ? Resources.toggle_switch_ON : Resources.toggle_switch_OFF;
        }

        /// <summary>
        /// Handles the Setting ValueChange event, updating the control as appropriate.
        /// </summary>
        /// <param name="sender">The object that generated the event.</param>
        /// <param name="e">Details about the event.</param>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            UpdateImage();
        }

        /// <summary>
        /// Handles the button's click action, changing the setting value.
        /// </summary>
        /// <param name="e">Details about the event.</param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // An inactive setting ignores clicks while the image still follows its value.
            if (_setting != null && _setting.Active)
            {
                // The image is not changed here; it updates through the ValueChanged handler.
                _setting.Value = !_setting.Value;
            }
        }

        /// <summary>
        /// Make sure we unhook events on a dispose.
        /// </summary>
        /// <param name="disposing">Whether or not this is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_setting != null)
                {
                    _setting.ValueChanged -= OnSettingChanged;
                }
                _setting = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Private container for this object's components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Initializes the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
