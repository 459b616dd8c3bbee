namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class InputEqSettingsCollection
    {
        internal readonly IInputEqSettingsCollection Instance;
        internal InputEqSettingsCollection(IInputEqSettingsCollection instance) { this.Instance = instance; }

        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        public InputEqSettings this[int index]
        {
            get
            {
                return new InputEqSettings(Instance[index]);
            }
        }

        public InputEqSettings this[InputChannelIndex index]
        {
            get
            {
                return new InputEqSettings(Instance[index]);
            }
        }

        public bool TrackFirst { get { return Instance.TrackFirst; } set { Instance.TrackFirst = value; } }
    }
}
