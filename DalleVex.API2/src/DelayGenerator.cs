using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Signal generator used in some Delay measurements.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DelayGenerator
 	{
  		internal readonly IDelayGenerator Instance;
  		internal DelayGenerator( IDelayGenerator instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns or sets the current generator sequence length.
  		/// </summary>
  		public DelayStimulusSequenceLength SequenceLength 
  		{
    			get { return Instance.SequenceLength; }
    			set { Instance.SequenceLength = value; }
  		}
  		/// <summary>
  		/// Returns or sets the current generator sequence type.
  		/// </summary>
  		public DelayStimulusType SequenceType 
  		{
    			get { return Instance.SequenceType; }
    			set { Instance.SequenceType = value; }
  		}
  		/// <summary>
  		/// Returns or sets the current generator noise shape.
  		/// </summary>
  		public NoiseShape NoiseShape 
  		{
    			get { return Instance.NoiseShape; }
    			set { Instance.NoiseShape = value; }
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
