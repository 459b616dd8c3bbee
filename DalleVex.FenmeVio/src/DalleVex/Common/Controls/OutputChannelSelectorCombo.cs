/*
 * Shows the channel names of an OutputChannelSetting and keeps the selected index equal to the
 * setting's integer Value, an index into Values. Besides the setting's own ValueChanged and
 * ListChanged, it listens to the setup's NumOutputChannels, so the list is rebuilt when the
 * channel count changes. Initialize removes the handlers from any earlier setting before attaching
 * the new one, all under a named blocker. DisconnectSetting and Dispose remove the subscriptions.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Controls;
using DalleVex.AppServices;
using DalleVex.Core;

namespace DalleVex.Common.Controls
{
    class OutputChannelSelectorCombo : ComboBox
    {
        OutputChannelSetting channelSetting = null;
        /// <summary>
        /// Kept so that its NumOutputChannels handler can be removed later.
        /// </summary>
        ISignalPathSetupStateVars setupContext = null;

        public OutputChannelSelectorCombo()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        void NumOutputChannels_ValueChanged(object sender, EventArgs e)
        {
            ReInitializeItems();
        }

        void channelSetting_ListChanged(object sender, EventArgs e)
        {
            ReInitializeItems();
        }

        /// <summary>
        /// This rebuild is not blocked, so setting SelectedIndex re-enters OnSelectedIndexChanged.
        /// The equality guard there stops a write-back. Value must be -1 or a valid index: with
        /// four names, only -1 to 3 are accepted, and ComboBox throws ArgumentOutOfRangeException
        /// for anything else.
        /// </summary>
        void ReInitializeItems()
        {
            Items.Clear();
            if (channelSetting != null)
            {
                Items.AddRange(channelSetting.Values);
                this.SelectedIndex = channelSetting.Value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Writes the new index to the setting only outside Initialize and only when it
            // differs, which keeps ValueChanged and this handler from feeding each other.
            if (channelSetting != null && !Blocker.IsBlocked("OutputChannelSelector.Initialize") && channelSetting.Value != this.SelectedIndex)
            {
                channelSetting.Value = this.SelectedIndex;
                // If the setting keeps a different index than the one asked for, the combo follows
                // the setting.
                if (this.SelectedIndex != channelSetting.Value)
                    this.SelectedIndex = channelSetting.Value;
            }
        }

        public void Initialize(ISignalPathSetupStateVars setup, OutputChannelSetting newChannelSetting)
        {
            using (new DalleVex.Core.Blocker("OutputChannelSelector.Initialize"))
            {
                // the literal string here is because "SetUtils" in the component layer is a hack and uses it
                // so it's constant between this and the APWF.
                this.setupContext = setup;
                if (setupContext != null)
                    this.setupContext.NumOutputChannels.ValueChanged += NumOutputChannels_ValueChanged;
                Items.Clear();
                // The earlier setting's handlers are removed first so that it stops driving this
                // control once it is replaced.
                if (channelSetting != null)
                {
                    this.channelSetting.ValueChanged -= channelSetting_ValueChanged;
                    this.channelSetting.ListChanged -= channelSetting_ListChanged;
                }
                this.channelSetting = newChannelSetting;
                if (channelSetting != null)
                {
                    this.channelSetting.ValueChanged += channelSetting_ValueChanged;
                    this.channelSetting.ListChanged += channelSetting_ListChanged;
                }
                // The list is filled inside the blocker, so the SelectedIndex assignment here does
                // not write back into the setting.
                if (newChannelSetting != null)
                {
                    EventBindings.Set(this, channelSetting, EventBindings.Type.Enabled);
                    Items.AddRange(newChannelSetting.Values);
                    this.SelectedIndex = newChannelSetting.Value;
                    AppUtils.SetComboBoxAutoSize(this);
                }
            }
        }

        /// <summary>
        /// Detaches from both event sources. The null checks make repeated calls harmless.
        /// </summary>
        public void DisconnectSetting()
        {
            if (setupContext != null)
                this.setupContext.NumOutputChannels.ValueChanged -= NumOutputChannels_ValueChanged;
            setupContext = null;

            if (channelSetting != null)
            {
                this.channelSetting.ValueChanged -= channelSetting_ValueChanged;
                this.channelSetting.ListChanged -= channelSetting_ListChanged;
            }
            channelSetting = null;
        }

        void channelSetting_ValueChanged(object sender, EventArgs e)
        {
            // The comparison skips a selection change, and its event, when the index already
            // matches.
            if (this.SelectedIndex != channelSetting.Value)
                this.SelectedIndex = channelSetting.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes subscriptions on disposal so that long-lived settings do not keep
                // calling into this control.
                if (setupContext != null)
                    this.setupContext.NumOutputChannels.ValueChanged -= NumOutputChannels_ValueChanged;

                if (channelSetting != null)
                {
                    this.channelSetting.ValueChanged -= channelSetting_ValueChanged;
                    this.channelSetting.ListChanged -= channelSetting_ListChanged;
                    channelSetting = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
