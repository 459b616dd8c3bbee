namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogRanges
    {
        internal readonly IAnalogRanges Instance;

        internal AnalogRanges(IAnalogRanges instance)
        {
            Instance = instance;
        }

        public bool AutoRange
        {
            get { return Instance.AutoRange; }
            set { Instance.AutoRange = value; }
        }


        public bool TrackFirstChannel
        {
            get { return Instance.TrackFirstChannel; }
            set { Instance.TrackFirstChannel = value; }
        }


        public string Unit
        {
            get { return Instance.Unit; }
            set { Instance.Unit = value; }
        }


        public string[] UnitList
        {
            get { return Instance.UnitList; }
        }


        public int Count
        {
            get { return Instance.Count; }
        }
    }
}
