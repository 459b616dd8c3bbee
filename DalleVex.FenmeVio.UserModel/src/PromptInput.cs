/*
 * Wraps one input option of a prompt as a remotable object, since it derives from
 * MarshalByRefObject. Reads and writes go to the option's state variables inside
 * InvokeServices.DoInvoke. Setting VariableName is checked against the names the statebase
 * currently allows. Equality compares five of the properties, and the hash is built from four of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
    internal class PromptInput : MarshalByRefObject, IPromptInput
    {
        private readonly InputOptionKind _inputOption;

        public PromptInput(InputOptionKind inputOption)
        {
            _inputOption = inputOption;
        }

        #region IPromptInput

        public string Label
        {
            get => InvokeServices.DoInvoke(() => _inputOption.Label.Value);
            set => InvokeServices.DoInvoke(() => _inputOption.Label.Value = value);
        }

        public bool Persist
        {
            get => InvokeServices.DoInvoke(() => _inputOption.Persist.Value);
            set => InvokeServices.DoInvoke(() => _inputOption.Persist.Value = value);
        }

        public bool Required
        {
            get => InvokeServices.DoInvoke(() => _inputOption.Required.Value);
            set => InvokeServices.DoInvoke(() => _inputOption.Required.Value = value);
        }

        public string VariableName
        {
            get => InvokeServices.DoInvoke(() => _inputOption.VariableName.Value);
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // The accepted names are the localized select-variable placeholder, the name
                    // of every user variable in OmManager's statebase, and DeviceId. The list is
                    // rebuilt on each set, so it follows variables that were added or removed.
                    var varNames = new List<string> { ResourceService.GetString(ResourceString.Select_Variable) };
                    varNames.AddRange(OmManager.Instance.Statebase.UserVariables.Items.Select(userVar => userVar.Name.Value));
                    varNames.Add("DeviceId");
                    // A name outside the list raises APException with
                    // UserVariable_Potentially_Invalid and leaves VariableName unchanged.
                    if (!varNames.Contains(value))
                        throw new APException(ResourceService.GetString(APError.UserVariable_Potentially_Invalid,
                                                                        value), APError.UserVariable_Potentially_Invalid);

                    _inputOption.VariableName.Value = value;
                });
            }
        }

        public string DefaultResponse
        {
            get => InvokeServices.DoInvoke(() => _inputOption.DefaultValue.Value);
            set => InvokeServices.DoInvoke(() => _inputOption.DefaultValue.Value = value);
        }

        /// <summary>
        /// Read-only; it reports what the option's Response variable holds.
        /// </summary>
        public string Response => InvokeServices.DoInvoke(() => _inputOption.Response.Value);

        #endregion

        #region Object overrides

        public override bool Equals(object obj)
        {
            // Accepts any IPromptInput implementation, not only PromptInput. Null or another type
            // gives false.
            var other = obj as IPromptInput;
            if (other == null)
                return false;

            // The single & does not short-circuit, so all five properties are read even after a
            // mismatch. A null DefaultResponse on this side throws.
            return Label == other.Label &
                   Persist == other.Persist &
                   Required == other.Required &
                   string.Equals(VariableName, other.VariableName) &
                   DefaultResponse.Equals(other.DefaultResponse);
        }

        public override int GetHashCode()
        {
            // Throws if Label is null.
            var result = Label.GetHashCode();
            // A bool hashes to 1 for true and 0 for false. With a Label hash of 2, Persist true
            // and Required false: 2*397 = 794, 794^1 = 795, then 795*397 = 315615, 315615^0 =
            // 315615.
            result = (result * 397) ^ Persist.GetHashCode();
            result = (result * 397) ^ Required.GetHashCode();
            // A null VariableName adds 0. DefaultResponse is left out, which still keeps equal
            // objects on equal hashes, because Equals compares it too.
            result = (result * 397) ^ (VariableName?.GetHashCode() ?? 0);
            return result;
        }

        #endregion
    }
}
