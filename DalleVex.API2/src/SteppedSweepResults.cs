namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SteppedSweepResults
    {
        internal readonly ISteppedSweepResults Instance;

        internal SteppedSweepResults(ISteppedSweepResults instance)
        {
            Instance = instance;
        }

        public XYGraph Level => new XYGraph(Instance.Level);

        public XYGraph Gain => new XYGraph(Instance.Gain);

        public XYGraph Phase => new XYGraph(Instance.Phase);

        public RelativeLevelXYGraph RelativeLevel => new RelativeLevelXYGraph(Instance.RelativeLevel);

        public XYGraph ThdNLevel => new XYGraph(Instance.ThdNLevel);

        public XYGraph ThdNRatio => new XYGraph(Instance.ThdNRatio);

        public LinearityXYGraph Linearity => new LinearityXYGraph(Instance.Linearity);

        public DeviationMeterWithSmoothingGraph Deviation => new DeviationMeterWithSmoothingGraph(Instance.Deviation);

        public XYGraph AverageJitterLevel => new XYGraph(Instance.AverageJitterLevel);

        public XYGraph Sinad => new XYGraph(Instance.Sinad);

        public XYGraph SinadVsMeasuredLevel => new XYGraph(Instance.SinadVsMeasuredLevel);

        public XYGraph ErrorRate => new XYGraph(Instance.ErrorRate);

        public XYGraph BandpassLevel => new XYGraph(Instance.BandpassLevel);

        public XYGraph CrestFactor => new XYGraph(Instance.CrestFactor);

        public XYGraph Frequency => new XYGraph(Instance.Frequency);

        public XYGraph PeakLevel => new XYGraph(Instance.PeakLevel);

        public XYGraph InputSampleRate => new XYGraph(Instance.InputSampleRate);

        public XYGraph ThdnRatioVsMeasuredLevel => new XYGraph(Instance.ThdnRatioVsMeasuredLevel);

        public XYGraph ThdnLevelVsMeasuredLevel => new XYGraph(Instance.ThdnLevelVsMeasuredLevel);

        public XYGraph ImdRatio => new XYGraph(Instance.ImdRatio);

        public XYGraph RmsLevelRatio => new XYGraph(Instance.RmsLevelRatio);

        public XYGraph DigitalInterfaceLevel => new XYGraph(Instance.DigitalInterfaceLevel);

        public XYGraph DcLevel => new XYGraph(Instance.DcLevel);

        public XYGraph ResistanceDcx => new XYGraph(Instance.ResistanceDcx);

        public XYGraph DcLevelDcx => new XYGraph(Instance.DcLevelDcx);

        public XYGraph CrestFactorVsMeasuredLevel => new XYGraph(Instance.CrestFactorVsMeasuredLevel);
    }
}
