namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;


	///<summary>Represents a single meter limit boundary.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterLimit
	{		
		internal readonly IMeterLimit Instance;

		internal MeterLimit( IMeterLimit instance )
		{
			Instance = instance;
		}

		///<summary>Gets the overall limit results of the limit boundary.</summary>
		public bool PassedLimitCheck
		{
			get { return Instance.PassedLimitCheck; }
		}

		///<summary>Determines whether the limit boundary is enabled or disabled.</summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}

		///<summary>Count of meter channels.</summary>
		public int Count
		{
			get { return Instance.Count; }
		}

		///<summary>Gets the boundary values.</summary>
		///<returns>Array of boundary values.</returns>
		public double[] GetValues()
		{
			return Instance.GetValues();
		}

		///<summary>Gets the boundary values.</summary>
		///<param name="unit">The string identifying the boundary value unit type.</param>
		///<returns>Array of boundary values.</returns>
		public double[] GetValues( string unit )
		{
			return Instance.GetValues( unit );
		}

		public double GetValue( InputChannelIndex ch, string unit )
		{
			return Instance.GetValue( ch, unit );
		}

		public double GetValue( int ch, string unit )
		{
			return Instance.GetValue( ch, unit );
		}

		public void SetValue( InputChannelIndex ch, double limit, string unit )
		{
			Instance.SetValue( ch, limit, unit );
		}

		public void SetValue( int ch, double limit, string unit )
		{
			Instance.SetValue( ch, limit, unit );
		}

		public void SetValue( InputChannelIndex ch, double limit )
		{
			Instance.SetValue( ch, limit );
		}

		public void SetValue( int ch, double limit )
		{
			Instance.SetValue( ch, limit );
		}

		///<summary>Gets the text formatted value of the meter boundary value.</summary>
		public string[] GetText()
		{
			return Instance.GetText();
		}

		///<summary>Gets the text formatted value of the meter boundary value.</summary>
		///<param name="unit">The string identifying the text unit value.</param>
		public string[] GetText( string unit )
		{
			return Instance.GetText( unit );
		}

		public string GetText( InputChannelIndex ch, string unit )
		{
			return Instance.GetText( ch, unit );
		}

		public string GetText( int ch, string unit )
		{
			return Instance.GetText( ch, unit );
		}

		public bool PassedLimitCheckOnChannel( InputChannelIndex ch )
		{
			return Instance.PassedLimitCheckOnChannel( ch );
		}

		///<summary>Clears the limit boundary values.</summary>
		public void Clear()
		{
			Instance.Clear();
		}
	}
}
