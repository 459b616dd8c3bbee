using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStartSettings
	{
		internal readonly ISequenceStartSettings Instance;
		internal SequenceStartSettings(ISequenceStartSettings instance) { Instance = instance; }
	}
}
