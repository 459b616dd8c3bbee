namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogInputRanges
    {
        internal readonly IAnalogInputRanges Instance;

        internal AnalogInputRanges(IAnalogInputRanges instance)
        {
            Instance = instance;
        }

        public void SetValue(InputChannelIndex ch, double level)
        {
            Instance.SetValue(ch, level);
        }

        public void SetValue(InputChannelIndex ch, string level)
        {
            Instance.SetValue(ch, level);
        }

        public double GetValue(InputChannelIndex ch, string unit)
        {
            return Instance.GetValue(ch, unit);
        }

        public double GetValue(InputChannelIndex ch)
        {
            return Instance.GetValue(ch);
        }

        public string GetText(InputChannelIndex ch, string unit)
        {
            return Instance.GetText(ch, unit);
        }

        public string GetText(InputChannelIndex ch)
        {
            return Instance.GetText(ch);
        }

        public void SetValue(string ch, double level)
        {
            Instance.SetValue(ch, level);
        }

        public void SetValue(string ch, string level)
        {
            Instance.SetValue(ch, level);
        }

        public double GetValue(string ch, string unit)
        {
            return Instance.GetValue(ch, unit);
        }

        public double GetValue(string ch)
        {
            return Instance.GetValue(ch);
        }

        public string GetText(string ch, string unit)
        {
            return Instance.GetText(ch, unit);
        }

        public string GetText(string ch)
        {
            return Instance.GetText(ch);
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
