using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// DCX port settings applied at each step of a sweep.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DcxSweepSettings
 	{
  		internal readonly IDcxSweepSettings Instance;
  		internal DcxSweepSettings( IDcxSweepSettings instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// The table of combined port values which get output by the DCX at each sweep step.
  		/// </summary>
  		public Byte[] PortTable 
  		{
    			get { return Instance.PortTable; }
    			set { Instance.PortTable = value; }
  		}
  		/// <summary>
  		/// Returns whether a specific port is participating in this sweep.
  		/// </summary>
  		public Boolean GetPortEnable(DcxPort port) 
  		{
    			return Instance.GetPortEnable(port);
  		}
  		/// <summary>
  		/// Enables or disables a port for this sweep.
  		/// </summary>
  		public void SetPortEnable(DcxPort port, Boolean state) 
  		{
    			Instance.SetPortEnable(port, state);
  		}
  		/// <summary>
  		/// Returns a single combined table port value. The table entry indicates the output value applied to a specific sweep point index. Bit 0 is the least significant bit.
  		/// </summary>
  		public Byte GetPortEntry(DcxPort port, Int32 index) 
  		{
    			return Instance.GetPortEntry(port, index);
  		}
  		/// <summary>
  		/// Sets a single combined table port value. Bit 0 is the least significant bit.
  		/// </summary>
  		public void SetPortEntry(DcxPort port, Int32 index, Byte value) 
  		{
    			Instance.SetPortEntry(port, index, value);
  		}
	}
}
