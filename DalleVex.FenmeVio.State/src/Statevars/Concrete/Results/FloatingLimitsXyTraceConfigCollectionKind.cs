/*
 * Keeps the fitted traces as a collection, wiring in the config's own XML writer and reader. Each
 * new entry it creates reads the most recent data on the first channel.
 */
namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The traces that the ANSI S3.22 limits are fitted to.</summary>
    public class FloatingLimitsXyTraceConfigCollectionKind : DataConfigCollectionKind<FloatingLimitsXyTraceConfig>
    {
        public FloatingLimitsXyTraceConfigCollectionKind(string name = "TraceConfig")
            : base(name, "FloatingLimitsXyTraceConfig", (c, e) => c.WriteTo(e), FloatingLimitsXyTraceConfig.ReadFrom, "Trace")
        {
        }

        protected override FloatingLimitsXyTraceConfig CreateConfig(string name)
        {
            // Channel index 0 appears as "channel 1" in the config's label.
            return FloatingLimitsXyTraceConfig.MostRecent(name, 0);
        }
    }
}
