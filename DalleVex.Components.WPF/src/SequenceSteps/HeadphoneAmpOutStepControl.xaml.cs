/*
 * Code-behind for the headphone amp out step editor, holding nothing but a constructor that loads
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for HeadphoneAmpOutStepControl.xaml
    /// </summary>
    public partial class HeadphoneAmpOutStepControl : UserControl
    {
        public HeadphoneAmpOutStepControl()
        {
            InitializeComponent();
        }
    }
}
