/*
 * Checks that, with the aux unbalanced digital output chosen, the status bits and info frames
 * dialog binds its time-of-day auto-increment box to the setup's own setting object. The shared
 * engine's first signal path has its output connector switched for the test and restored
 * afterwards.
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
    public class SetStatusBitsAndInfoFramesDialogTests
    {
        [Fact]
        public void TheAuxUnbalancedDigitalOutputShowsItsTimeOfDayAutoIncrement()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            var chosen = context.OutputConnector.Value;
            try
            {
                context.OutputConnector.Value = OutputConnectorType.DigitalUnbalancedAux;
                using (var setup = SignalPathSetupMeasurement.Create(context))
                using (var dialog = new SetStatusBitsAndInfoFramesDialog(setup))
                {
                    dialog.Show();
                    var autoIncTod = (SettingCheckBox)dialog.Controls.Find("settingCheckBoxAutoIncTod", true).Single();
                    // Assert.Same requires the very same setting instance, not an equal one, so
                    // the box works on the setup's setting directly.
                    Assert.Same(setup.AdvancedDigitalOutputSettings.AutoIncTodSetting, autoIncTod.Setting);
                }
            }
            finally
            {
                context.OutputConnector.Value = chosen;
            }
        }
    }
}
