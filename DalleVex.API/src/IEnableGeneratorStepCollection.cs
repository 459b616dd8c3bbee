using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
	public interface IEnableGeneratorStepCollection  : IEnumerable
	{
		
		int Count  { get; }
		
		IEnableGeneratorStep this[ int index ] { get; }
		
	}
}
