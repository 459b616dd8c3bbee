using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InstrumentModule
	{
		internal readonly IInstrumentModule Instance;
		internal InstrumentModule(IInstrumentModule instance)
		{
			Instance = instance;
		}
		public string Name
		{
			get { return Instance.Name; }
		}
		public string Info
		{
			get { return Instance.Info; }
		}
		public string BoardName
		{
			get { return Instance.BoardName; }
		}
		public int SwVersionMajorRevision
		{
			get { return Instance.SwVersionMajorRevision; }
		}
		public int SwVersionMinorRevision
		{
			get { return Instance.SwVersionMinorRevision; }
		}
		public string Signature
		{
			get { return Instance.Signature; }
		}
	}
}
