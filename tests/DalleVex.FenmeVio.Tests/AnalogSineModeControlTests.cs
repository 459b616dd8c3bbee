/*
 * Checks the analog sine mode control: its radio buttons show and set a generator mode held in a
 * local variable. High performance mode with auto range off shows a warning on its button, and the
 * warning clears once the DAC mode is picked.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class AnalogSineModeControlTests
    {
        [Fact]
        public void TheGeneratorsSineModeIsPickedByItsButtonsAndHighPerformanceOnAFixedRangeWarns()
        {
            var mode = AnalogSineGeneratorMode.HighPerformance;
            bool autoRange = false;
            // The settings read and write the local variables, so the test can check the mode the
            // control writes without any instrument state.
            var modeSetting = new DisconnectedEnumSetting<AnalogSineGeneratorMode>(() => mode, v => mode = v, () => true, v => v);
            var autoRangeSetting = new DisconnectedBoolSetting(() => autoRange, v => autoRange = v, () => true, v => v);
            using (var control = new AnalogSineModeControl())
            {
                control.Connect(modeSetting, null, autoRangeSetting);
                var highPerformance = (RadioButton)control.Controls.Find("radioButtonHighPerformance", true).Single();
                var dac = (RadioButton)control.Controls.Find("radioButtonDacSine", true).Single();
                // The warnings live in a private field of the control, so they are read by
                // reflection.
                var warnings = (ErrorProvider)typeof(AnalogSineModeControl)
                    .GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);

                Assert.True(highPerformance.Checked);
                // The control starts in high performance with auto range false, so the fixed range
                // warning sits on that button.
                Assert.Equal(Properties.Resources.HpsgFixedRangeWarning, warnings.GetError(highPerformance));

                dac.Checked = true;
                Assert.Equal(AnalogSineGeneratorMode.Dac, mode);
                // An empty string is how an ErrorProvider reports no error for a control.
                Assert.Equal("", warnings.GetError(highPerformance));

                control.Disconnect();
            }
        }
    }
}
