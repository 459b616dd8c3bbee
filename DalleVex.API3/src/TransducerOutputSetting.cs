/*
 * Exposes the transducer output settings of a wrapped API object to COM, forwarding every get and
 * set to Instance. Gain is read-only, and AnalogOutputRanges is wrapped anew on each read.
 */
using System.Runtime.InteropServices;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region TransducerOutputSetting
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class TransducerOutputSetting
	{
		internal DalleVex.API.ITransducerOutputSetting Instance { get; private set; }
		internal TransducerOutputSetting(DalleVex.API.ITransducerOutputSetting instance)
		{
			this.Instance = instance;
		}

		public bool Amplifier1 
		{
			get { return Instance.Amplifier1; }
			set { Instance.Amplifier1 = value; }
		}

		public bool Amplifier2 
		{
			get { return Instance.Amplifier2; }
			set { Instance.Amplifier2 = value; }
		}

		/// <summary>
		/// There is no setter, so COM clients can read Gain but cannot assign it through this
		/// wrapper.
		/// </summary>
		public double Gain => Instance.Gain;

		public double ParasiticResistance 
		{
			get { return Instance.ParasiticResistance; }
			set { Instance.ParasiticResistance = value; }
		}

		public AnalogOutputRanges AnalogOutputRanges => new AnalogOutputRanges(Instance.AnalogOutputRanges);
	}
	#endregion // TransducerOutputSetting
}
