using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The level and distortion of a sweep over frequency: on each channel a trace for each
    /// <see cref="DistortionHarmonicIndex"/> (the fundamental's level, H2's, H3's and the total
    /// harmonic distortion's), in that order, as the graph and the results derived from it pick them.
    /// </summary>
    [KindTag("LevelAndDistortion")]
    public class LevelAndDistortionResultKind : DataResultConfigKind
    {
        public LevelAndDistortionResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
        }

        public override int NumTracesPerChannel
        {
            get { return GetTraceIndexLabels().Length; }
        }

        public override string[] GetTraceIndexLabels()
        {
            return Enum.GetNames(typeof(DistortionHarmonicIndex));
        }
    }
}
