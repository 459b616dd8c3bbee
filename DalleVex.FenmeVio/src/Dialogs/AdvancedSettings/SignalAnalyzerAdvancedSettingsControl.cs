/*
 * Binds the FFT bandwidth combo box to the analyzer's setting, and makes the Visible property of
 * the box and its tooltip-bearing label follow that setting.
 */
using System.Windows.Forms;
using FenmeVio.UiModel;
using static DalleVex.FenmeVio.Controls.EventBindings;
namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    internal partial class SignalAnalyzerAdvancedSettingsControl : System.Windows.Forms.UserControl
    {
        public SignalAnalyzerAdvancedSettingsControl(AdvancedSignalAnalyzerParameters parms)
        {
            InitializeComponent();

            // InitializeComponent assigns no Setting to this box, so this line is its only
            // binding.
            settingComboBoxFFTBandwidth.Setting = parms.FftBandwidth;
            Set(labelFFTBandwidth, parms.FftBandwidth, Type.Visible);
            Set(settingComboBoxFFTBandwidth, parms.FftBandwidth, Type.Visible);
        }
    }
}
