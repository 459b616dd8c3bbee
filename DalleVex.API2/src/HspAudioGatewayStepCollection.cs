namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class HspAudioGatewayStepCollection : System.Collections.IEnumerable
    {
        internal readonly IHspAudioGatewayStepCollection Instance;

        internal HspAudioGatewayStepCollection(IHspAudioGatewayStepCollection instance)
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
        public HspAudioGatewayStep this[int index]
        {
            get
            {
                return new HspAudioGatewayStep(Instance[index]);
            }
        }
        /// <summary>
        /// Adds a new sequence step with a call action or a call indicator step with a call setup action.
        /// </summary>
        public HspAudioGatewayStep Add()
        {
            return new HspAudioGatewayStep(Instance.Add());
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
