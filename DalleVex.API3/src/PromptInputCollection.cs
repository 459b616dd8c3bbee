/*
 * Wraps an IPromptInputCollection for COM callers: Add, the indexer and enumeration return new
 * PromptInput wrappers, while Remove and Move act on the inner collection by index or by
 * unwrapping a PromptInput to its inner instance.
 */
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PromptInputCollection : IEnumerable
    {
        internal IPromptInputCollection Instance { get; }

        internal PromptInputCollection(IPromptInputCollection instance)
        {
            Instance = instance;
        }

        public int Count => Instance.Count;

        public PromptInput this[int index] => new PromptInput(Instance[index]);

        public string[] VariableNames => Instance.VariableNames;

        public PromptInput Add(string label, bool persist, bool required, string variableName)
        {
            return new PromptInput(Instance.Add(label, persist, required, variableName));
        }

        public void Remove(int index)
        {
            Instance.Remove(index);
        }

        public void Remove(PromptInput input)
        {
            // Unwraps the argument to its inner instance, so a null input throws
            // NullReferenceException here before the inner collection is called.
            Instance.Remove(input.Instance);
        }

        public void Move(int fromIndex, int toIndex)
        {
            // Both indexes go straight to the inner collection; no range check is made in this
            // wrapper.
            Instance.Move(fromIndex, toIndex);
        }

        /// <summary>
        /// Yields PromptInput wrappers, as the indexer returns.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
