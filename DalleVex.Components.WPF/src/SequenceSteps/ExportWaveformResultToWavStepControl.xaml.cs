/*
 * Code-behind for the export waveform result to WAV step editor; its constructor only loads the
 * XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for ExportWaveformResultToWavStepControl.xaml
    /// </summary>
    public partial class ExportWaveformResultToWavStepControl : UserControl
    {
        public ExportWaveformResultToWavStepControl()
        {
            InitializeComponent();
        }
    }
}
