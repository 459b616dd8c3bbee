using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceEndSettings 
	{
		internal readonly ISequenceEndSettings Instance;
	
		internal SequenceEndSettings(ISequenceEndSettings instance)
		{
			Instance = instance;
		}
	}
}
