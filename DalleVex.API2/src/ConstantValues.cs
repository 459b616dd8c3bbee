namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConstantValues
    {
        internal readonly IConstantValues Instance;
        internal ConstantValues(IConstantValues instance) { this.Instance = instance; }
                public bool TrackFirstChannel
        {
            get
            {
                return this.Instance.TrackFirstChannel;
            }
            set
            {
                this.Instance.TrackFirstChannel = value;
            }
        }

        public int Count
        {
            get
            {
                return this.Instance.Count;
            }
        }

        public void SetValue(OutputChannelIndex ch, int constantValue)
        {
            this.Instance.SetValue(ch, constantValue);
        }
        
        public int GetValue(OutputChannelIndex ch)
        {
            return this.Instance.GetValue(ch);
        }
    }
}
