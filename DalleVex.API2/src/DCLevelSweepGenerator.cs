using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Signal generator used in some DCLevelSweep measurements.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DcLevelSweepGenerator
 	{
  		internal readonly IDcLevelSweepGenerator Instance;
  		internal DcLevelSweepGenerator( IDcLevelSweepGenerator instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// The initial amplitude for the sweep.
  		/// </summary>
  		public DoubleSetting AmplitudeStart
  		{
    			get { return new DoubleSetting(Instance.AmplitudeStart); }
  		}
  		/// <summary>
  		/// The final amplitude for the sweep.
  		/// </summary>
  		public DoubleSetting AmplitudeStop
  		{
    			get { return new DoubleSetting(Instance.AmplitudeStop); }
  		}
  		/// <summary>
  		/// Returns a 'live' interface to the sweep settings which control how a sweep progresses from the start value to the stop value.
  		/// </summary>
  		public SweepParameters SweepParameters
  		{
    			get { return new SweepParameters(Instance.SweepParameters); }
  		}

		/// <summary>
		/// Returns the generator's signal level settings.
		/// </summary>
		public GeneratorLevels Levels
		{
			get
			{
				return new GeneratorLevels(((IGenerator)Instance).Levels);
			}
		}

  		/// <summary>
  		/// Turns a specific generator output channel on or off, if allowed by the generator type. Not all generator types support this method.
  		/// </summary>
  		public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled) 
  		{
    			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
  		}
  		/// <summary>
  		/// Turns a specific generator output channel on or off, if allowed by the generator type. Not all generator types support this method.
  		/// </summary>
  		public void SetChannelEnabled(Int32 ch, Boolean enabled) 
  		{
    			((IGenerator)Instance).SetChannelEnabled(ch, enabled);
  		}
  		/// <summary>
  		/// Returns whether a specific generator output channel is enabled, if the generator type supports this. Not all generator types support this method.
  		/// </summary>
  		public Boolean GetChannelEnabled(OutputChannelIndex ch) 
  		{
    			return ((IGenerator)Instance).GetChannelEnabled(ch);
  		}
  		/// <summary>
  		/// Returns whether a specific generator output channel is enabled, if the generator type supports this. Not all generator types support this method.
  		/// </summary>
  		public Boolean GetChannelEnabled(Int32 ch) 
  		{
    			return ((IGenerator)Instance).GetChannelEnabled(ch);
  		}
 	}
}
