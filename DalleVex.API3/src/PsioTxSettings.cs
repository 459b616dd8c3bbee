/*
 * Forwards each PsioTxSettings property, plus the Open and Save calls, to one wrapped
 * IPsioTxSettings for COM clients. Enum properties are converted by underlying numeric value, and
 * numeric properties pass through unchanged. No state is kept beyond Instance.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// AutoDual makes the public members and their order part of the generated COM interface, so
	/// early-bound clients depend on that layout.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class PsioTxSettings
	{
		/// <summary>
		/// Set once by the internal constructor, so outside code cannot create these settings or
		/// point them at another object.
		/// </summary>
		internal IPsioTxSettings Instance { get; private set; }

		internal PsioTxSettings(IPsioTxSettings instance)
		{
			this.Instance = instance;
		}

		#region IPsioTxSettings Members

		/// <summary>
		/// The regions follow the wrapped interfaces: Dither sits under IPsioTxSettings and the
		/// rest under IPsioBaseSettings.
		/// </summary>
		public bool Dither
		{
			get
			{
				return Instance.Dither;
			}
			set
			{
				Instance.Dither = value;
			}
		}

		#endregion

		#region IPsioBaseSettings Members

		/// <summary>
		/// This wrapper checks no ranges on the numeric settings; values go to the wrapped object
		/// as given.
		/// </summary>
		public double SampleRate
		{
			get
			{
				return Instance.SampleRate;
			}
			set
			{
				Instance.SampleRate = value;
			}
		}

		public int WordWidth
		{
			get
			{
				return Instance.WordWidth;
			}
			set
			{
				Instance.WordWidth = value;
			}
		}

		public int BitDepth
		{
			get
			{
				return Instance.BitDepth;
			}
			set
			{
				Instance.BitDepth = value;
			}
		}

		/// <summary>
		/// Enum properties here map by underlying integer value. For example, an API value numbered
		/// 2 becomes the API3 member numbered 2, with no check that such a member exists.
		/// </summary>
		public FrameShift FrameShift
		{
			get
			{
				return (FrameShift)Instance.FrameShift;
			}
			set
			{
				Instance.FrameShift = (DalleVex.API.FrameShift)value;
			}
		}

		public int FrameDelay
		{
			get
			{
				return Instance.FrameDelay;
			}
			set
			{
				Instance.FrameDelay = value;
			}
		}

		public FrameDutyCycle FrameDutyCycle
		{
			get
			{
				return (FrameDutyCycle)Instance.FrameDutyCycle;
			}
			set
			{
				Instance.FrameDutyCycle = (DalleVex.API.FrameDutyCycle)value;
			}
		}

		/// <summary>
		/// Read and written as a plain int beside FrameDutyCycle; this wrapper does not tie the two
		/// together.
		/// </summary>
		public int FrameDutyCycleNumberBits
		{
			get
			{
				return Instance.FrameDutyCycleNumberBits;
			}
			set
			{
				Instance.FrameDutyCycleNumberBits = value;
			}
		}

		public BitClockEdgeSync BitClockEdgeSyncIns
		{
			get
			{
				return (BitClockEdgeSync)Instance.BitClockEdgeSyncIns;
			}
			set
			{
				Instance.BitClockEdgeSyncIns = (DalleVex.API.BitClockEdgeSync)value;
			}
		}

		public BitClockEdgeSync BitClockEdgeSyncOuts
		{
			get
			{
				return (BitClockEdgeSync)Instance.BitClockEdgeSyncOuts;
			}
			set
			{
				Instance.BitClockEdgeSyncOuts = (DalleVex.API.BitClockEdgeSync)value;
			}
		}

		public int DataLines
		{
			get
			{
				return Instance.DataLines;
			}
			set
			{
				Instance.DataLines = value;
			}
		}

		public int ChannelsPerDataLine
		{
			get
			{
				return Instance.ChannelsPerDataLine;
			}
			set
			{
				Instance.ChannelsPerDataLine = value;
			}
		}

		public bool FrameInvert
		{
			get
			{
				return Instance.FrameInvert;
			}
			set
			{
				Instance.FrameInvert = value;
			}
		}

		public bool MasterClockInvert
		{
			get
			{
				return Instance.MasterClockInvert;
			}
			set
			{
				Instance.MasterClockInvert = value;
			}
		}

		public PSIOMasterClockSource MasterClockSource
		{
			get
			{
				return (PSIOMasterClockSource)Instance.MasterClockSource;
			}
			set
			{
				Instance.MasterClockSource = (DalleVex.API.PSIOMasterClockSource)value;
			}
		}

		public BitClockAndFrameDir BitClockAndFrameDir
		{
			get
			{
				return (BitClockAndFrameDir)Instance.BitClockAndFrameDir;
			}
			set
			{
				Instance.BitClockAndFrameDir = (DalleVex.API.BitClockAndFrameDir)value;
			}
		}

		public int MasterClockMultiplier
		{
			get
			{
				return Instance.MasterClockMultiplier;
			}
			set
			{
				Instance.MasterClockMultiplier = value;
			}
		}

		public double MasterClockRate
		{
			get
			{
				return Instance.MasterClockRate;
			}
			set
			{
				Instance.MasterClockRate = value;
			}
		}

		public PsioVoltage Voltage
		{
			get
			{
				return (PsioVoltage)Instance.Voltage;
			}
			set
			{
				Instance.Voltage = (DalleVex.API.PsioVoltage)value;
			}
		}

		public double CustomVoltage
		{
			get
			{
				return Instance.CustomVoltage;
			}
			set
			{
				Instance.CustomVoltage = value;
			}
		}

		public bool EnableOutputs
		{
			get
			{
				return Instance.EnableOutputs;
			}
			set
			{
				Instance.EnableOutputs = value;
			}
		}

		/// <summary>
		/// IsPodPresent and BitRate have no setters, so their values are only ever reported by the
		/// wrapped settings, never assigned here.
		/// </summary>
		public bool IsPodPresent
		{
			get
			{
				return Instance.IsPodPresent;
			}
		}

		public double BitRate
		{
			get
			{
				return Instance.BitRate;
			}
		}

		public bool IsMsbFirst
		{
			get
			{
				return Instance.IsMsbFirst;
			}
			set
			{
				Instance.IsMsbFirst = value;
			}
		}

		public PsioJustification Justification
		{
			get
			{
				return (PsioJustification)Instance.Justification;
			}
			set
			{
				Instance.Justification = (DalleVex.API.PsioJustification)value;
			}
		}

		public PsioFormat Format
		{
			get
			{
				return (PsioFormat)Instance.Format;
			}
			set
			{
				Instance.Format = (DalleVex.API.PsioFormat)value;
			}
		}

		/// <summary>
		/// Open and Save forward the file name unchanged. The wrapped object does the file work, so
		/// any error comes from there.
		/// </summary>
		public void Open(string fileName)
		{
			Instance.Open(fileName);
		}

		public void Save(string fileName)
		{
			Instance.Save(fileName);
		}

		#endregion

	}
}
