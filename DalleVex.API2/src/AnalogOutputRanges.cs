namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogOutputRanges
    {
        internal readonly IAnalogOutputRanges Instance;

        internal AnalogOutputRanges(IAnalogOutputRanges instance)
        {
            Instance = instance;
        }

        public void SetValue(OutputChannelIndex ch, double level)
        {
            Instance.SetValue(ch, level);
        }

        public void SetValue(OutputChannelIndex ch, string level)
        {
            Instance.SetValue(ch, level);
        }

        public double GetValue(OutputChannelIndex ch, string unit)
        {
            return Instance.GetValue(ch, unit);
        }

        public double GetValue(OutputChannelIndex ch)
        {
            return Instance.GetValue(ch);
        }

        public string GetText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetText(ch, unit);
        }

        public string GetText(OutputChannelIndex ch)
        {
            return Instance.GetText(ch);
        }

        public double GetMaxValue(OutputChannelIndex ch)
        {
            return Instance.GetMaxValue(ch);
        }

        public string GetMaxText(OutputChannelIndex ch)
        {
            return Instance.GetMaxText(ch);
        }

        public string GetMaxText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetMaxText(ch, unit);
        }

        public bool AutoRange
        {
            get { return ((IAnalogRanges)Instance).AutoRange; }
            set { ((IAnalogRanges)Instance).AutoRange = value; }
        }


        public bool TrackFirstChannel
        {
            get { return ((IAnalogRanges)Instance).TrackFirstChannel; }
            set { ((IAnalogRanges)Instance).TrackFirstChannel = value; }
        }


        public string Unit
        {
            get { return ((IAnalogRanges)Instance).Unit; }
            set { ((IAnalogRanges)Instance).Unit = value; }
        }


        public string[] UnitList
        {
            get { return ((IAnalogRanges)Instance).UnitList; }
        }


        public int Count
        {
            get { return ((IAnalogRanges)Instance).Count; }
        }
    }
}
