/*
 * Exposes a cursor's X and Y readings as numbers and as text, plus a settable visibility flag.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDeltaCursor 
	{
		bool Visible  { get; set; }
		
		double XValue  { get; }
		
		string XText  { get; }
		
		double YValue  { get; }
		
		string YText  { get; }
		
	}
}
