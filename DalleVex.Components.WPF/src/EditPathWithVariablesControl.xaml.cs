using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// Edits a path (or text) with variables: the path, and the variables by group with their
    /// values now; choosing a variable appends its reference to the path. The DataContext is a
    /// FenmeVio.UiModel.VariablesModel.
    /// </summary>
    public partial class EditPathWithVariablesControl : UserControl
    {
        public EditPathWithVariablesControl()
        {
            InitializeComponent();
        }
    }
}
