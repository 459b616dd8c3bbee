namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The traces of a comparison result: each a trace of its source held against a trace of the comparison result (or of the source itself).</summary>
    public class CompareTraceConfigKind : DataConfigCollectionKind<CompareTraceConfig>
    {
        public CompareTraceConfigKind(string name = "TraceConfig")
            : base(name, "CompareTraceConfig", (c, e) => c.WriteTo(e), CompareTraceConfig.ReadFrom, "Trace")
        {
        }

        /// <summary>A new trace compares the first channels' most recent data.</summary>
        protected override CompareTraceConfig CreateConfig(string name)
        {
            return new CompareTraceConfig(name, CompareTraceConfigSide.MostRecent(0, 0), CompareTraceConfigSide.MostRecent(0, 0));
        }
    }
}
