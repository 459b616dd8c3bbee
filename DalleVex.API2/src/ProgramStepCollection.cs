using System.Collections;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProgramStepCollection : IEnumerable
    {
        internal readonly IProgramStepCollection Instance;
        internal ProgramStepCollection(IProgramStepCollection instance)
        {
            Instance = instance;
        }

        public int Count { get { return Instance.Count; } }
        public ProgramStep this[int index] { get { return new ProgramStep(Instance[index]); } }
        public ProgramStep Add() { return new ProgramStep(Instance.Add()); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
