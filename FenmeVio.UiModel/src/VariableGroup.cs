using System;
using System.Collections.ObjectModel;
using System.Linq;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// A group of variables under one heading (the user's own, the system's, the measurement's,
    /// the environment's, the special folders). A sorted group keeps its variables in name order;
    /// the others keep the order they were added in.
    /// </summary>
    public class VariableGroup : DisposableNotifiableBase
    {
        private readonly bool _sorted;

        public VariableGroup(string name, bool sorted)
        {
            Name = name;
            _sorted = sorted;
        }

        public string Name { get; }

        public ObservableCollection<VariableModel> Variables { get; } = new ObservableCollection<VariableModel>();

        public void Add(string name, string value)
        {
            Add(new VariableModel(name, value));
        }

        public void Add(VariableModel variable)
        {
            int index = Variables.Count;
            if (_sorted)
            {
                while (index > 0 && string.Compare(Variables[index - 1].Name, variable.Name, StringComparison.OrdinalIgnoreCase) > 0)
                {
                    index--;
                }
            }
            Variables.Insert(index, variable);
        }

        /// <summary>Takes the variable out of the group and disposes it.</summary>
        public void Remove(VariableModel variable)
        {
            if (Variables.Remove(variable))
            {
                variable.Dispose();
            }
        }

        public bool Contains(string name)
        {
            return Variables.Any(v => v.Name == name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (VariableModel variable in Variables)
                {
                    variable.Dispose();
                }
                Variables.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
