namespace DalleVex.FenmeVio.State
{
    /// <summary>
    /// Fixed texts of the state engine, by where they are used: the compare result's trace
    /// selection offers DEFAULT when its source names no traces.
    /// </summary>
    public static class TelviRix500Strings
    {
        public static class Sequences
        {
            public static class ResultSetting
            {
                public static class AnalyzerType
                {
                    public static class Compare
                    {
                        public static class Text
                        {
                            public const string DEFAULT = "Default";
                        }
                    }
                }
            }
        }
    }
}
