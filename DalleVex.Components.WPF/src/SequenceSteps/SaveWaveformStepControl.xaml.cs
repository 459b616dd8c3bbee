/*
 * Code-behind for the save waveform step editor; its constructor does nothing but load the XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for SaveWaveformStepControl.xaml
    /// </summary>
    public partial class SaveWaveformStepControl : UserControl
    {
        public SaveWaveformStepControl()
        {
            InitializeComponent();
        }
    }
}
