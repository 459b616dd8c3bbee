namespace DalleVex.API3
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///A collection of sequence steps of type StartAnalogSineWaveGeneratorStep. This 
    ///type supports iteration using a foreach construct.
    ///</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class StartAnalogSineWaveGeneratorStepCollection : System.Collections.IEnumerable
    {

        /// <summary>
        /// The wrapped COM collection.
        /// </summary>
        internal DalleVex.API.IStartAnalogSineWaveGeneratorStepCollection Instance { get; }
        internal StartAnalogSineWaveGeneratorStepCollection(DalleVex.API.IStartAnalogSineWaveGeneratorStepCollection instance)
        {
            // Stored once; no null check.
            this.Instance = instance;
        }

        public int Count
        {
            get
            {
                // Read live on each access.
                return this.Instance.Count;
            }
        }
        
        /// <summary>
        /// The index is not checked here; a new wrapper is made on every access.
        /// </summary>
        public StartAnalogSineWaveGeneratorStep this[int index]
        {
            get
            {
                // Two reads of the same index give different wrapper objects over the same step.
                return new StartAnalogSineWaveGeneratorStep(this.Instance[index]);
            }
        }
        
        /// <summary>
        /// Adds a step to the underlying collection and wraps the new one.
        /// </summary>
        public StartAnalogSineWaveGeneratorStep Add()
        {
            return new StartAnalogSineWaveGeneratorStep(this.Instance.Add());
        }
        
        /// <summary>
        /// Yields StartAnalogSineWaveGeneratorStep wrappers, so foreach with the wrapper type works
        /// as with the indexer.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumeration yields StartAnalogSineWaveGeneratorStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
