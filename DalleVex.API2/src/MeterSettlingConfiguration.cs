namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;


	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterSettlingConfiguration
	{		
		internal readonly IMeterSettlingConfiguration Instance;

		internal MeterSettlingConfiguration( IMeterSettlingConfiguration instance )
		{
			Instance = instance;
		}

		///<summary>This read only property returns the number of entries in this meter list.</summary>
		public int Count
		{
			get { return Instance.Count; }
		}

		///<summary>Add a new input meter pair for the Settling settings.</summary>
		///<param name="input">An input selection selecting a specified input and channel.</param>
		///<param name="meterType">A meter name to be added to the list.</param>
		public void Add( TelviRixInputSelection input, SettlingMeterType meterType )
		{
			Instance.Add( input, meterType );
		}

		///<summary>Checks if the selected meter has been assigned to the Settling settings.</summary>
		///<param name="input">An input selection selecting a specified input and channel.</param>
		///<param name="meterType">A meter name to be checked.</param>
		public bool Contains( TelviRixInputSelection input, SettlingMeterType meterType )
		{
			return Instance.Contains( input, meterType );
		}

		///<summary>This function returns the input assigned for a meter at the index.</summary>
		public TelviRixInputSelection GetInput( int index )
		{
			return Instance.GetInput( index );
		}

		///<summary>This function returns the SettlingMeterType assigned for an input meter at the index.</summary>
		public SettlingMeterType GetMeterType( int index )
		{
			return Instance.GetMeterType( index );
		}
	}
}
