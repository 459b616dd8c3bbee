/*
 * Wraps a state-model input option collection as an IPromptInputCollection by keeping a parallel
 * list of PromptInput wrappers, one per input option, built in the constructor. Count, the indexer
 * and enumeration read only that list. Add, both Remove overloads and Move change the list and the
 * underlying collection together, so index i in one matches index i in the other. Add checks an
 * optional variable name against VariableNames, which holds a placeholder entry, the statebase
 * user variables and DeviceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class PromptInputCollection : MarshalByRefObject, IPromptInputCollection
    {
        private readonly List<IPromptInput> _inputs;
        private readonly InputOptionsCollectionKind _inputCollection;

        public PromptInputCollection(InputOptionsCollectionKind inputs)
        {
            _inputCollection = inputs;
            _inputs = new List<IPromptInput>();
            foreach (var inputKind in inputs)
            {
                _inputs.Add(new PromptInput(inputKind));
            }
        }

        public int Count
        {
            get { return _inputs.Count; }
        }

        public IPromptInput this[int index]
        {
            get
            {
                UserModelUtils.CheckRange(index, _inputs.Count);
                return _inputs[index];
            }
        }
        /// <summary>
        /// The kind is appended to the underlying collection and the wrapper to the list, so both
        /// grow by one at the same end.
        /// </summary>
        protected PromptInput AddInput(InputOptionKind inputKind, PromptInput input)
        {
            _inputCollection.Add(inputKind);
            _inputs.Add(input);
            return input;
        }

        public IPromptInput Add(string label, bool persist = false, bool required = false, string variableName = null)
        {
            return InvokeServices.DoInvoke(() =>
            {
                var valVarName = ValidVariableName(variableName);
                var inputKind = new InputOptionKind(new InputOptionDefaults{Label = label, Persist = persist, Required = required, VariableName = valVarName});
                return AddInput(inputKind, new PromptInput(inputKind));
            });
        }

        private string ValidVariableName(string variableName)
        {
            if (string.IsNullOrEmpty(variableName))
            {
                return null;
            }
            // Matching ignores case and returns the caller's spelling, so with a user variable
            // Serial the name serial is accepted and stored as serial. Matching the placeholder
            // entry, which VariableNames puts first, means no variable and yields null.
            if (VariableNames.Any(name => string.Compare(variableName, name, StringComparison.OrdinalIgnoreCase) == 0))
            {
                if (string.Compare(variableName, ResourceService.GetString(ResourceString.Choose), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return null;
                }
                return variableName;
            }
            // Any name absent from VariableNames is rejected with UserVariableDoesNotExist, so Add
            // does not create an input bound to an unknown variable.
            throw new APException(ResourceService.GetString(APError.UserVariableDoesNotExist, variableName), APError.UserVariableDoesNotExist);
        }

        public void Remove(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The range is checked against the wrapper list, and the same index is then
                // removed from both sides, which depends on the two having equal lengths.
                UserModelUtils.CheckRange(index, _inputs.Count);
                _inputs.RemoveAt(index);
                _inputCollection.RemoveAt(index);
            });
        }

        public void Remove(IPromptInput input)
        {
            InvokeServices.DoInvoke(() =>
            {
                // IndexOf yields -1 for an input not in this list, and that value goes on to
                // Remove, where CheckRange handles it.
                int index = _inputs.IndexOf(input);
                Remove(index);
            });
        }

        public void Move(int fromIndex, int toIndex)
        {
            InvokeServices.DoInvoke(() =>
            {
                // _inputCollection and _inputs are reordered together, so both keep the same order.
                UserModelUtils.CheckRange(toIndex, _inputCollection.Length);
                UserModelUtils.CheckRange(fromIndex, _inputCollection.Length);
                _inputCollection.Move(fromIndex, toIndex);
                // Removing and then inserting at toIndex leaves the item at toIndex in the final
                // list; for example, [a, b, c] moved from 0 to 2 gives [b, c, a].
                var moved = _inputs[fromIndex];
                _inputs.RemoveAt(fromIndex);
                _inputs.Insert(toIndex, moved);
            });
        }

        public string[] VariableNames
        {
            get { 
                return InvokeServices.DoInvoke(() => 
                {
                    var names = new List<string> {ResourceService.GetString(ResourceString.Choose)};
                    names.AddRange(OmManager.Instance.Statebase.UserVariables.Items.Select(userVar => userVar.Name.Value));
                    names.Add("DeviceId");
                    return names.ToArray();
                });
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<IPromptInput> GetEnumerator()
        {
            return _inputs.GetEnumerator();
        }
    }
}
