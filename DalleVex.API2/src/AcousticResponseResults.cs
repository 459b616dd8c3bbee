namespace DalleVex.API
{
	/// <summary>
	/// 
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticResponseResults
	{
		internal readonly IAcousticResponseResults Instance;
		
		internal AcousticResponseResults(IAcousticResponseResults instance)
		{
			this.Instance = instance;
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.TimeDomainWithWindowXYGraph EnergyTimeCurve
		{
			get
			{
				return new DalleVex.API.TimeDomainWithWindowXYGraph(this.Instance.EnergyTimeCurve);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ImpulseResponseWithWindowGraph ImpulseResponse
		{
			get
			{
				return new DalleVex.API.ImpulseResponseWithWindowGraph(this.Instance.ImpulseResponse);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph Level
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.Level);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RelativeLevelXYGraph RelativeLevel
		{
			get
			{
				return new DalleVex.API.RelativeLevelXYGraph(this.Instance.RelativeLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.DeviationMeterWithSmoothingGraph Deviation
		{
			get
			{
				return new DalleVex.API.DeviationMeterWithSmoothingGraph(this.Instance.Deviation);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.PhaseXYGraph Phase
		{
			get
			{
				return new DalleVex.API.PhaseXYGraph(this.Instance.Phase);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ThdLevel
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.ThdLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.NormalizedDistortionRatioXYGraph ThdRatio
		{
			get
			{
				return new DalleVex.API.NormalizedDistortionRatioXYGraph(this.Instance.ThdRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.HarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return new DalleVex.API.HarmonicXYGraph(this.Instance.DistortionProductLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.NormalizedHarmonicRatioXYGraph DistortionProductRatio
		{
			get
			{
				return new DalleVex.API.NormalizedHarmonicRatioXYGraph(this.Instance.DistortionProductRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph GroupDelay
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.GroupDelay);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.AcquiredWaveformGraph AcquiredWaveform
		{
			get
			{
				return new DalleVex.API.AcquiredWaveformGraph(this.Instance.AcquiredWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYDistortionGraph LevelAndDistortion
		{
			get
			{
				return new DalleVex.API.XYDistortionGraph(this.Instance.LevelAndDistortion);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeterGraph Delay
		{
			get
			{
				return new DalleVex.API.MeterGraph(this.Instance.Delay);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzz
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(this.Instance.RubAndBuzz);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzzPeakRatio
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(this.Instance.RubAndBuzzPeakRatio);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.RubAndBuzzGraph RubAndBuzzCrestFactor
		{
			get
			{
				return new DalleVex.API.RubAndBuzzGraph(this.Instance.RubAndBuzzCrestFactor);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph RubAndBuzzLoudness
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.RubAndBuzzLoudness);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.MeterGraph FrequencyShift
		{
			get
			{
				return new DalleVex.API.MeterGraph(this.Instance.FrequencyShift);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
		{
			get
			{
				return new DalleVex.API.SoneTracRubAndBuzzGraph(this.Instance.SoneTracRubAndBuzz);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.SoneTracResidualGraph SoneTracResidualWaveform
		{
			get
			{
				return new DalleVex.API.SoneTracResidualGraph(this.Instance.SoneTracResidualWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ReferenceWaveform
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.ReferenceWaveform);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph CrossCorrelation
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.CrossCorrelation);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.XYGraph ThdNLevel
		{
			get
			{
				return new DalleVex.API.XYGraph(this.Instance.ThdNLevel);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public DalleVex.API.ThdNRatioXyGraph ThdNRatio
		{
			get
			{
				return new DalleVex.API.ThdNRatioXyGraph(this.Instance.ThdNRatio);
			}
		}
	}
}
