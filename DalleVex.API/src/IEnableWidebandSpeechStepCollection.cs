using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
	public interface IEnableWidebandSpeechStepCollection  : IEnumerable
	{
		
		int Count  { get; }
		
		IEnableWidebandSpeechStep this[ int index ] { get; }
		
		IEnableWidebandSpeechStep Add (  );
	}
}
