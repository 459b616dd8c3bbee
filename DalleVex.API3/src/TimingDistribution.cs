/*
 * Exposes an API timing-distribution object to COM clients. Each read of Cycles, Time or
 * CrossOverFreq builds a new DoubleSetting or DoubleReadOnlySetting around the matching setting of
 * the wrapped Instance.
 */
using System.Runtime.InteropServices;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region TimingDistribution
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class TimingDistribution
	{
		internal DalleVex.API.ITimingDistribution Instance { get; private set; }
		internal TimingDistribution(DalleVex.API.ITimingDistribution instance)
		{
			this.Instance = instance;
		}

		public DoubleSetting Cycles => new DoubleSetting(Instance.Cycles);
		public DoubleSetting Time => new DoubleSetting(Instance.Time);
		public DoubleReadOnlySetting CrossOverFreq => new DoubleReadOnlySetting(Instance.CrossOverFreq);
	}
	#endregion // TimingDistribution
}
