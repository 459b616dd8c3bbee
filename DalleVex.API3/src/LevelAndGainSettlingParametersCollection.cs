/*
 * Exposes to COM the settling parameters of a level-and-gain measurement, for its Level and
 * RmsLevelAcPlusDc readings, by building a new SettlingParameters wrapper around the inner object
 * on every property read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LevelAndGainSettlingParametersCollection 
	{
		internal ILevelAndGainSettlingParametersCollection Instance { get; private set; }

		internal LevelAndGainSettlingParametersCollection(ILevelAndGainSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}
		
		public SettlingParameters Level 
		{
			get
			{
				return new SettlingParameters(this.Instance.Level);
			}
		}
		
		public SettlingParameters RmsLevelAcPlusDc 
		{
			get
			{
				return new SettlingParameters(this.Instance.RmsLevelAcPlusDc);
			}
		}
    }
}
