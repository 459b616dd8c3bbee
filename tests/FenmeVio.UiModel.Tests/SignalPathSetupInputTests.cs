using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    /// <summary>The input side of a signal path setup made over the first signal path of the state.</summary>
    public class SignalPathSetupInputTests
    {
        /// <summary>
        /// Initializing first makes every test build its setup over a freshly reset state rather
        /// than one left behind by an earlier test.
        /// </summary>
        private static SignalPathSetupMeasurement NewSetup()
        {
            OmManager.Initialize(null);
            return SignalPathSetupMeasurement.Create(OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup);
        }

        [Fact]
        public void TheWindowsAudioChannelMapIsWrittenToTheSetupAndKeepsOneChannel()
        {
            var setup = NewSetup();
            using (var model = new WindowsAudioInputUiModel(setup, new Editor(setup)))
            {
                var rebuilt = 0;
                model.TelvirixChannelsReconstructed += () => rebuilt++;

                // As the mapping control drops two device channels on the instrument's channels.
                model.TelvirixChannels = new List<WindowsAudioBaseUiModel.ChannelInfo>
                {
                    new WindowsAudioBaseUiModel.ChannelInfo(3, "Rear", false),
                    new WindowsAudioBaseUiModel.ChannelInfo(1, "Right", false)
                };

                // The mapping stores the device channel numbers in the order they were dropped,
                // which here is 3 then 1.
                Assert.Equal(new byte[] { 3, 1 }, setup.WindowsAudioInputSettings.ChannelMapping);
                Assert.Equal(1, rebuilt);
                // Two channels were assigned, so NumAssignedChannels has to count both of them.
                Assert.Equal(2, WindowsAudioBaseUiModel.NumAssignedChannels(model.TelvirixChannels));

                // Removing the first mapped channel, 3, leaves only channel 1 in the setup's
                // mapping.
                model.SelectedTelvirixChannels = new List<WindowsAudioBaseUiModel.ChannelInfo> { model.TelvirixChannels[0] };
                model.RemoveChannelsCommand.Execute(null);
                Assert.Equal(new byte[] { 1 }, setup.WindowsAudioInputSettings.ChannelMapping);

                // The last channel stays.
                model.SelectedTelvirixChannels = new List<WindowsAudioBaseUiModel.ChannelInfo> { model.TelvirixChannels[0] };
                // When only one channel is left, the remove command must leave the mapping as it
                // is.
                model.RemoveChannelsCommand.Execute(null);
                Assert.Equal(new byte[] { 1 }, setup.WindowsAudioInputSettings.ChannelMapping);
            }
        }

        [Fact]
        public void TheSerialReceiverRedrawsItsTimingDiagramWhenItsWordWidthChanges()
        {
            var setup = NewSetup();
            using (var model = new PsioRxUiModel(setup.PsioRxSettings))
            {
                var changes = 0;
                model.TimingDiagramChange += (s, e) => changes++;
                var width = setup.PsioRxSettings.WordWidthSetting;

                // Moving between 24 and 32 makes sure the value really changes, whatever the
                // starting width is, so exactly one redraw event is expected.
                width.Value = width.Value == 32 ? 24 : 32;

                Assert.Equal(1, changes);
                Assert.Same(width, model.WordWidthSetting);
                // The field type has to name the concrete view model class.
                Assert.Equal(typeof(PsioRxUiModel), model.type);

                // Once disposed, the model no longer hears changes to the width. The using block
                // then disposes it a second time, so Dispose must accept being called again.
                model.Dispose();
                width.Value = width.Value == 32 ? 24 : 32;
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void TheClocksPanelShowsTheJitterLevelInTheUnitItIsSetIn()
        {
            var setup = NewSetup();
            var jitter = setup.ClockSyncSettings.JitterSettings;
            using (var model = new SyncSettingsUiModel(setup.ClockSyncSettings))
            {
                var changed = new List<string>();
                model.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

                // The unit setting decides which level setting the model exposes: UI gives
                // JitterLevelUiSetting and seconds give JitterLevelSecSetting.
                jitter.JitterLevelUnitSetting.Value = JitterGeneratorOutputSignal.JitterUI;
                Assert.Same(jitter.JitterLevelUiSetting, model.JitterCurrentLevelSetting);

                jitter.JitterLevelUnitSetting.Value = JitterGeneratorOutputSignal.JitterSec;
                Assert.Same(jitter.JitterLevelSecSetting, model.JitterCurrentLevelSetting);
                // Changing the unit has to raise PropertyChanged for JitterCurrentLevelSetting, so
                // that a bound control picks up the other setting.
                Assert.Contains(nameof(SyncSettingsUiModel.JitterCurrentLevelSetting), changed);
            }
        }

        /// <summary>The program's signal path setup editor as the view models see it: it shows no dialog.</summary>
        private class Editor : ISignalPathSetupEditor
        {
            public Editor(SignalPathSetupMeasurement setup) => Setup = setup;

            public SignalPathSetupMeasurement Setup { get; }
            /// <summary>
            /// Because it reports false, view models that check this flag do not try to open
            /// dialogs while a test runs.
            /// </summary>
            public bool AllowShowDialogs => false;
            public bool HasAdvancedSettings(InputConnectorType connectorType) => true;
            public bool HasAdvancedSettings(OutputConnectorType connectorType) => true;
            public void ShowInputSettingsDialog(InputSettingsUiModel inputModel) { }
            public void ShowOutputSettingsDialog(OutputSettingsUiModel outputModel) { }
            public void ShowStatusBitsAndInfoFramesDialog() { }
            public void ShowTxCecDialog(OutputConnectorType connectorType) { }
            public void ShowRxCecDialog(InputConnectorType connectorType) { }
            public void ShowWindowsAudioFormatSelection(WindowsAudioFormatSelectionUiModel model, IObservable<bool> closeSignal) { }
            /// <summary>
            /// Hands back the same bytes it was given, as if the EDID editor had been closed
            /// without any changes.
            /// </summary>
            public byte[] ShowEdidEditor(byte[] source) => source;
            public void ChooseInputFiles() { }
            public void CalibrateOffset() { }
            public void EditInputRanges() { }
            public void EditDbSplMicReferences(int inputIndex, bool isAcousticInput) { }
            public void ShowRegulationDialog() { }
            public void CloseDbRefsWindow() { }
            public void CloseSplRefsWindow() { }
            public void CloseDialogs(bool closeBluetoothActionsDialog = true) { }
            public void EditEq(IoEqSettings settings) { }
            public void SelectEq(IoEqSettings settings, string eq) { }
            public void ShowInputEq(int inputIndex) { }
            public void Dispose() { }
        }
    }
}
