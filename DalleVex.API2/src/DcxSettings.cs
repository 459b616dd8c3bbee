using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Controls the DCX port states and DCV output levels.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DcxSettings
 	{
  		internal readonly IDcxSettings Instance;
  		internal DcxSettings( IDcxSettings instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns a single bit in a port.
  		/// </summary>
  		public AuxControlState GetState(DcxPort port, Byte bit) 
  		{
    			return Instance.GetState(port, bit);
  		}
  		/// <summary>
  		/// Returns an entire port value.
  		/// </summary>
  		public Byte GetState(DcxPort port) 
  		{
    			return Instance.GetState(port);
  		}
  		/// <summary>
  		/// Sets a single bit in a port. Bit 0 is the lowest Bit in a port.
  		/// </summary>
  		public void SetState(DcxPort port, Byte bit, AuxControlState state) 
  		{
    			Instance.SetState(port, bit, state);
  		}
  		/// <summary>
  		/// Sets an entire port. Bit 0 is the least significant bit in the value.
  		/// </summary>
  		public void SetState(DcxPort port, Byte value) 
  		{
    			Instance.SetState(port, value);
  		}
  		/// <summary>
  		/// Sets a channel's DCV output level in Volts.
  		/// </summary>
  		public void SetLevel(DcxDcvChannel channel, Double level) 
  		{
    			Instance.SetLevel(channel, level);
  		}
  		/// <summary>
  		/// Returns a channel's DCV output level in Volts.
  		/// </summary>
  		public Double GetLevel(DcxDcvChannel channel) 
  		{
    			return Instance.GetLevel(channel);
  		}
  		/// <summary>
  		/// Sets the DCV output channel's enabled state.
  		/// </summary>
  		public void SetEnable(DcxDcvChannel channel, Boolean state) 
  		{
    			Instance.SetEnable(channel, state);
  		}
  		/// <summary>
  		/// Returns the DCV output channel's enabled state.
  		/// </summary>
  		public Boolean GetEnable(DcxDcvChannel channel) 
  		{
    			return Instance.GetEnable(channel);
  		}
	}
}
