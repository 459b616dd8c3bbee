using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The model of the edit-path-with-variables view: the path being edited (shown only when
    /// the path is visible) and the variables, by group, each of which can be put into the path
    /// as its reference. The owner adds the groups, and may give a command that adds a variable.
    /// </summary>
    public class VariablesModel : DisposableNotifiableBase
    {
        private string _pathValue;
        private ICommand _addVariableCommand;

        public VariablesModel(string path, bool pathVisible, bool userVarsOnly)
        {
            _pathValue = path ?? string.Empty;
            PathVisible = pathVisible;
            UserVarsOnly = userVarsOnly;
            InsertVariableCommand = new BasicCommand(InsertVariable, parameter => PathVisible && parameter is VariableModel);
        }

        public string PathValue
        {
            get { return _pathValue; }
            set { SetValue(ref _pathValue, value ?? string.Empty); }
        }

        public bool PathVisible { get; }

        /// <summary>Whether only the user's own variables are offered (no system, environment or folder groups).</summary>
        public bool UserVarsOnly { get; }

        public ObservableCollection<VariableGroup> VariableGroups { get; } = new ObservableCollection<VariableGroup>();

        public void AddGroup(VariableGroup group)
        {
            VariableGroups.Add(group);
        }

        /// <summary>Adds a variable; null until the owner gives one (the view then offers no add).</summary>
        public ICommand AddVariableCommand
        {
            get { return _addVariableCommand; }
            private set { SetValue(ref _addVariableCommand, value); }
        }

        public void SetAddVariableCommand(Action addVariable)
        {
            AddVariableCommand = new BasicCommand(addVariable);
        }

        /// <summary>Appends the reference of the variable given as parameter to the path.</summary>
        public ICommand InsertVariableCommand { get; }

        private void InsertVariable(object parameter)
        {
            PathValue += ((VariableModel)parameter).Reference;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (VariableGroup group in VariableGroups)
                {
                    group.Dispose();
                }
                VariableGroups.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
