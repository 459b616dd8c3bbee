/*
 * Keeps a drop-down list of input channel names in step with an InputChannelSetting, matching
 * items by their text. The list is rebuilt from the setting's Values when it drops down, during
 * Initialize, and when the setting raises ChannelsChanged. A user's pick is written to the
 * setting's Text, and the setting's ValueChanged moves the selection back. Initialize must run
 * before the control shows anything, and DisconnectSetting undoes what Initialize attached.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.Core;

namespace DalleVex.Common.Controls
{
    class InputChannelSelectorCombo : ComboBox
    {
        InputChannelSetting _channelSetting = null;

        public InputChannelSelectorCombo()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);

            UpdateListContents();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Writes back only when a setting is attached, Initialize is not filling the list, and
            // the text really differs. The last test also stops the echo from
            // channelSetting_ValueChanged from looping.
            if (_channelSetting != null && !Blocker.IsBlocked("InputChannelSelector.Initialize") && _channelSetting.Text != this.SelectedItem.ToString())
            {
                _channelSetting.Text = this.SelectedItem.ToString();

                // The setting may refuse or alter the text, so the combo is moved to whatever the
                // setting now holds.
                if (this.SelectedItem.ToString() != _channelSetting.Text)
                    this.SelectedItem = _channelSetting.Text;
            }
        }

        public void Initialize(ISignalPathSetupStateVars setup, InputChannelSetting newChannelSetting)
        {
            // The named blocker lasts for the whole using scope, so selection changes raised by
            // UpdateListContents here are not written back.
            using (new DalleVex.Core.Blocker("InputChannelSelector.Initialize"))
            {
                _channelSetting = newChannelSetting;

                UpdateListContents();
                if (_channelSetting != null)
                {
                    _channelSetting.ValueChanged += channelSetting_ValueChanged;

                    EventBindings.Set(this, _channelSetting, EventBindings.Type.Enabled);


                    _channelSetting.ChannelsChanged += channelSetting_ChannelsChanged;


                }
            }
        }

        void channelSetting_ChannelsChanged(object sender, EventArgs e)
        {
            UpdateListContents();
        }

        /// <summary>
        /// With no setting attached, this only empties the list. Otherwise the control is disabled
        /// when Values is empty.
        /// </summary>
        void UpdateListContents()
        {
            this.Items.Clear();
            if (_channelSetting != null)
            {
                foreach (string n in _channelSetting.Values)
                {
                    this.Items.Add(n);
                }
                this.SelectedItem = _channelSetting.Text;
                AppUtils.SetComboBoxAutoSize(this);
                this.Enabled = this.Items.Count > 0;
                EventBindings.ForceUpdate(this);
                // The width is capped after auto-sizing: an auto-size of 260 becomes 200, while
                // 150 stays 150.
                this.Width = Math.Min(this.Width, 200);
            }
        }

        /// <summary>
        /// The null check lets this be called more than once, and Dispose relies on that.
        /// </summary>
        public void DisconnectSetting()
        {
            EventBindings.Clear(this);
            if (_channelSetting != null)
            {
                _channelSetting.ValueChanged -= channelSetting_ValueChanged;

                _channelSetting.ChannelsChanged -= channelSetting_ChannelsChanged;

            }
            _channelSetting = null;
        }

        void channelSetting_ValueChanged(object sender, EventArgs e)
        {
            // The ValueChanged event can be raised at any time, such as while
            // the list itself is being changed. If the list is dropped down,
            // let the list update handle the display; otherwise show the latest.
            if (DroppedDown)
                return;

            // Check if the selected value is still there
            if (!Items.Contains(_channelSetting.Text))
                UpdateListContents();
            else
                this.SelectedItem = _channelSetting.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Items are cleared and handlers removed so that the setting's events no longer
                // reach a disposed control.
                this.Items.Clear();

                DisconnectSetting();
                if (_channelSetting != null)
                {
                    _channelSetting.ValueChanged -= channelSetting_ValueChanged;

                    _channelSetting.ChannelsChanged -= channelSetting_ChannelsChanged;

                    _channelSetting = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
