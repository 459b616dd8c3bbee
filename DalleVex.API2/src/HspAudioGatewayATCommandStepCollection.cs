namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class HspAudioGatewayATCommandStepCollection : System.Collections.IEnumerable
    {
        internal readonly IHspAudioGatewayATCommandStepCollection Instance;

        internal HspAudioGatewayATCommandStepCollection(IHspAudioGatewayATCommandStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Counts the steps in this collection.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        public HspAudioGatewayATCommandStep this[int index]
        {
            get
            {
                return new HspAudioGatewayATCommandStep(Instance[index]);
            }
        }
        /// <summary>
        /// Adds a new sequence step with text to be sent as specified AT command to an HSP AG (HSP audio gateway) DUT.
        /// </summary>
        public HspAudioGatewayATCommandStep Add()
        {
            return new HspAudioGatewayATCommandStep(Instance.Add());
        }
        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
