/*
 * Opens the advanced digital output page for each digital output connector and checks that its bit
 * depth control is bound to the setup's bit depth setting. The connector is set on the first
 * signal path of the shared statebase before the measurement setup is created from it. It is put
 * back afterwards, so later tests see the connector they started with.
 */
using System.Linq;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class DigitalOutputSettingsTests
    {
        [Theory]
        [InlineData(OutputConnectorType.DigitalUnbalanced)]
        [InlineData(OutputConnectorType.DigitalBalanced)]
        [InlineData(OutputConnectorType.DigitalOptical)]
        public void TheDigitalOutputPageOpensForEachDigitalConnectorWithItsBitDepth(OutputConnectorType connector)
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            // The current connector is saved so the finally block can restore it even when an
            // assertion fails.
            var chosen = context.OutputConnector.Value;
            try
            {
                context.OutputConnector.Value = connector;
                using (var setup = SignalPathSetupMeasurement.Create(context))
                using (var page = new AdvancedSignalPathSetupDigitalOutput())
                {
                    // The callback passed here does nothing; only the binding is under test.
                    page.Connect(setup, () => { });
                    var bitDepth = (SettingNumericUpDown)page.Controls.Find("settingNumericUpDownBitDepth", true).Single();
                    Assert.Same(setup.DigitalOutputBitDepthSetting, bitDepth.Setting);
                }
            }
            finally
            {
                context.OutputConnector.Value = chosen;
            }
        }
    }
}
