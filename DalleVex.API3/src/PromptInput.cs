/*
 * Exposes one prompt input field to COM callers as read-write properties, each reading from or
 * writing straight through to the wrapped IPromptInput, so no value is cached in this object.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PromptInput
    {
        internal IPromptInput Instance { get; }

        internal PromptInput(IPromptInput instance)
        {
            // The instance is stored without a null check; a null here surfaces only when a member
            // is first used, as a NullReferenceException.
            Instance = instance;
        }

        public string Label
        {
            get => Instance.Label;
            set => Instance.Label = value;
        }

        public bool Persist
        {
            get => Instance.Persist;
            set => Instance.Persist = value;
        }

        public bool Required
        {
            get => Instance.Required;
            set => Instance.Required = value;
        }

        public string VariableName
        {
            get => Instance.VariableName;
            set => Instance.VariableName = value;
        }

        public string DefaultResponse
        {
            get => Instance.DefaultResponse;
            set => Instance.DefaultResponse = value;
        }
    }
}
