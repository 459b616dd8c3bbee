/*
 * Exposes the results of a continuous sweep to COM clients by wrapping an IContinuousSweepResults
 * object. Every getter reads the matching member of the wrapped object and wraps that value in a
 * new API3 graph object, such as XYGraph, PhaseXYGraph or MeterGraph. The class keeps no state of
 * its own, so all data stays in the wrapped results. Because each read builds a fresh wrapper, two
 * reads of the same property return different objects that share one underlying graph.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes COM generate a class interface from the public members, so adding, removing
    /// or reordering properties changes that interface's layout and can break early-bound COM
    /// clients.
    /// </summary>
    [ComVisible(true)]	
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ContinuousSweepResults
    {
        /// <summary>
        /// The wrapped results object; every property delegates to it, and nothing in this class
        /// checks it for null.
        /// </summary>
        internal IContinuousSweepResults Instance { get; }
        /// <summary>
        /// The constructor is internal, so other assemblies and COM clients cannot create this
        /// class; they can only receive an instance that this assembly has built.
        /// </summary>
        internal ContinuousSweepResults(IContinuousSweepResults instance)
        {
            this.Instance = instance;
        }
        public XYGraph Level
        {
            get
            {
                // A new XYGraph is made on every read, so comparing two reads by reference gives
                // false even though both point at the same underlying level data.
                return new XYGraph(this.Instance.Level);
            }
        }
        public XYGraph Gain
        {
            get
            {
                return new XYGraph(this.Instance.Gain);
            }
        }
        public ImpulseResponseGraph ImpulseResponse
        {
            get
            {
                return new ImpulseResponseGraph(this.Instance.ImpulseResponse);
            }
        }
        public XYGraph GroupDelay
        {
            get
            {
                return new XYGraph(this.Instance.GroupDelay);
            }
        }
        public XYGraph ThdLevel
        {
            get
            {
                return new XYGraph(this.Instance.ThdLevel);
            }
        }
        public NormalizedDistortionRatioXYGraph ThdRatio
        {
            get
            {
                // The ratio graphs use their own specialized wrapper types instead of XYGraph, so
                // each property's wrapper type must match what the wrapped member returns.
                return new NormalizedDistortionRatioXYGraph(this.Instance.ThdRatio);
            }
        }
        public HarmonicXYGraph DistortionProductLevel
        {
            get
            {
                return new HarmonicXYGraph(this.Instance.DistortionProductLevel);
            }
        }
        public NormalizedHarmonicRatioXYGraph DistortionProductRatio
        {
            get
            {
                return new NormalizedHarmonicRatioXYGraph(this.Instance.DistortionProductRatio);
            }
        }
        public XYGraph CrosstalkOneChannelUndriven
        {
            get
            {
                return new XYGraph(this.Instance.CrosstalkOneChannelUndriven);
            }
        }
        public XYGraph CrosstalkOneChannelDriven
        {
            get
            {
                return new XYGraph(this.Instance.CrosstalkOneChannelDriven);
            }
        }
        public PhaseXYGraph Phase
        {
            get
            {
                return new PhaseXYGraph(this.Instance.Phase);
            }
        }
        public AcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return new AcquiredWaveformGraph(this.Instance.AcquiredWaveform);
            }
        }
        public RelativeLevelXYGraph RelativeLevel
        {
            get
            {
                return new RelativeLevelXYGraph(this.Instance.RelativeLevel);
            }
        }
        public DeviationMeterGraph Deviation
        {
            get
            {
                return new DeviationMeterGraph(this.Instance.Deviation);
            }
        }
        public TimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven
        {
            get
            {
                return new TimeDomainWithSourceChannel(this.Instance.AcquiredCrosstalkWaveformOneChannelDriven);
            }
        }
        public TimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven
        {
            get
            {
                return new TimeDomainXYGraph(this.Instance.AcquiredCrosstalkWaveformOneChannelUndriven);
            }
        }
        public MeterGraph FrequencyShift
        {
            get
            {
                return new MeterGraph(this.Instance.FrequencyShift);
            }
        }
        public XYGraph ReferenceWaveform
        {
            get
            {
                return new XYGraph(this.Instance.ReferenceWaveform);
            }
        }
        public XYGraph CrossCorrelation
        {
            get
            {
                return new XYGraph(this.Instance.CrossCorrelation);
            }
        }
        public XYGraph ThdNLevel
        {
            get
            {
                return new XYGraph(this.Instance.ThdNLevel);
            }
        }
        public ThdNRatioXyGraph ThdNRatio
        {
            get
            {
                // Like the other getters, a null Instance here fails with a NullReferenceException
                // when the property is read, not when the object is constructed.
                return new ThdNRatioXyGraph(this.Instance.ThdNRatio);
            }
        }
    }
}
