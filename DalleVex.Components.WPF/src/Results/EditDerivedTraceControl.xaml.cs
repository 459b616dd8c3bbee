/*
 * Code-behind whose constructor only loads the control's markup-defined content.
 */
namespace DalleVex.Components.WPF.Results
{
    public partial class EditDerivedTraceControl
    {
        public EditDerivedTraceControl()
        {
            this.InitializeComponent();
        }
    }
}
