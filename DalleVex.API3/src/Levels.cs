/*
 * Exposes generator channel levels to COM by wrapping an ILevels object. Sweep, Pilot and Offset
 * each return a new GeneratorChannelLevels wrapper per read, while TrackFirstChannel and Count
 * forward straight to the inner object.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{	
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class Levels 
	{
		internal ILevels Instance { get; private set; }

		internal Levels(ILevels instance)
		{
			this.Instance = instance;
		}
		
		public GeneratorChannelLevels Sweep 
		{
			get
			{
				return new GeneratorChannelLevels(this.Instance.Sweep);
			}
		}
		
		public GeneratorChannelLevels Pilot 
		{
			get
			{
				return new GeneratorChannelLevels(this.Instance.Pilot);
			}
		}
		
		public GeneratorChannelLevels Offset 
		{
			get
			{
				return new GeneratorChannelLevels(this.Instance.Offset);
			}
		}
		
		public bool TrackFirstChannel 
		{
			get
			{
				return this.Instance.TrackFirstChannel;
			}
			
			set
			{
				// Nothing is cached in the wrapper, so later reads reflect whatever the inner
				// object reports.
				this.Instance.TrackFirstChannel = value;
			}
		}
		
		public int Count 
		{
			get
			{
				return this.Instance.Count;
			}
		}
    }
}
