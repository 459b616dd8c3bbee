/*
 * Adapts a DataChannelInfo to the ITraceInfo view of a trace. Reads go through
 * InvokeServices.DoInvoke, and the OM data type is mapped to a SourceDataType. HarmonicTraceInfo
 * adds the harmonic index, read from the same info.
 */
using DalleVex.API;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Om.Common;
using System;
using DataType = DalleVex.Om.DataType;

namespace DalleVex.FenmeVio.UserModel
{
    internal class TraceInfo : MarshalByRefObject, ITraceInfo // inherits from proxy
    {
        /// <summary>
        /// Protected so that the harmonic subclass can read ChannelIndex from the same info.
        /// </summary>
        protected readonly DataChannelInfo Info;

        public TraceInfo(DataChannelInfo info)
        {
            Info = info;
        }

        public SourceDataType DataType
        {
            get {
                return InvokeServices.DoInvoke( () =>
                {
                    // Both degree and radian frequency responses map to FreqResponsePhase. Any
                    // other data type throws ArgumentOutOfRangeException instead of returning a
                    // value.
                    switch(Info.Data)
                    {
                        case DalleVex.Om.DataType.FreqResponseDb: return SourceDataType.FreqResponseAmplitude;
                        case DalleVex.Om.DataType.FreqResponseDeg:
                        case DalleVex.Om.DataType.FreqResponseRadians: return SourceDataType.FreqResponsePhase;
                        case DalleVex.Om.DataType.Harmonics: return SourceDataType.Harmonic;
                        default: throw new ArgumentOutOfRangeException();
                    }
                } );
            }
        }

        public int DataIndex
        {
            get { return InvokeServices.DoInvoke( () => Info.DataIndex ); }
        }

        public CursorChannelIndex Channel
        {
            // The raw channel number is cast to CursorChannelIndex as it is, with no range check.
            get { return (CursorChannelIndex)InvokeServices.DoInvoke( () => Info.Channel ); }
        }
    }

    internal class HarmonicTraceInfo : TraceInfo, IHarmonicTraceInfo
    {
        public HarmonicTraceInfo(DataChannelInfo info) : base(info) { }

        public DistortionHarmonicIndex Harmonic
        {
            // The harmonic comes from ChannelIndex, not from DataIndex or Channel, cast straight
            // to DistortionHarmonicIndex.
            get { return (DistortionHarmonicIndex) InvokeServices.DoInvoke( () => Info.ChannelIndex ); }
        }
    }
}
