/*
 * Exposes the results of an acoustic response measurement to COM clients by wrapping an inner
 * IAcousticResponseResults and turning each of its result graphs into the matching API3 graph
 * wrapper. Nothing is computed or cached here. Every getter reads the inner property at call time
 * and builds a new wrapper around it, so a client sees the inner object's current graph rather
 * than a snapshot. Instances are created only through the internal constructor, never by COM
 * clients.
 */
namespace DalleVex.API3
{
	using System.Runtime.InteropServices;
	using DalleVex.API;
	/// <summary>
	/// COM-visible wrapper over IAcousticResponseResults.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticResponseResults
	{
		/// <summary>
		/// It has no setter, so it is fixed once the constructor runs. Every getter dereferences
		/// it, so a null instance fails only on the first property read, not at construction.
		/// </summary>
		internal IAcousticResponseResults Instance { get; }
		
		/// <summary>
		/// Stores the inner results without a null check and without copying anything from them.
		/// </summary>
		internal AcousticResponseResults(IAcousticResponseResults instance)
		{
			this.Instance = instance;
		}
		
		/// <summary>
		/// Each read creates a fresh TimeDomainWithWindowXYGraph, so two reads give two distinct
		/// wrapper objects over whatever the inner property returns at that moment.
		/// </summary>
		public DalleVex.API3.TimeDomainWithWindowXYGraph EnergyTimeCurve
		{
			get
			{
				return new DalleVex.API3.TimeDomainWithWindowXYGraph(this.Instance.EnergyTimeCurve);
			}
		}
		
		public DalleVex.API3.ImpulseResponseWithWindowGraph ImpulseResponse
		{
			get
			{
				return new DalleVex.API3.ImpulseResponseWithWindowGraph(this.Instance.ImpulseResponse);
			}
		}
		
		/// <summary>
		/// The plain XYGraph wrapper is shared by Level, ThdLevel, GroupDelay, RubAndBuzzLoudness,
		/// ReferenceWaveform, CrossCorrelation and ThdNLevel. A client sees the same type for all
		/// of them, which differ only in which inner graph they forward.
		/// </summary>
		public DalleVex.API3.XYGraph Level
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.Level);
			}
		}
		
		public DalleVex.API3.RelativeLevelXYGraph RelativeLevel
		{
			get
			{
				return new DalleVex.API3.RelativeLevelXYGraph(this.Instance.RelativeLevel);
			}
		}
		
		public DalleVex.API3.DeviationMeterWithSmoothingGraph Deviation
		{
			get
			{
				return new DalleVex.API3.DeviationMeterWithSmoothingGraph(this.Instance.Deviation);
			}
		}
		
		public DalleVex.API3.PhaseXYGraph Phase
		{
			get
			{
				return new DalleVex.API3.PhaseXYGraph(this.Instance.Phase);
			}
		}
		
		public DalleVex.API3.XYGraph ThdLevel
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.ThdLevel);
			}
		}
		
		public DalleVex.API3.NormalizedDistortionRatioXYGraph ThdRatio
		{
			get
			{
				return new DalleVex.API3.NormalizedDistortionRatioXYGraph(this.Instance.ThdRatio);
			}
		}
		
		public DalleVex.API3.HarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return new DalleVex.API3.HarmonicXYGraph(this.Instance.DistortionProductLevel);
			}
		}
		
		public DalleVex.API3.NormalizedHarmonicRatioXYGraph DistortionProductRatio
		{
			get
			{
				return new DalleVex.API3.NormalizedHarmonicRatioXYGraph(this.Instance.DistortionProductRatio);
			}
		}
		
		public DalleVex.API3.XYGraph GroupDelay
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.GroupDelay);
			}
		}
		
		public DalleVex.API3.AcquiredWaveformGraph AcquiredWaveform
		{
			get
			{
				return new DalleVex.API3.AcquiredWaveformGraph(this.Instance.AcquiredWaveform);
			}
		}
		
		public DalleVex.API3.XYDistortionGraph LevelAndDistortion
		{
			get
			{
				return new DalleVex.API3.XYDistortionGraph(this.Instance.LevelAndDistortion);
			}
		}
		
		/// <summary>
		/// Delay, like FrequencyShift below, comes back as a MeterGraph rather than as one of the
		/// XY graph wrappers.
		/// </summary>
		public DalleVex.API3.MeterGraph Delay
		{
			get
			{
				return new DalleVex.API3.MeterGraph(this.Instance.Delay);
			}
		}
		
		/// <summary>
		/// RubAndBuzz, RubAndBuzzPeakRatio and RubAndBuzzCrestFactor all return RubAndBuzzGraph and
		/// differ only in the inner property they read.
		/// </summary>
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzz
		{
			get
			{
				return new DalleVex.API3.RubAndBuzzGraph(this.Instance.RubAndBuzz);
			}
		}
		
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzzPeakRatio
		{
			get
			{
				return new DalleVex.API3.RubAndBuzzGraph(this.Instance.RubAndBuzzPeakRatio);
			}
		}
		
		public DalleVex.API3.RubAndBuzzGraph RubAndBuzzCrestFactor
		{
			get
			{
				return new DalleVex.API3.RubAndBuzzGraph(this.Instance.RubAndBuzzCrestFactor);
			}
		}
		
		public DalleVex.API3.XYGraph RubAndBuzzLoudness
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.RubAndBuzzLoudness);
			}
		}
		
		public DalleVex.API3.MeterGraph FrequencyShift
		{
			get
			{
				return new DalleVex.API3.MeterGraph(this.Instance.FrequencyShift);
			}
		}
		
		public DalleVex.API3.SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
		{
			get
			{
				return new DalleVex.API3.SoneTracRubAndBuzzGraph(this.Instance.SoneTracRubAndBuzz);
			}
		}
		
		public DalleVex.API3.SoneTracResidualGraph SoneTracResidualWaveform
		{
			get
			{
				return new DalleVex.API3.SoneTracResidualGraph(this.Instance.SoneTracResidualWaveform);
			}
		}
		
		public DalleVex.API3.XYGraph ReferenceWaveform
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.ReferenceWaveform);
			}
		}
		
		public DalleVex.API3.XYGraph CrossCorrelation
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.CrossCorrelation);
			}
		}
		
		public DalleVex.API3.XYGraph ThdNLevel
		{
			get
			{
				return new DalleVex.API3.XYGraph(this.Instance.ThdNLevel);
			}
		}
		
		public DalleVex.API3.ThdNRatioXyGraph ThdNRatio
		{
			get
			{
				return new DalleVex.API3.ThdNRatioXyGraph(this.Instance.ThdNRatio);
			}
		}
	}
}
