/*
 * Builds the channel-map menu and status text for a wave file from a WaveformSettingsUiModel. The
 * menu offers a default mapping, a submenu with one entry per wave channel, and a custom entry
 * outside the advanced dialog. A Waveform property change rebuilds the menu and recomputes the
 * text, an assignments change only recomputes the text, and a mappings-active change rebuilds the
 * menu and raises ChannelCount. Dispose removes all three handlers and drops the reference.
 */
#region using

using System;
using FenmeVio.UiModel.Commands;
using System.Collections.Generic;
using System.ComponentModel;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Generators;
using FenmeVio.UiModel.Properties;

#endregion

namespace FenmeVio.UiModel
{
    /// <summary>
    ///     This output channel map UI model created for the wave file <see cref="OutputChannelAssignments"/> dialog
    ///     is subclassed to define the added menu items and the visual UI for channel assignment.
    /// </summary>
    /// <seealso cref="FenmeVio.UiModel.OutputChannelMapUiModel" />
    /// <remarks>Wave and DTS variants to match</remarks>
    public class WaveChannelMapUiModel : OutputChannelMapUiModel
    {
        private WaveformSettingsUiModel _waveformFileSettings;

        public WaveChannelMapUiModel(
            WaveformSettingsUiModel waveformFileSettings, IAdvancedSettingsParameters advancedSettingsParams, bool isInAdvancedDialog)
            : base(advancedSettingsParams, isInAdvancedDialog)
        {
            _waveformFileSettings = waveformFileSettings ?? throw new ArgumentNullException(nameof(waveformFileSettings));
            _waveformFileSettings.OutputChannelMappingsActiveChanged += WaveformHandleActiveChanged;
            _waveformFileSettings.ChannelAssignmentsChanged += ChannelAssignmentsChanged;
            _waveformFileSettings.PropertyChanged += WaveformFileSettingsOnPropertyChanged;

            //channel assignments dialog is always active (would not exist unless needed)
            RebuildWaveformUiModels();
            RefreshAssignmentStateText();
        }

        private void WaveformFileSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(WaveformSettingsUiModel.Waveform))
            {
                RebuildWaveformUiModels();
                RefreshAssignmentStateText();
            }
        }

        /// <summary>
        /// Read live from the settings, so the value is current when the ChannelCount notification
        /// below goes out.
        /// </summary>
        public int ChannelCount => _waveformFileSettings.WaveChannelCount;

        private void ChannelAssignmentsChanged(object sender, EventArgs e)
        {
            RefreshAssignmentStateText();
        }

        private void WaveformHandleActiveChanged(object sender, EventArgs e)
        {
            RebuildWaveformUiModels();
            // The status text is not recomputed here; only the menu and ChannelCount are updated.
            RaisePropertyChanged(nameof(ChannelCount));
        }

        private void RebuildWaveformUiModels()
        {
            ClearMenuItems();
            var defaultCommand =
                new BasicCommand(() =>
                                     _waveformFileSettings.ResetChannelAssignments(WaveformChannelAssignments.Default));
            MenuItems.Add(new OutputChannelUiModel(Resources.ChannelAssignment_WaveDefault, defaultCommand));

            var multiConfig = new List<OutputChannelUiModel>();
            for (var i = 0; i < _waveformFileSettings.WaveChannelCount; i++)
            {
                //create menu items for this particular file
                var chIndex = i;
                var command =
                    new BasicCommand(() =>
                                         _waveformFileSettings.ResetChannelAssignments(
                                             (WaveformChannelAssignments)((int)WaveformChannelAssignments.MultiDefault +
                                                                          chIndex)));
                multiConfig.Add(new OutputChannelUiModel((i + 1).ToString(), command));
            }

            // Submenu with one entry per wave channel; with zero channels it has no children.
            var n = new OutputChannelUiModel(Resources.ChannelAssignment_AllChannelNum, multiConfig);
            MenuItems.Add(n);

            if (!IsInAdvancedDialog)
            {
                // Null item between the submenu and the custom entry, skipped by ClearMenuItems.
                MenuItems.Add(null);
                MenuItems.Add(new OutputChannelUiModel(Resources.ChannelAssignment_Custom + Resources.Ellipsis, new BasicCommand(() => CustomMapCommand.Execute(null))));
            }
        }

        protected override string CreateAssignmentStateText()
        {
            // isDefault stays true only while output channel n maps to wave channel n;
            // allAssignment keeps channel 0's value while every channel matches it, and becomes -1
            // at the first mismatch.
            bool isDefault = true;
            var allAssignment = -1;
            for (var chIndex = 0; chIndex < _waveformFileSettings.WaveChannelCount; chIndex++)
            {
                var wfmCh = _waveformFileSettings.GetMultiWaveChannelAssignment((OutputChannelIndex)chIndex);
                isDefault &= (int)wfmCh == chIndex;
                if (chIndex == 0)
                {
                    allAssignment = (int)wfmCh;
                }
                else if ((int)wfmCh != allAssignment)
                {
                    allAssignment = -1;
                }
            }

            // Example with three channels: [0,1,2] gives the default text, [1,1,1] gives the
            // number text with 2, [0,0,1] gives custom. With zero channels the loop never runs and
            // the default text is returned.
            if (isDefault)
            {
                return Resources.ChannelAssignment_WaveDefault;
            }

            if (allAssignment == -1)
            {
                return Resources.ChannelAssignment_Custom;
            }

            // Adds 1 to show the wave channel as a 1-based number.
            return string.Format(Resources.ChannelAssignment_Number, allAssignment + 1);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _waveformFileSettings.ChannelAssignmentsChanged -= ChannelAssignmentsChanged;
                _waveformFileSettings.OutputChannelMappingsActiveChanged -= WaveformHandleActiveChanged;
                _waveformFileSettings.PropertyChanged -= WaveformFileSettingsOnPropertyChanged;
                _waveformFileSettings = null;
            }
        }
    }
}
