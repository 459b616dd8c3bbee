/*
 * Exposes a sequence's prompt steps to COM callers by position, and Add creates a step in the
 * inner collection and returns it wrapped as a PromptStep.
 */
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Steps are wrapped on each access, enumeration included.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PromptStepCollection : IEnumerable
    {
        internal IPromptStepCollection Instance { get; }

        internal PromptStepCollection(IPromptStepCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        public PromptStep this[int index] => new PromptStep(Instance[index]);

        public PromptStep Add()
        {
            return new PromptStep(Instance.Add());
        }

        public IEnumerator GetEnumerator()
        {
            // Count is fetched from the inner collection before each step, so steps added during
            // enumeration are also yielded.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
