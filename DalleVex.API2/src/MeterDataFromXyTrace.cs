namespace DalleVex.API
{
	using System.CodeDom.Compiler;

	using DalleVex.API;


	///<summary>Represents a single attached meter metric derived from an X-Y graph trace</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterDataFromXyTrace
	{		
		internal readonly IMeterDataFromXyTrace Instance;

		internal MeterDataFromXyTrace( IMeterDataFromXyTrace instance )
		{
			Instance = instance;
		}

		///<summary>Gets or sets whether the calculated value uses all channels from the data set</summary>
		public bool AllChannels
		{
			get { return Instance.AllChannels; }
			set { Instance.AllChannels = value; }
		}

		public void SelectChannel( InputChannelIndex ch, bool selected )
		{
			Instance.SelectChannel( ch, selected );
		}

		public void SelectChannel( int ch, bool selected )
		{
			Instance.SelectChannel( ch, selected );
		}

		public bool IsChannelSelected( InputChannelIndex ch )
		{
			return Instance.IsChannelSelected( ch );
		}

		public bool IsChannelSelected( int ch )
		{
			return Instance.IsChannelSelected( ch );
		}

		///<summary>Gets or sets the name of this metric.</summary>
		public string Name
		{
			get { return ((IDerivedDataTrace)Instance).Name; }
			set { ((IDerivedDataTrace)Instance).Name = value; }
		}

		///<summary>Removes this metric from the meter graph.</summary>
		public void Delete()
		{
			((IDerivedDataTrace)Instance).Delete();
		}
	}
}
