/*
 * Groups generator level settings into three channel-level objects: Sweep, Pilot and Offset. It
 * also keeps older flat members that read and write sweep and offset values directly by
 * OutputChannelIndex. Those flat members are marked Obsolete with the error flag false, so callers
 * still compile but get a warning. EditorBrowsable Never keeps them out of code completion. Each
 * message names the Sweep or Offset member to use instead.
 */
using DalleVex.API.Attributes;
using System;
using System.ComponentModel;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings related to generator levels.
	/// </summary>
	public interface ILevels
	{
		/// <summary>
		/// Settings for sweep oscillator.
		/// </summary>
		IGeneratorChannelLevels Sweep { get; }

		/// <summary>
		/// Settings for pilot tone.
		/// </summary>
		IGeneratorChannelLevels Pilot { get; }

		/// <summary>
		/// Settings for generator channels offset.
		/// </summary>
		IGeneratorChannelLevels Offset { get; }
	
		/// <summary>
		/// Tracking of the levels for generator channels.
		/// </summary>
		bool TrackFirstChannel { get; set; }

		/// <summary>
		/// Gets the total number of generator channels.
		/// </summary>
		int Count { get; }

        /// <summary>
        /// Number overload of the flat sweep-level setter for one output channel; the next overload
        /// takes the level as a string.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.SetValue instead", false)]
        void SetValue(OutputChannelIndex ch, double level);
        
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.SetValue instead", false)]
        void SetValue(OutputChannelIndex ch, string level);
        
        /// <summary>
        /// Reads one channel's sweep level as a double in the named unit; the overload below takes
        /// no unit argument.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.GetValue instead", false)]
        double GetValue(OutputChannelIndex ch, string unit);
        
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.GetValue instead", false)]
        double GetValue(OutputChannelIndex ch);
        
        /// <summary>
        /// Text form of the sweep level for one channel, with an explicit unit here and none in the
        /// overload that follows.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.GettValue instead", false)]
        string GetText(OutputChannelIndex ch, string unit);
        
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.GetText instead", false)]
        string GetText(OutputChannelIndex ch);
        
        /// <summary>
        /// Flat sweep unit with a getter and a setter; its message points callers to Sweep.Unit.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.Unit instead", false)]
        string Unit { get; set; }
        
        /// <summary>
        /// Read-only unit names for the flat sweep members; the replacement is Sweep.UnitList.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Sweep.UnitList instead", false)]
        string[] UnitList { get; }

        /// <summary>
        /// The offset members below mirror the sweep members one for one: number and string
        /// setters, getters and text readers with and without a unit, and a unit with its list.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.SetValue instead", false)]
        void SetOffsetValue(OutputChannelIndex ch, double offset);
        
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.SetValue instead", false)]
        void SetOffsetValue(OutputChannelIndex ch, string offset);
        
        /// <summary>
        /// Offset getter that takes a unit; the message directs callers to Offset.GetValue.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.GetValue instead", false)]
        double GetOffsetValue(OutputChannelIndex ch, string unit);
       
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.GetValue instead", false)]
        double GetOffsetValue(OutputChannelIndex ch);
        
        /// <summary>
        /// Text form of one channel's offset in the named unit; its replacement is Offset.GetText.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.GetText instead", false)]
        string GetOffsetText(OutputChannelIndex ch, string unit);
        
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.GetText instead", false)]
        string GetOffsetText(OutputChannelIndex ch);
        
        /// <summary>
        /// Offset counterpart of Unit, which can be read and written; its replacement is
        /// Offset.Unit.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.Unit instead", false)]
        string OffsetUnit { get; set; }
        
        /// <summary>
        /// Read-only list of offset unit names, replaced by Offset.UnitList.
        /// </summary>
        [ObsoleteInVersion("4.6")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete, use Offset.UnitList instead", false)]
		string[] OffsetUnitList { get; }
	}
}
