/*
 * Wraps an inner stepped sweep result set for COM clients and gives read-only access to its result
 * graphs. Each getter asks the inner object for one graph and returns a new wrapper around it, so
 * repeated reads give distinct objects. Most graphs use XYGraph, while relative level, linearity
 * and deviation use their own wrapper types.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    #region class SteppedSweepResults
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedSweepResults
    {
        /// <summary>
        /// Set only by the internal constructor, which stores the reference as given, so a null
        /// instance fails when a graph is first read.
        /// </summary>
        internal API.ISteppedSweepResults Instance { get; private set; }
        internal SteppedSweepResults(API.ISteppedSweepResults instance) { Instance = instance; }
        
        public XYGraph Level { get { return new XYGraph(this.Instance.Level); } }
        public XYGraph Gain { get { return new XYGraph(this.Instance.Gain); } }
        public XYGraph Phase { get { return new XYGraph(this.Instance.Phase); } }
        /// <summary>
        /// RelativeLevelXYGraph wraps the inner relative-level graph, whose type differs from the
        /// plain XY graphs.
        /// </summary>
        public RelativeLevelXYGraph RelativeLevel { get { return new RelativeLevelXYGraph(this.Instance.RelativeLevel); } }
        public XYGraph ThdNLevel { get { return new XYGraph(this.Instance.ThdNLevel); } }
        public XYGraph ThdNRatio { get { return new XYGraph(this.Instance.ThdNRatio); } }
        public LinearityXYGraph Linearity { get { return new LinearityXYGraph(this.Instance.Linearity); } }
        /// <summary>
        /// Deviation is wrapped as a smoothing deviation-meter graph to match the type of the inner
        /// property.
        /// </summary>
        public DeviationMeterWithSmoothingGraph Deviation { get { return new DeviationMeterWithSmoothingGraph(this.Instance.Deviation); } }
        public XYGraph AverageJitterLevel { get { return new XYGraph(this.Instance.AverageJitterLevel); } }
        public XYGraph Sinad { get { return new XYGraph(this.Instance.Sinad); } }
        public XYGraph SinadVsMeasuredLevel { get { return new XYGraph(this.Instance.SinadVsMeasuredLevel); } }
        public XYGraph ErrorRate { get { return new XYGraph(this.Instance.ErrorRate); } }
        public XYGraph BandpassLevel { get { return new XYGraph(this.Instance.BandpassLevel); } }
        public XYGraph CrestFactor { get { return new XYGraph(this.Instance.CrestFactor); } }
        public XYGraph Frequency { get { return new XYGraph(this.Instance.Frequency); } }
        public XYGraph PeakLevel { get { return new XYGraph(this.Instance.PeakLevel); } }
        public XYGraph InputSampleRate { get { return new XYGraph(this.Instance.InputSampleRate); } }
        public XYGraph ThdnRatioVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdnRatioVsMeasuredLevel); } }
        public XYGraph ThdnLevelVsMeasuredLevel { get { return new XYGraph(this.Instance.ThdnLevelVsMeasuredLevel); } }
        public XYGraph ImdRatio { get { return new XYGraph(this.Instance.ImdRatio); } }
        public XYGraph RmsLevelRatio { get { return new XYGraph(this.Instance.RmsLevelRatio); } }
        public XYGraph DigitalInterfaceLevel { get { return new XYGraph(this.Instance.DigitalInterfaceLevel); } }
        public XYGraph DcLevel { get { return new XYGraph(this.Instance.DcLevel); } }
        public XYGraph ResistanceDcx { get { return new XYGraph(this.Instance.ResistanceDcx); } }
        public XYGraph DcLevelDcx { get { return new XYGraph(this.Instance.DcLevelDcx); } }
        public XYGraph CrestFactorVsMeasuredLevel { get { return new XYGraph(this.Instance.CrestFactorVsMeasuredLevel); } }
    }
    #endregion
}
