/*
 * Constructor-only code-behind; InitializeComponent builds the control from its markup.
 */
namespace DalleVex.Components.WPF.Results
{
    public partial class EditFloatingLimitsTraceControl
    {
        public EditFloatingLimitsTraceControl()
        {
            this.InitializeComponent();
        }
    }
}
