/*
 * Exposes the transducer input settings of a wrapped API object to COM, reading and writing each
 * value through Instance with no cached copy. Mic1, Mic2 and CurrentSense are cast by number
 * between API and API3 enum types in both directions, and the TEDS members return new wrappers.
 */
using System.Runtime.InteropServices;
using API = DalleVex.API;

namespace DalleVex.API3
{
	#region TransducerInputSetting
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class TransducerInputSetting
	{
		internal DalleVex.API.ITransducerInputSetting Instance { get; private set; }
		internal TransducerInputSetting(DalleVex.API.ITransducerInputSetting instance)
		{
			this.Instance = instance;
		}

		public TransducerMic1 Mic1 
		{
			// Numeric enum casts do no validation, so an undefined value set here reaches the API
			// unchanged.
			get { return (TransducerMic1)Instance.Mic1; }
			set { Instance.Mic1 = (DalleVex.API.TransducerMic1)value; }
		}

		public TransducerMic2 Mic2 
		{
			get { return (TransducerMic2)Instance.Mic2; }
			set { Instance.Mic2 = (DalleVex.API.TransducerMic2)value; }
		}

		public CurrentSense CurrentSense 
		{
			get { return (CurrentSense)Instance.CurrentSense; }
			set { Instance.CurrentSense = (DalleVex.API.CurrentSense)value; }
		}

		public bool PhantomPower 
		{
			get { return Instance.PhantomPower; }
			set { Instance.PhantomPower = value; }
		}

		public bool CcpPower 
		{
			get { return Instance.CcpPower; }
			set { Instance.CcpPower = value; }
		}

		public TedsCalibration TedsCalibration => new TedsCalibration(Instance.TedsCalibration);

		public TedsSysCheck TedsSysCheck => new TedsSysCheck(Instance.TedsSysCheck);
	}
	#endregion // TransducerInputSetting
}
