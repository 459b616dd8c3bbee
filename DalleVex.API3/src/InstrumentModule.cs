/*
 * A read-only COM view of one instrument module: its name, info text, board name, software version
 * and signature, each read from the underlying object on every access.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InstrumentModule
	{
		internal API.IInstrumentModule Instance { get; private set; }
		internal InstrumentModule(API.IInstrumentModule instance)
		{
			Instance = instance;
		}
		#region Properties
		public string Name { get { return Instance.Name; } }
		public string Info { get { return Instance.Info; } }
		public string BoardName { get { return Instance.BoardName; } }
		/// <summary>
		/// The software version arrives as two separate integers, one for the major revision and
		/// one for the minor.
		/// </summary>
		public int SwVersionMajorRevision { get { return Instance.SwVersionMajorRevision; } }
		public int SwVersionMinorRevision { get { return Instance.SwVersionMinorRevision; } }
		public string Signature { get { return Instance.Signature; } }
		#endregion
	}
}
