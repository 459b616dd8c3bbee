/*
 * Presents the receive-side serial audio settings of an underlying IPsioRxSettings object to COM
 * clients through an AutoDual class interface. The constructor stores that object, and every
 * property and method then reads, writes or calls straight through it. No value is cached, so a
 * change made through another reference shows on the next read. Enum-typed members convert between
 * the DalleVex.API3 enums and the DalleVex.API enums with plain casts, and the file methods pass
 * the name on unchanged.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Receive-side settings: two receive-only members, then every IPsioBaseSettings member
    /// repeated through a cast of the held instance, which throws InvalidCastException if that
    /// interface is not implemented.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PsioRxSettings
    {
        /// <summary>
        /// Sole state of the wrapper. It is set once by the constructor and has no setter, so a
        /// wrapper stays bound to one settings object for its whole life.
        /// </summary>
        internal IPsioRxSettings Instance { get; }

        /// <summary>
        /// Internal, so only code in this assembly builds the wrapper. The instance is not checked:
        /// with null, the first member access throws NullReferenceException, since casting null to
        /// an interface still yields null.
        /// </summary>
        internal PsioRxSettings(IPsioRxSettings instance)
        {
            Instance = instance;
        }

        public MeasureJitterInputSignal MeasureInputSignalType
        {
            // The cast keeps the numeric value, so an integer with no matching member in either
            // enum passes through unchecked, and its handling falls to the underlying interface.
            get => (MeasureJitterInputSignal)Instance.MeasureInputSignalType;
            set => Instance.MeasureInputSignalType = (DalleVex.API.MeasureJitterInputSignal)value;
        }

        /// <summary>
        /// When syncing Rx to Tx, the receive clock settings below follow the transmit side as the
        /// underlying interface decides.
        /// </summary>
        public bool SyncRxToTx
        {
            get => Instance.SyncRxToTx;
            set => Instance.SyncRxToTx = value;
        }

        /// <summary>
        /// From here on each member mirrors PsioBaseSettings through the IPsioBaseSettings cast;
        /// keep both lists in step when members change.
        /// </summary>
        public double SampleRate
        {
            // Each access repeats the interface cast, which is a reference conversion of the same
            // object. Nothing is copied, so reads and writes here reach the same settings the
            // receive-only members use.
            get => ((IPsioBaseSettings)Instance).SampleRate;
            set => ((IPsioBaseSettings)Instance).SampleRate = value;
        }

        public int WordWidth
        {
            get => ((IPsioBaseSettings)Instance).WordWidth;
            set => ((IPsioBaseSettings)Instance).WordWidth = value;
        }

        /// <summary>
        /// Set independently of WordWidth; no relation between the two is checked in this wrapper.
        /// </summary>
        public int BitDepth
        {
            get => ((IPsioBaseSettings)Instance).BitDepth;
            set => ((IPsioBaseSettings)Instance).BitDepth = value;
        }

        public FrameShift FrameShift
        {
            // Uses the same numeric-cast conversion as MeasureInputSignalType, here through the
            // base interface.
            get => (FrameShift)((IPsioBaseSettings)Instance).FrameShift;
            set => ((IPsioBaseSettings)Instance).FrameShift = (DalleVex.API.FrameShift)value;
        }

        public int FrameDelay
        {
            get => ((IPsioBaseSettings)Instance).FrameDelay;
            set => ((IPsioBaseSettings)Instance).FrameDelay = value;
        }

        public FrameDutyCycle FrameDutyCycle
        {
            get => (FrameDutyCycle)((IPsioBaseSettings)Instance).FrameDutyCycle;
            set => ((IPsioBaseSettings)Instance).FrameDutyCycle = (DalleVex.API.FrameDutyCycle)value;
        }

        public int FrameDutyCycleNumberBits
        {
            get => ((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits;
            set => ((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits = value;
        }

        public BitClockEdgeSync BitClockEdgeSyncIns
        {
            get => (BitClockEdgeSync)((IPsioBaseSettings)Instance).BitClockEdgeSyncIns;
            set => ((IPsioBaseSettings)Instance).BitClockEdgeSyncIns = (DalleVex.API.BitClockEdgeSync)value;
        }

        public BitClockEdgeSync BitClockEdgeSyncOuts
        {
            get => (BitClockEdgeSync)((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts;
            set => ((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts = (DalleVex.API.BitClockEdgeSync)value;
        }

        /// <summary>
        /// Total channels equal DataLines times ChannelsPerDataLine, e.g. 4 lines of 2 give 8
        /// channels.
        /// </summary>
        public int DataLines
        {
            get => ((IPsioBaseSettings)Instance).DataLines;
            set => ((IPsioBaseSettings)Instance).DataLines = value;
        }

        public int ChannelsPerDataLine
        {
            // No check here keeps the product with DataLines in any range, and setting one does
            // not change the other in this wrapper.
            get => ((IPsioBaseSettings)Instance).ChannelsPerDataLine;
            set => ((IPsioBaseSettings)Instance).ChannelsPerDataLine = value;
        }

        public bool FrameInvert
        {
            get => ((IPsioBaseSettings)Instance).FrameInvert;
            set => ((IPsioBaseSettings)Instance).FrameInvert = value;
        }

        public bool MasterClockInvert
        {
            get => ((IPsioBaseSettings)Instance).MasterClockInvert;
            set => ((IPsioBaseSettings)Instance).MasterClockInvert = value;
        }

        public PSIOMasterClockSource MasterClockSource
        {
            get => (PSIOMasterClockSource)((IPsioBaseSettings)Instance).MasterClockSource;
            set => ((IPsioBaseSettings)Instance).MasterClockSource = (DalleVex.API.PSIOMasterClockSource)value;
        }

        public BitClockAndFrameDir BitClockAndFrameDir
        {
            get => (BitClockAndFrameDir)((IPsioBaseSettings)Instance).BitClockAndFrameDir;
            set => ((IPsioBaseSettings)Instance).BitClockAndFrameDir = (DalleVex.API.BitClockAndFrameDir)value;
        }

        public int MasterClockMultiplier
        {
            get => ((IPsioBaseSettings)Instance).MasterClockMultiplier;
            set => ((IPsioBaseSettings)Instance).MasterClockMultiplier = value;
        }

        /// <summary>
        /// Set independently of MasterClockMultiplier and MasterClockSource here; any dependency
        /// between them is left to the underlying interface.
        /// </summary>
        public double MasterClockRate
        {
            get => ((IPsioBaseSettings)Instance).MasterClockRate;
            set => ((IPsioBaseSettings)Instance).MasterClockRate = value;
        }

        public PsioVoltage Voltage
        {
            get => (PsioVoltage)((IPsioBaseSettings)Instance).Voltage;
            set => ((IPsioBaseSettings)Instance).Voltage = (DalleVex.API.PsioVoltage)value;
        }

        /// <summary>
        /// Stored apart from Voltage; this wrapper does not tie the two together.
        /// </summary>
        public double CustomVoltage
        {
            get => ((IPsioBaseSettings)Instance).CustomVoltage;
            set => ((IPsioBaseSettings)Instance).CustomVoltage = value;
        }

        public bool EnableOutputs
        {
            get => ((IPsioBaseSettings)Instance).EnableOutputs;
            set => ((IPsioBaseSettings)Instance).EnableOutputs = value;
        }

        /// <summary>
        /// Get-only, so COM clients see a read-only property. The value is whatever the underlying
        /// object reports at each read.
        /// </summary>
        public bool IsPodPresent => ((IPsioBaseSettings)Instance).IsPodPresent;

        /// <summary>
        /// Read-only and computed by the underlying interface from the current settings.
        /// </summary>
        public double BitRate => ((IPsioBaseSettings)Instance).BitRate;

        public bool IsMsbFirst
        {
            get => ((IPsioBaseSettings)Instance).IsMsbFirst;
            set => ((IPsioBaseSettings)Instance).IsMsbFirst = value;
        }

        public PsioJustification Justification
        {
            get => (PsioJustification)((IPsioBaseSettings)Instance).Justification;
            set => ((IPsioBaseSettings)Instance).Justification = (DalleVex.API.PsioJustification)value;
        }

        public PsioFormat Format
        {
            get => (PsioFormat)((IPsioBaseSettings)Instance).Format;
            set => ((IPsioBaseSettings)Instance).Format = (DalleVex.API.PsioFormat)value;
        }

        /// <summary>
        /// Loads receive settings from the file, replacing current values as the underlying
        /// interface does.
        /// </summary>
        public void Open(string fileName)
        {
            ((IPsioBaseSettings)Instance).Open(fileName);
        }

        /// <summary>
        /// Writes the current settings under the name as given; the wrapper adds no extension, path
        /// or overwrite check.
        /// </summary>
        public void Save(string fileName)
        {
            ((IPsioBaseSettings)Instance).Save(fileName);
        }
    }
}
