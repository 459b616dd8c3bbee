using System.Collections.Generic;
using DalleVex.API;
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
            OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            using (var setup = SignalPathSetupMeasurement.Create(context))
            using (var model = new OutputSettingsUiModel(setup, null, null, null))
            {
                // A new setup starts on the balanced analog output.
                Assert.Same(model.Analog, model.ActiveConnectorModel);

                var raised = new List<string>();
                model.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

                model.OutputConnectorSetting.Value = OutputConnectorType.DigitalUnbalanced;

                Assert.Equal(OutputConnectorType.DigitalUnbalanced, context.OutputConnector.Value);
                Assert.Same(model.Digital, model.ActiveConnectorModel);
                Assert.Contains(nameof(OutputSettingsUiModel.ActiveConnectorModel), raised);
                Assert.Contains(nameof(OutputSettingsUiModel.ActiveOutputConnector), raised);

                model.OutputConnectorSetting.Value = OutputConnectorType.AnalogBalanced;

                Assert.Same(model.Analog, model.ActiveConnectorModel);
            }
        }
    }
}
