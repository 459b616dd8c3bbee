/*
 * Wraps an IHarmonicTraceInfo in a COM-visible class. It exposes the harmonic index and, through
 * an ITraceInfo cast of the same instance, the trace's data type, data index and channel.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class HarmonicTraceInfo
    {
        internal IHarmonicTraceInfo Instance { get; }
        internal HarmonicTraceInfo(IHarmonicTraceInfo instance)
        {
            Instance = instance;
        }
		/// <summary>
		/// Cast by numeric value into the API3 DistortionHarmonicIndex enum.
		/// </summary>
		public DistortionHarmonicIndex Harmonic {
			get{
				return (DistortionHarmonicIndex)Instance.Harmonic;
			}
		}

		public SourceDataType DataType {
			get{
				return ((SourceDataType)((DalleVex.API.ITraceInfo)Instance).DataType);
			}
		}

		public int DataIndex {
			get{
				return (((DalleVex.API.ITraceInfo)Instance).DataIndex);
			}
		}

		public CursorChannelIndex Channel {
			get{
				return ((CursorChannelIndex)((DalleVex.API.ITraceInfo)Instance).Channel);
			}
		}
    }
}
