using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The traces of a derived XY result (statistics over traces of its source). The traces
    /// handed to the trace list carry the names of the source's traces (harmonics).
    /// </summary>
    public class TraceConfigKind : DataConfigCollectionKind<TraceConfig>
    {
        public TraceConfigKind(string name = "TraceConfig")
            : base(name, "TraceConfig", (c, e) => c.WriteTo(e), TraceConfig.ReadFrom, "Trace")
        {
        }

        private string[] SourceTraceLabels
        {
            get { return FindAncestor<ResultKindBase>()?.Sources?.FirstOrDefault()?.GetTraceIndexLabels(); }
        }

        public override IDataConfig[] GetConfigArray()
        {
            string[] labels = SourceTraceLabels;
            return TraceConfigs.Value.Select(c => (IDataConfig)c.WithTraceLabels(labels)).ToArray();
        }

        protected override TraceConfig CreateConfig(string name)
        {
            string[] labels = SourceTraceLabels;
            bool[] traces = Enumerable.Repeat(true, labels == null || labels.Length == 0 ? 1 : labels.Length).ToArray();
            return TraceConfig.MostRecent(name, true, AllChannelFlags(), traces).WithTraceLabels(labels);
        }
    }
}
