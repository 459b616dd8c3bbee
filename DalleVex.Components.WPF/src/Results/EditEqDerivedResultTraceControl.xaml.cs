/*
 * Code-behind that only loads this control's markup when it is constructed.
 */
namespace DalleVex.Components.WPF.Results
{    
    public partial class EditEqDerivedResultTraceControl
    {
        public EditEqDerivedResultTraceControl()
        {
            this.InitializeComponent();
        }
    }
}
