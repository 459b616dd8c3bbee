/*
 * Exposes to COM the single settling parameter set of a level-ratio measurement, building a new
 * SettlingParameters wrapper each time LevelRatio is read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LevelRatioSettlingParametersCollection 
	{
		internal ILevelRatioSettlingParametersCollection Instance { get; private set; }

		internal LevelRatioSettlingParametersCollection(ILevelRatioSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}
		
		public SettlingParameters LevelRatio 
		{
			get
			{
				return new SettlingParameters(this.Instance.LevelRatio);
			}
		}
    }
}
