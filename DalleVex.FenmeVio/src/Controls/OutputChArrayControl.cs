/*
 * Shows up to 16 per-channel on/off toggle buttons and a toolbar drop-down that summarizes and
 * resets output channel assignments. Connect binds each button to a BoolSetting that wraps one
 * ChannelsEnabled entry. It also subscribes to the channel count, the output connector, the HDMI
 * speaker allocation and the assignment-change events; Disconnect detaches all of them. The
 * drop-down text comes from the static UpdateChannelAssignmentsLabel, which reads waveform
 * settings when they are active and the split generator mappings otherwise. Connect must run
 * before the menu handlers or label updates, because they dereference _advancedSettings without a
 * null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.Components.Themes;
using DalleVex.Components;
using FenmeVio.UiModel;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Forms;

namespace DalleVex.FenmeVio.Controls
{
    internal partial class OutputChArrayControl : UserControl
    {
        /// <summary>
        /// Number of output channels from the setup context; its value decides how many buttons are
        /// visible, and UpdateVisible reruns whenever it changes.
        /// </summary>
        private IIntKind_ReadOnly _numchannels;
        private IEnumKind_ReadWrite<OutputConnectorType> outputConnector;
        private IEnumKind_ReadOnly<HdmiSpeakerAllocation> speakerAllocation;
        /// <summary>
        /// The 16 designer check boxes in channel order, so index i always stands for output
        /// channel i.
        /// </summary>
        private readonly ChOnOffCheckbox[] buttons;
        /// <summary>
        /// Sized to buttons.Length, but only the first channelsEnabled.Length slots are filled, so
        /// trailing entries can be null; Disconnect disposes them with a null-conditional call for
        /// that reason.
        /// </summary>
        private BoolSetting[] chSettings;
        private IAdvancedSettingsParameters _advancedSettings;

        /// <summary>
        /// Starts true to match the designer, where the separator and the Custom item are visible.
        /// </summary>
        private bool _showCustomChannelAssignment = true;

        public OutputChArrayControl()
        {
            InitializeComponent();
            // The order here is the channel mapping used by Connect, UpdateVisible and
            // UpdateTooltips, so reordering it would attach settings and tooltips to the wrong
            // buttons.
            buttons = new[] { bitCheckBox1, bitCheckBox2, bitCheckBox3, bitCheckBox4, bitCheckBox5, bitCheckBox6, bitCheckBox7, bitCheckBox8, bitCheckBox9, bitCheckBox10, bitCheckBox11, bitCheckBox12, bitCheckBox13, bitCheckBox14, bitCheckBox15, bitCheckBox16 };
            // Theme colors overwrite the selection and checked colors set in InitializeComponent,
            // so the toolbar follows the current UI theme.
            apToolStrip2.SelectedGradientEndColor      = UiThemeManager.Instance.MainTheme.HeaderSelectedColor;
            apToolStrip2.SelectedGradientStartColor    = UiThemeManager.Instance.MainTheme.HeaderSelectedColor;
            apToolStrip2.CheckedGradientEndColor = UiThemeManager.Instance.MainTheme.HeaderSelectedColor;
            apToolStrip2.CheckedGradientStartColor = UiThemeManager.Instance.MainTheme.HeaderSelectedColor;
        }

        internal void Connect(IAdvancedSettingsParameters advancedSettings)
        {
            //Hide Gen settings if not supported
            IArrayLookupKind<IBoolKind_ReadWrite> channelsEnabled = advancedSettings?.Gen?.ChannelsEnabled;
            // With no ChannelsEnabled lookup the whole control is hidden and _advancedSettings
            // stays null, so IsActive reports false and Disconnect has nothing to detach.
            if (channelsEnabled == null)
            {
                this.Visible = false;
                return;
            }
            _advancedSettings = advancedSettings;

            _numchannels = advancedSettings.SetupContext.NumOutputChannels;
            _numchannels.ValueChanged += numChannels_ValueChanged;

            // Entries past the end of channelsEnabled stay null, and their buttons keep a null
            // Setting.
            chSettings = new BoolSetting[buttons.Length];
            for (int i = 0; i < channelsEnabled.Length; i++)
            {
                chSettings[i] = new BoolSetting(channelsEnabled[i]);
                buttons[i].Setting = chSettings[i];
            }
            //button tooltips
            outputConnector = _advancedSettings.SetupContext.OutputConnector;
            speakerAllocation = _advancedSettings.SetupContext.HdmiOutput.SpeakerAllocation;
            // Both sources share one handler, so tooltips are rebuilt only when the connector or
            // the speaker allocation raises ValueChanged.
            outputConnector.ValueChanged += UpdateTooltipsWhenValueChanged;
            speakerAllocation.ValueChanged += UpdateTooltipsWhenValueChanged;
            //channel assignment
            if (_advancedSettings.SplitGeneratorOutputChannelMappings != null)
            {
                // Either assignment source may be absent; each subscription is null-checked, and
                // Disconnect repeats the same checks when detaching.
                _advancedSettings.SplitGeneratorOutputChannelMappings.AssignmentsChanged += OnChannelAssignmentsChanged;
                _advancedSettings.SplitGeneratorOutputChannelMappings.OutputChannelAssignmentsActiveChanged +=  OnOutputChannelAssignmentsActiveChanged;
            }
            if(_advancedSettings.WaveformSettings != null)
            {
                _advancedSettings.WaveformSettings.AssignmentsChanged += OnChannelAssignmentsChanged;
                _advancedSettings.WaveformSettings.OutputChannelMappingsActiveChanged += OnOutputChannelAssignmentsActiveChanged;
            }

            // Button visibility is set first; the label update then sets this control's overall
            // Visible from the drop-down state and ShowButtons.
            UpdateVisible();
            UpdateChannelAssignmentsLabel();
        }

        private void OnOutputChannelAssignmentsActiveChanged(object sender, EventArgs eventArgs)
        {
            UpdateChannelAssignmentsLabel();
        }

        /// <summary>Gets whether the channel button control is active. Control is active if Connect has been called.</summary>
        public bool IsActive
        {
            get { return _advancedSettings != null; }
        }

        private void OnChannelAssignmentsChanged(object sender, EventArgs eventArgs)
        {
            UpdateChannelAssignmentsLabel();
        }

        private void UpdateChannelAssignmentsLabel()
        {
            // Passes the current channel count to the static overload. The header label switches
            // between the assignment and plain channel texts, and the control stays visible if
            // either the drop-down or the button panel is shown.
            IOutputChannelAssignments outputChannelAssignments = _advancedSettings.SplitGeneratorOutputChannelMappings;
            WaveformFileSettings wfmSettings = _advancedSettings.WaveformSettings;
            bool channelAssignmentVisible;
            UpdateChannelAssignmentsLabel(toolStripDropDownButtonChannelAssignment, _numchannels.Value, outputChannelAssignments, wfmSettings, out channelAssignmentVisible);
            toolStripLabelGeneratorChannels.Text = channelAssignmentVisible ? Properties.Resources.Label_ChannelAssignments : Properties.Resources.Label_Channels;
            Visible = channelAssignmentVisible || ShowButtons;
        }

        /// <summary>
        /// Waveform settings take precedence whenever their IsActive is true; the split generator
        /// mappings are used only otherwise. With neither, the drop-down is hidden. The out value
        /// is assigned on every path and also drives dropDown.Visible.
        /// </summary>
        public static void UpdateChannelAssignmentsLabel(ToolStripDropDownButton dropDown, int numChs, IOutputChannelAssignments outputChannelAssignments, WaveformFileSettings wfmSettings, out bool channelAssignmentVisible)
        {
            if (wfmSettings != null && wfmSettings.IsActive.Value)
            {
                channelAssignmentVisible = wfmSettings.OutputChannelMappingsActive;
                bool isDefault = true;
                // Holds the assignment shared by every channel so far, or -1 once two channels
                // differ. For example, assignments [1,1] leave it at 1, while [1,0] reset it to
                // -1.
                int consecConsistent = -1;
                var assignments = new List<WaveMultiChannelAssignment>();
                for (int ch = 0; ch < wfmSettings.GetNumberOfWaveChannels(); ch++)
                {
                    var chAssignment = wfmSettings.GetMultiWaveChannelAssignment((OutputChannelIndex)ch);
                    assignments.Add(chAssignment);
                    // Default means each output channel ch maps to wave channel ch; [0,1] is
                    // default, but [1,1] is not.
                    isDefault = isDefault && ((int)chAssignment == ch);
                    if (ch == 0)
                    {
                        consecConsistent = (int) chAssignment;
                    }
                    else
                    {
                        if ((int)chAssignment != consecConsistent)
                        {
                            consecConsistent = -1;
                        }
                    }
                }
                // Default is tested before the shared-assignment case. A single channel assigned 0
                // therefore shows the default text, not the number text. With zero wave channels
                // the loop never runs and isDefault stays true.
                if (isDefault)
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_WaveDefault;
                }
                else if (consecConsistent != -1)
                {
                    // The stored value is zero-based, so a shared assignment of 1 is displayed as
                    // channel 2.
                    dropDown.Text = string.Format(global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_Number, consecConsistent + 1);
                }
                else
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_Custom;
                }
            }
            else if (outputChannelAssignments != null)
            {
                channelAssignmentVisible = outputChannelAssignments.OutputChannelAssignmentsActive;

                // lrEnabled means every channel is Left (All A) and rlEnabled means every channel
                // is Right (All B). leftEnabled means Left on even and Right on odd channels
                // (A/B), and rightEnabled is the reverse (B/A). Channel 0 seeds each flag, and
                // later channels AND into it.
                bool lrEnabled = false;
                bool rlEnabled = false;

                bool leftEnabled = false;
                bool rightEnabled = false;

                var assignments = new List<OutputChannelAssignment>();
                for (int ch = 0; ch < numChs; ch++)
                {
                    var chAssignment = outputChannelAssignments.GetOutputChannelAssignment((OutputChannelIndex)ch);
                    assignments.Add(chAssignment);
                    if (ch == 0)
                    {
                        lrEnabled = chAssignment == OutputChannelAssignment.Left;
                        leftEnabled = chAssignment == OutputChannelAssignment.Left;
                    }
                    else
                    {
                        lrEnabled &= chAssignment == OutputChannelAssignment.Left;
                        // For example, with numChs = 2, [Left, Right] keeps leftEnabled true and
                        // clears lrEnabled, so the text is A/B.
                        leftEnabled &= ch % 2 == 0 ? chAssignment == OutputChannelAssignment.Left : chAssignment == OutputChannelAssignment.Right;
                    }

                    if (ch == 0)
                    {
                        rlEnabled = chAssignment == OutputChannelAssignment.Right;
                        rightEnabled = chAssignment == OutputChannelAssignment.Right;
                    }
                    else
                    {
                        rlEnabled &= chAssignment == OutputChannelAssignment.Right;
                        rightEnabled &= ch % 2 == 0 ? chAssignment == OutputChannelAssignment.Right : chAssignment == OutputChannelAssignment.Left;
                    }
                }

                // The all-same cases are checked first. With one channel set to Left, both
                // lrEnabled and leftEnabled are true, and All A wins. With numChs = 0 every flag
                // stays false, so the text is Custom.
                if (lrEnabled)
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_All_A;
                }
                else if (rlEnabled)
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_All_B;
                }
                else if (leftEnabled)
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_A_B;
                }
                else if (rightEnabled)
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_B_A;
                }
                else
                {
                    dropDown.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_Custom;
                }
            }
            else
            {
                channelAssignmentVisible = false;
            }
            dropDown.Visible = channelAssignmentVisible;
        }

        private void numChannels_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateVisible();
        }

        private void UpdateVisible()
        {
            // For example, numch = 8 shows buttons 0 to 7 and hides 8 to 15. A count above 16
            // shows every button.
            var numch = _numchannels.Value;

            for (int i = 0; i < buttons.Length; i++)
            {
                EventBindings.ForceUpdate(buttons[i]);
                buttons[i].Visible = (i < numch);
            }
        }

        private void UpdateTooltipsWhenValueChanged(object sender, EventArgs e)
        {
            UpdateTooltips();
        }

        private void UpdateTooltips()
        {
            // If outputConnector is null, the null-conditional comparison is false and all
            // tooltips are cleared.
            if (outputConnector?.Value == OutputConnectorType.Hdmi)
            {
                string allocationTooltips = ResourceService.GetString(speakerAllocation.Value);
                // The resource string for the allocation value is treated as one '|'-separated
                // tooltip per channel button.
                string[] tooltips = allocationTooltips.Split('|');

                // Segment k of the allocation string goes to button k. Segments
                // containing "-" and buttons past the last segment get an empty tooltip.
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (i < tooltips.Length && !tooltips[i].Contains("-"))
                    {
                        buttons[i].ToolTipText = tooltips[i];
                    }
                    else
                    {
                        buttons[i].ToolTipText = "";
                    }
                }
            } 
            else
            {
                //Normal output connector selected (not HDMI).  Clear tooltips on all channels
                foreach (var ch in buttons)
                {
                    ch.ToolTipText = "";
                }
            }
        }

        /// <summary>
        /// Every step checks for null first, so Disconnect can run without a prior Connect or a
        /// second time without throwing.
        /// </summary>
        public void Disconnect()
        {
            foreach (var ch in buttons)
            {
                // Buttons are detached from their settings before those settings are disposed, so
                // no button is left pointing at a disposed BoolSetting.
                ch.Setting = null;
            }

            if (chSettings != null)
            {
                foreach (var chs in chSettings)
                {
                     chs?.Dispose();
                }
                chSettings = null;
            }
            
            if (_numchannels != null)
            {
                _numchannels.ValueChanged -= numChannels_ValueChanged;
                _numchannels = null;
            }

            //Button Tooltips
            if (outputConnector != null)
            {
                outputConnector.ValueChanged -= UpdateTooltipsWhenValueChanged;
            }
            outputConnector = null;

            if (speakerAllocation != null)
            {
                speakerAllocation.ValueChanged -= UpdateTooltipsWhenValueChanged;
            }
            speakerAllocation = null;

            //Channel Assignment
            if (_advancedSettings != null)
            {
                if (_advancedSettings.SplitGeneratorOutputChannelMappings != null)
                {
                    _advancedSettings.SplitGeneratorOutputChannelMappings.AssignmentsChanged -= OnChannelAssignmentsChanged;
                    _advancedSettings.SplitGeneratorOutputChannelMappings.OutputChannelAssignmentsActiveChanged -=  OnOutputChannelAssignmentsActiveChanged;
                }
                if(_advancedSettings.WaveformSettings != null)
                {
                    _advancedSettings.WaveformSettings.AssignmentsChanged -= OnChannelAssignmentsChanged;
                    _advancedSettings.WaveformSettings.OutputChannelMappingsActiveChanged -= OnOutputChannelAssignmentsActiveChanged;
                }
                _advancedSettings = null;
            }
        }

        /// <summary>
        /// The menu is rebuilt each time it opens. In waveform mode, All Ch# gets one numbered
        /// entry per wave channel, and the first item is relabelled as the wave default. In that
        /// mode the B/A, All A and All B items are hidden.
        /// </summary>
        private void toolStripDropDownButtonChannelAssignment_DropDownOpening(object sender, EventArgs e)
        {
            bool waveFormActive = _advancedSettings.WaveformSettings != null && _advancedSettings.WaveformSettings.IsActive.Value;
            allChToolStripMenuItem.Visible = waveFormActive;
            if (waveFormActive)
            {
                allChToolStripMenuItem.DropDownItems.Clear();
                for (int i = 0; i < _advancedSettings.WaveformSettings.GetNumberOfWaveChannels(); i++)
                {
                    // Entry text is one-based, but the click handler uses the entry's position in
                    // DropDownItems, which is zero-based, as the wave channel index.
                    allChToolStripMenuItem.DropDownItems.Add((i+1).ToString());
                }

                aBToolStripMenuItem.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_WaveDefault;
            }
            else
            {
                aBToolStripMenuItem.Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_A_B;
            }

            bAToolStripMenuItem.Visible = !waveFormActive;
            allAToolStripMenuItem.Visible = !waveFormActive;
            allBToolStripMenuItem.Visible = !waveFormActive;
        }

        private void aBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var generatorOutputChannelAssignments = _advancedSettings.SplitGeneratorOutputChannelMappings;
                var wfmSettings = _advancedSettings.WaveformSettings;
                // The split mappings are reset to A/B only when they are active and waveform
                // settings are absent or inactive; every other case falls through to the waveform
                // reset.
                if (generatorOutputChannelAssignments!= null && generatorOutputChannelAssignments.OutputChannelAssignmentsActive)
                {
                    if (wfmSettings == null || !wfmSettings.IsActive.Value)
                    {
                        generatorOutputChannelAssignments.ResetChannelAssignments(OutputChannelAssignments.AB);
                        return;
                    }
                }
                wfmSettings.ResetChannelAssignments(WaveformChannelAssignments.AB);
            }
            catch (Exception ex) when (ex is APException)
            {
                ErrorService.ReportError((APException)ex            , false);
            }
        }

        private void bAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This item is visible only when waveform settings are inactive, because the
                // drop-down opening handler hides it otherwise; the All A and All B handlers below
                // follow the same rule.
                _advancedSettings.SplitGeneratorOutputChannelMappings.ResetChannelAssignments(OutputChannelAssignments.BA);
            }
            catch (Exception ex) when (ex is APException)
            {
                ErrorService.ReportError((APException) ex            , false);
            }
        }

        private void allAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _advancedSettings.SplitGeneratorOutputChannelMappings.ResetChannelAssignments(OutputChannelAssignments.AllA);
            }
            catch (Exception ex) when (ex is APException)
            {
                ErrorService.ReportError((APException)ex            , false);
            }
        }

        private void allBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _advancedSettings.SplitGeneratorOutputChannelMappings.ResetChannelAssignments(OutputChannelAssignments.AllB);
            }
            catch (Exception ex) when (ex is APException)
            {
                ErrorService.ReportError((APException)ex            , false);
            }
        }

        private void customToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh AdvancedGeneratorControl is connected to the same settings and hosted in a
            // modal tool window owned by this control. The using block disposes the form after
            // ShowDialog returns.
            AdvancedGeneratorControl advGenControl = new AdvancedGeneratorControl();
            advGenControl.Connect(_advancedSettings, false, true);
            using (var form = new Form
            {
                Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_DialogTitle,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowIcon = false,
                ShowInTaskbar = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            })
            {
                form.Load += FormOnLoad;
                form.FormClosed += FormOnFormClosed;
                form.Controls.Add(advGenControl);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Window position is saved under this control's Name, which is the same key FormOnLoad
        /// restores from. The handlers are then detached from the form.
        /// </summary>
        private void FormOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            var form = (Form) sender;
            WindowUtilities.SaveWindowPreferences(form, Name, PreferencesType.Application);
            form.Load -= FormOnLoad;
            form.FormClosed -= FormOnFormClosed;
        }

        private void FormOnLoad(object sender, EventArgs eventArgs)
        {
            WindowUtilities.RestoreWindowPreferences((Form)sender, Name);
        }

        private void allChToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The per-channel writes run inside one MultipleChangeWrapper scope, so they are
            // grouped as a single batch of changes that ends when the using block disposes it.
            using (OmManager.Instance.MultipleChangeWrapper)
            {
                // For example, clicking entry "3" gives index 2, so every output channel is
                // assigned wave channel 2. The label code then finds a shared value of 2 and shows
                // channel number 3.
                var wfmChIndex = allChToolStripMenuItem.DropDownItems.IndexOf(e.ClickedItem);
                for (int i = 0; i < _advancedSettings.WaveformSettings.Length; i++)
                {
                    _advancedSettings.WaveformSettings.SetMultiWaveChannelAssignment((OutputChannelIndex)i, (WaveMultiChannelAssignment)wfmChIndex);
                }
            }
        }

        public bool ShowButtons
        {
            // Toggles only the button panel. The assignment-label update reads this value to
            // decide whether the whole control stays visible.
            get { return panel1.Visible; }
            set { panel1.Visible = value; }
        }

        public bool ShowCustomChannelAssignment
        {
            get { return _showCustomChannelAssignment; }
            set
            {
                // The separator and the Custom item are shown or hidden together, so the menu
                // never ends with a lone separator.
                _showCustomChannelAssignment = value;
                toolStripSeparator1.Visible = value;
                customToolStripMenuItem.Visible = value;
            }
        }
    }
}
