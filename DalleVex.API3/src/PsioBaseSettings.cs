/*
 * Exposes PSIO settings to COM callers as read-write properties over an IPsioBaseSettings, from
 * sample rate, word width and bit depth through frame, bit clock and master clock options to
 * voltage and output enable. Numbers and flags pass through unchanged; each enum is cast by
 * underlying value between the DalleVex.API3 and DalleVex.API types. IsPodPresent and BitRate are
 * read-only, and Open and Save pass a file name to the inner object.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PsioBaseSettings
    {
        internal IPsioBaseSettings Instance { get; }

        internal PsioBaseSettings(IPsioBaseSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Setters here forward values with no range check in this wrapper; the getter returns
        /// whatever the inner object then reports.
        /// </summary>
        public double SampleRate
        {
            get => Instance.SampleRate;
            set => Instance.SampleRate = value;
        }

        public int WordWidth
        {
            get => Instance.WordWidth;
            set => Instance.WordWidth = value;
        }

        public int BitDepth
        {
            get => Instance.BitDepth;
            set => Instance.BitDepth = value;
        }

        public FrameShift FrameShift
        {
            get => (FrameShift)Instance.FrameShift;
            // Casts go by numeric value, so a FrameShift value outside the defined members reaches
            // the inner object as a bare number rather than failing here.
            set => Instance.FrameShift = (DalleVex.API.FrameShift)value;
        }

        public int FrameDelay
        {
            get => Instance.FrameDelay;
            set => Instance.FrameDelay = value;
        }

        public FrameDutyCycle FrameDutyCycle
        {
            get => (FrameDutyCycle)Instance.FrameDutyCycle;
            set => Instance.FrameDutyCycle = (DalleVex.API.FrameDutyCycle)value;
        }

        public int FrameDutyCycleNumberBits
        {
            get => Instance.FrameDutyCycleNumberBits;
            set => Instance.FrameDutyCycleNumberBits = value;
        }

        /// <summary>
        /// Bit clock edge sync is set separately for inputs (Ins) and outputs (Outs), both of type
        /// BitClockEdgeSync.
        /// </summary>
        public BitClockEdgeSync BitClockEdgeSyncIns
        {
            get => (BitClockEdgeSync)Instance.BitClockEdgeSyncIns;
            set => Instance.BitClockEdgeSyncIns = (DalleVex.API.BitClockEdgeSync)value;
        }

        public BitClockEdgeSync BitClockEdgeSyncOuts
        {
            get => (BitClockEdgeSync)Instance.BitClockEdgeSyncOuts;
            set => Instance.BitClockEdgeSyncOuts = (DalleVex.API.BitClockEdgeSync)value;
        }

        public int DataLines
        {
            get => Instance.DataLines;
            set => Instance.DataLines = value;
        }

        public int ChannelsPerDataLine
        {
            get => Instance.ChannelsPerDataLine;
            set => Instance.ChannelsPerDataLine = value;
        }

        public bool FrameInvert
        {
            get => Instance.FrameInvert;
            set => Instance.FrameInvert = value;
        }

        public bool MasterClockInvert
        {
            get => Instance.MasterClockInvert;
            set => Instance.MasterClockInvert = value;
        }

        public PSIOMasterClockSource MasterClockSource
        {
            get => (PSIOMasterClockSource)Instance.MasterClockSource;
            set => Instance.MasterClockSource = (DalleVex.API.PSIOMasterClockSource)value;
        }

        public BitClockAndFrameDir BitClockAndFrameDir
        {
            get => (BitClockAndFrameDir)Instance.BitClockAndFrameDir;
            set => Instance.BitClockAndFrameDir = (DalleVex.API.BitClockAndFrameDir)value;
        }

        /// <summary>
        /// MasterClockMultiplier and MasterClockRate are separate properties, each forwarded
        /// unchanged; this wrapper keeps no relation between them.
        /// </summary>
        public int MasterClockMultiplier
        {
            get => Instance.MasterClockMultiplier;
            set => Instance.MasterClockMultiplier = value;
        }

        public double MasterClockRate
        {
            get => Instance.MasterClockRate;
            set => Instance.MasterClockRate = value;
        }

        public PsioVoltage Voltage
        {
            get => (PsioVoltage)Instance.Voltage;
            set => Instance.Voltage = (DalleVex.API.PsioVoltage)value;
        }

        /// <summary>
        /// CustomVoltage is forwarded whatever the Voltage setting is; this wrapper does not tie
        /// the two together.
        /// </summary>
        public double CustomVoltage
        {
            get => Instance.CustomVoltage;
            set => Instance.CustomVoltage = value;
        }

        public bool EnableOutputs
        {
            get => Instance.EnableOutputs;
            set => Instance.EnableOutputs = value;
        }

        /// <summary>
        /// IsPodPresent and BitRate have only getters, so COM callers can read them but not set
        /// them through this wrapper.
        /// </summary>
        public bool IsPodPresent => Instance.IsPodPresent;

        public double BitRate => Instance.BitRate;

        public bool IsMsbFirst
        {
            get => Instance.IsMsbFirst;
            set => Instance.IsMsbFirst = value;
        }

        public PsioJustification Justification
        {
            get => (PsioJustification)Instance.Justification;
            set => Instance.Justification = (DalleVex.API.PsioJustification)value;
        }

        public PsioFormat Format
        {
            get => (PsioFormat)Instance.Format;
            set => Instance.Format = (DalleVex.API.PsioFormat)value;
        }

        /// <summary>
        /// Open and Save each pass the file name straight to the inner object; no path check or
        /// file access happens in this wrapper.
        /// </summary>
        public void Open(string fileName)
        {
            Instance.Open(fileName);
        }

        public void Save(string fileName)
        {
            Instance.Save(fileName);
        }
    }
}
