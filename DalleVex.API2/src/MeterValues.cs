namespace DalleVex.API
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;


	///<summary>Represents a single meter measurement value grouping.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterValues: IEnumerable
	{		
		internal readonly IMeterValues Instance;

		internal MeterValues( IMeterValues instance )
		{
			Instance = instance;
		}

		///<summary>Number of channels in the value object.</summary>
		public int Count
		{
			get { return Instance.Count; }
		}

		///<summary>A string list of channel names.</summary>
		public string[] ChannelNames
		{
			get { return Instance.ChannelNames; }
		}

		///<summary>Gets the measured value.</summary>
		public double this[InputChannelIndex index]
		{
			get { return Instance[index]; }
		}

		///<summary>Gets the measured value.</summary>
		public double this[int index]
		{
			get { return Instance[index]; }
		}

		///<summary>Returns the unit string for this value object.</summary>
		public string Unit
		{
			get { return Instance.Unit; }
		}

		///<summary>Unit conversion list for this value object.</summary>
		public string[] UnitList
		{
			get { return Instance.UnitList; }
		}

		///<summary>Gets the text formatted value of the meter object.</summary>
		public string[] Text
		{
			get { return Instance.Text; }
		}

		///<summary>Gets the text formatted value of meter object in relation to the reference value.</summary>
		public string[] TextWithReferenceValue
		{
			get { return Instance.TextWithReferenceValue; }
		}

		///<summary>Determines the meter result type of this object.</summary>
		public MeasurementResultType Type
		{
			get { return Instance.Type; }
		}

		///<summary>Name of this object.</summary>
		public string Name
		{
			get { return Instance.Name; }
		}

		///<summary>Determines whether the upper limit is enabled or disabled.</summary>
		public bool UpperLimitEnabled
		{
			get { return Instance.UpperLimitEnabled; }
		}

		///<summary>Gets the overall limit results of the upper limit boundary.</summary>
		public bool PassedUpperLimitCheck
		{
			get { return Instance.PassedUpperLimitCheck; }
		}

		///<summary>Gets the upper boundary values.</summary>
		public double[] UpperLimitValues
		{
			get { return Instance.UpperLimitValues; }
		}

		///<summary>Determines whether the lower limit is enabled or disabled.</summary>
		public bool LowerLimitEnabled
		{
			get { return Instance.LowerLimitEnabled; }
		}

		///<summary>Gets the overall limit results of the lower limit boundary.</summary>
		public bool PassedLowerLimitCheck
		{
			get { return Instance.PassedLowerLimitCheck; }
		}

		///<summary>Gets the lower boundary values.</summary>
		public double[] LowerLimitValues
		{
			get { return Instance.LowerLimitValues; }
		}

		///<summary>Gets the measured values according to the requested unit.</summary>
		///<param name="Unit">The string identifying the return value unit type.</param>
		///<returns>Array of current meter values.</returns>
		public double[] GetValues( string Unit )
		{
			return Instance.GetValues( Unit );
		}

		///<summary>Gets the text formatted value of the meter object.</summary>
		public string[] GetText( string Unit )
		{
			return Instance.GetText( Unit );
		}

		///<summary>Gets a list of meter values converted to all valid units.</summary>
		public string[] GetAllUnitConvertedText( InputChannelIndex channel )
		{
			return Instance.GetAllUnitConvertedText( channel );
		}

		public string[] GetAllUnitConvertedText( int channel )
		{
			return Instance.GetAllUnitConvertedText( channel );
		}

		///<summary>
		///Gets the enumerator that can iterate through this MeterValues.
		///</summary>
		public IEnumerator GetEnumerator()
		{
			return ((IEnumerable)Instance).GetEnumerator();
		}
	}
}
