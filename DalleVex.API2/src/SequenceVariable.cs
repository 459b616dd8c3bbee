namespace DalleVex.API
{
    /// <summary>A variable which may be referenced at various points within the sequence.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SequenceVariable
    {
        internal readonly ISequenceVariable Instance;
        internal SequenceVariable(ISequenceVariable instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Name of the variable.
        /// </summary>
        public string Name
        {
            get
            {
                return Instance.Name;
            }
        }

        /// <summary>
        /// Determines if the variable value should be considered when the sequence
        /// is run or when Result Pass/Fail is evaluated.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }

        /// <summary>
        /// Read-only reference to the variable value. The variable value is what is shown in the 
        /// Sequence Variables Table when the sequence is running. 
        /// </summary>
        public string Value
        {
            get
            {
                return Instance.Value;
            }
        }
    }

    /// <summary>Sequence Variables associated with a sequence.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SequenceVariablesCollection : System.Collections.IEnumerable
    {
        internal readonly ISequenceVariablesCollection Instance;
        internal SequenceVariablesCollection(ISequenceVariablesCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the count of all the sequence variables.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Allows enumeration of all the sequence variables. The index is zero-based.
        /// </summary>
        public SequenceVariable this[int index]
        {
            get
            {
                return new SequenceVariable(Instance[index]);
            }
        }

        /// <summary>
        /// Allows lookup by name of a sequence variable. If variable does not exist, it will be created. 
        /// </summary>
        public SequenceVariable this[string index]
        {
            get
            {
                return new SequenceVariable(Instance[index]);
            }
        }

        /// <returns/>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
