/*
 * Checks the output half of the signal path setup view models against a live setup built over the
 * first signal path of a freshly initialized state. One test checks that choosing a connector
 * writes it to the setup and swaps the active panel model. One checks the choices the HDMI 2 panel
 * offers by default. One checks that the output EQ chooser passes its choice to an IEqEditor and
 * enables its edit command only when the setup allows editing. RecordingEqEditor stands in for the
 * program's EQ dialogs and keeps what it was handed.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace FenmeVio.UiModel.Tests
{
    /// <summary>The output side of the signal path setup over the project's own signal path setup.</summary>
    public class OutputSettingsUiModelTests
    {
        [Fact]
        public void ChoosingAnotherOutputConnectorWritesTheSetupAndShowsItsPanel()
        {
            // Every test resets the shared OmManager singleton, so each one starts from a new
            // setup and none of them depends on the order in which tests run.
            OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            using (var setup = SignalPathSetupMeasurement.Create(context))
            using (var model = new OutputSettingsUiModel(setup, null, null, null))
            {
                // A new setup starts on the balanced analog output.
                Assert.Same(model.Analog, model.ActiveConnectorModel);

                var raised = new List<string>();
                model.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

                // Setting the value through the view model's setting has to reach the underlying
                // context value, and also raise PropertyChanged for both the panel model and the
                // connector.
                model.OutputConnectorSetting.Value = OutputConnectorType.DigitalUnbalanced;

                Assert.Equal(OutputConnectorType.DigitalUnbalanced, context.OutputConnector.Value);
                Assert.Same(model.Digital, model.ActiveConnectorModel);
                Assert.Contains(nameof(OutputSettingsUiModel.ActiveConnectorModel), raised);
                Assert.Contains(nameof(OutputSettingsUiModel.ActiveOutputConnector), raised);

                // Switching back shows that the active panel model follows each change, not only
                // the first one.
                model.OutputConnectorSetting.Value = OutputConnectorType.AnalogBalanced;

                Assert.Same(model.Analog, model.ActiveConnectorModel);
            }
        }

        [Fact]
        public void TheHdmi2OutputOffersItsDefaultFrameRateAndColorDepthAtItsDefaultResolution()
        {
            OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            using (var setup = SignalPathSetupMeasurement.Create(context))
            using (var model = new OutputSettingsUiModel(setup, null, null, null))
            {
                // A new setup's 1080p video: 60 Hz and 8 bits are its only choices, and they are the values it has.
                Hdmi2OutputSettingsUiModel hdmi = model.Hdmi2;
                // Values holds display strings, so the current value is passed through
                // ResourceService before it is compared. A one-element list means the current
                // value is the only choice.
                Assert.Equal(new[] { ResourceService.GetString(hdmi.VideoFrameRateSetting.Value) }, hdmi.VideoFrameRateSetting.Values);
                Assert.Equal(new[] { ResourceService.GetString(hdmi.VideoColorDepthSetting.Value) }, hdmi.VideoColorDepthSetting.Values);
            }
        }

        [Fact]
        public void AnOutputEqChoiceGoesToTheEditorAndItsTableCanBeEditedOnceOneIsChosen()
        {
            OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            var editor = new RecordingEqEditor();
            using (var setup = SignalPathSetupMeasurement.Create(context))
            using (var model = new EqSettingUiModel(setup.OutputEqSettings, editor))
            {
                // With no EQ chosen and output EQ editing not yet enabled in the setup, the
                // command must refuse to run.
                Assert.False(model.EditEqCommand.CanExecute(null));

                // Assigning SelectedEq calls SelectEq right away, passing the setup's output EQ
                // settings together with the chosen name.
                model.SelectedEq = "Speaker";
                Assert.Same(setup.OutputEqSettings, editor.Selected);
                Assert.Equal("Speaker", editor.Eq);

                bool changed = false;
                model.EditEqCommand.CanExecuteChanged += (s, e) => changed = true;
                // Turning on OutputEqEditEnabled in the context must raise CanExecuteChanged on
                // the command, so that bound buttons query it again.
                context.OutputEqEditEnabled.Value = true;
                Assert.True(changed);
                Assert.True(model.EditEqCommand.CanExecute(null));

                model.EditEqCommand.Execute(null);
                Assert.Same(setup.OutputEqSettings, editor.Edited);
            }
        }

        /// <summary>Records what the EQ chooser hands to the program's EQ dialogs.</summary>
        private sealed class RecordingEqEditor : IEqEditor
        {
            public IoEqSettings Selected { get; private set; }
            public string Eq { get; private set; }
            public IoEqSettings Edited { get; private set; }

            public void EditEq(IoEqSettings settings) => Edited = settings;

            public void SelectEq(IoEqSettings settings, string eq)
            {
                Selected = settings;
                Eq = eq;
            }

            /// <summary>
            /// None of these tests may ask for an input EQ, so any call to this method makes the
            /// test fail.
            /// </summary>
            public void ShowInputEq(int inputIndex) => throw new System.NotSupportedException();
        }
    }
}
