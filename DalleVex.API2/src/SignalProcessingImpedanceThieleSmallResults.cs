namespace DalleVex.API
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;

	/// <summary>
	/// List of computed values from the ThieleSmalModel computation.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalProcessingImpedanceThieleSmallResults
	{
		internal readonly ISignalProcessingImpedanceThieleSmallResults Instance;

		internal SignalProcessingImpedanceThieleSmallResults(ISignalProcessingImpedanceThieleSmallResults instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Array of all ThieleSmallParameter enumeration values, except Size.
		/// </summary>
		/// <remarks>
		/// Used for enumerating all possible Thiele-Small parameters and the size of the results collection.
		/// </remarks>
		public ThieleSmallParameter[] Parameters
		{
			get
			{
				return Instance.Parameters;
			}
		}

		/// <summary>
		/// Returns the specified fit model parameter.
		/// </summary>
		/// <param name="parameter">Fit model parameter to query.</param>
		/// <returns>Fit model parameter.</returns>
		public double GetValue(ThieleSmallParameter parameter)
		{
			return Instance.GetValue(parameter);
		}

		/// <summary>
		/// Returns the fit model parameter as text (f0 = 35.2 Hz, Re = 3.1 Ω, etc.).
		/// </summary>
		/// <param name="parameter">Fit model parameter to query.</param>
		/// <param name="withUnitString">Flag indicating whether the parameter name should be included in the text.</param>
		/// <returns>Fit model parameter as text.</returns>
		public string GetText(ThieleSmallParameter parameter, bool withUnitString)
		{
			return Instance.GetText(parameter, withUnitString);
		}
	}
}
