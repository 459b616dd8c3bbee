using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
	public interface IExportResultDataStepCollection  : IEnumerable
	{
		
		int Count  { get; }
		
		IExportResultDataStep this[ int index ] { get; }
		
		IExportResultDataStep Add (  );
	}
}
