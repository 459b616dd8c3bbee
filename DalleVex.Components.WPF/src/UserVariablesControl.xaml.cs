using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The project's own variables: a row per variable (name and editable value), with add,
    /// delete and browse (a folder or a file as the selected variable's value) commands of the
    /// DataContext. The list is read again whenever the variables change.
    /// </summary>
    public partial class UserVariablesControl : UserControl
    {
        private INotifyCollectionChanged _variables;

        public UserVariablesControl()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_variables != null)
            {
                _variables.CollectionChanged -= OnVariablesChanged;
            }
            object context = DataContext;
            _variables = context == null ? null : TypeDescriptor.GetProperties(context)["Variables"]?.GetValue(context) as INotifyCollectionChanged;
            if (_variables != null)
            {
                _variables.CollectionChanged += OnVariablesChanged;
            }
        }

        private void OnVariablesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BindingOperations.GetBindingExpression(variableList, ItemsControl.ItemsSourceProperty)?.UpdateTarget();
        }
    }
}
