/*
 * Exposes one serial digital transmitter settings object to .NET and COM callers by forwarding
 * every property and method to a wrapped DalleVex.API.ISerialDigitalTransmitterSettings. Nothing
 * is stored or checked here: reads return what the wrapped object reports and writes pass straight
 * through, so ranges, defaults and failures all come from that object. Enum-typed members convert
 * between each DalleVex.API3 enum and its DalleVex.API counterpart with a plain cast, and the two
 * rate members return a DoubleSetting wrapper instead of a number. Open and Save pass a file path
 * through to load or store the whole settings set. Because the class interface is generated as
 * AutoDual, adding, removing or reordering public members changes the interface that COM clients
 * see.
 */
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes the settings used by a Serial Digital Transmitter analyzer
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SerialDigitalTransmitterSettings
    {
        /// <summary>
        /// The wrapped object that every member reads and writes. It is set once in the constructor
        /// and cannot be replaced, so this wrapper stays bound to the same underlying settings for
        /// its whole life.
        /// </summary>
        internal DalleVex.API.ISerialDigitalTransmitterSettings Instance { get; }

        /// <summary>
        /// Internal, so only code inside this assembly can build the wrapper around an existing API
        /// object. No null check is made, so a null instance only fails, with a
        /// NullReferenceException, at the first member access.
        /// </summary>
        internal SerialDigitalTransmitterSettings(DalleVex.API.ISerialDigitalTransmitterSettings instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }
        /// <summary>
        /// Channels
        /// </summary>
        public SerialChannels Channels
        {
            get
            {
                // An enum cast converts by underlying number, not by name, so this getter and the
                // setter below map correctly only while SerialChannels and
                // DalleVex.API.SerialChannels keep identical values. For example, underlying value
                // 2 on one side always becomes value 2 on the other. The same rule holds for every
                // enum property here and for the SerialDataLine argument further down.
                return (SerialChannels)Instance.Channels;
            }
            set
            {
                Instance.Channels = (DalleVex.API.SerialChannels)value;
            }
        }
        /// <summary>
        /// SingleDataLine
        /// </summary>
        public bool SingleDataLine
        {
            get
            {
                return Instance.SingleDataLine;
            }
            set
            {
                Instance.SingleDataLine = value;
            }
        }
        /// <summary>
        /// Format
        /// </summary>
        public SerialFormat Format
        {
            get
            {
                return (SerialFormat)Instance.Format;
            }
            set
            {
                Instance.Format = (DalleVex.API.SerialFormat)value;
            }
        }
        /// <summary>
        /// DataJustification
        /// </summary>
        public SerialCustomDataJustification DataJustification
        {
            get
            {
                return (SerialCustomDataJustification)Instance.DataJustification;
            }
            set
            {
                Instance.DataJustification = (DalleVex.API.SerialCustomDataJustification)value;
            }
        }
        /// <summary>
        /// WordWidth
        /// </summary>
        public int WordWidth
        {
            get
            {
                // The int is passed through unchanged in both directions. No limit is applied
                // here; the same is true of MasterClockMultiplier and BitDepth.
                return Instance.WordWidth;
            }
            set
            {
                Instance.WordWidth = value;
            }
        }
        /// <summary>
        /// SampleRate
        /// </summary>
        public DoubleSetting SampleRate
        {
            // There is no setter. Each read builds a new DoubleSetting around Instance.SampleRate,
            // so two reads give different wrapper objects and should be compared by value, not by
            // reference. Changes are made through the returned object rather than by assigning
            // this property.
            get
            {
                return new DoubleSetting(Instance.SampleRate);
            }
        }
        /// <summary>
        /// MasterClockMultiplier
        /// </summary>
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
        /// <summary>
        /// MasterClockOff
        /// </summary>
        public bool MasterClockOff
        {
            get
            {
                return Instance.MasterClockOff;
            }
            set
            {
                Instance.MasterClockOff = value;
            }
        }
        /// <summary>
        /// InvertMasterClock
        /// </summary>
        public bool InvertMasterClock
        {
            get
            {
                return Instance.InvertMasterClock;
            }
            set
            {
                Instance.InvertMasterClock = value;
            }
        }
        /// <summary>
        /// ScaleFreqBy
        /// </summary>
        public ScaleDigitalOutputFreqBy ScaleFreqBy
        {
            get
            {
                return (ScaleDigitalOutputFreqBy)Instance.ScaleFreqBy;
            }
            set
            {
                Instance.ScaleFreqBy = (DalleVex.API.ScaleDigitalOutputFreqBy)value;
            }
        }
        /// <summary>
        /// ScaleFreqByFixedRate
        /// </summary>
        public double ScaleFreqByFixedRate
        {
            // The double is forwarded as is, with no unit conversion or rounding in this wrapper.
            get
            {
                return Instance.ScaleFreqByFixedRate;
            }
            set
            {
                Instance.ScaleFreqByFixedRate = value;
            }
        }
        /// <summary>
        /// MasterClockSource
        /// </summary>
        public MasterClockSource MasterClockSource
        {
            get
            {
                return (MasterClockSource)Instance.MasterClockSource;
            }
            set
            {
                Instance.MasterClockSource = (DalleVex.API.MasterClockSource)value;
            }
        }
        /// <summary>
        /// MasterClockRate
        /// </summary>
        public DoubleSetting MasterClockRate
        {
            // Built the same way as SampleRate: each read wraps Instance.MasterClockRate in a
            // fresh DoubleSetting.
            get
            {
                return new DoubleSetting(Instance.MasterClockRate);
            }
        }
        /// <summary>
        /// BitFrameClockDirection
        /// </summary>
        public ClockDirection BitFrameClockDirection
        {
            get
            {
                return (ClockDirection)Instance.BitFrameClockDirection;
            }
            set
            {
                Instance.BitFrameClockDirection = (DalleVex.API.ClockDirection)value;
            }
        }
        /// <summary>
        /// BitClkSendEdgeSync
        /// </summary>
        public EdgeSync BitClkSendEdgeSync
        {
            get
            {
                return (EdgeSync)Instance.BitClkSendEdgeSync;
            }
            set
            {
                Instance.BitClkSendEdgeSync = (DalleVex.API.EdgeSync)value;
            }
        }
        /// <summary>
        /// BitClkReceiveEdgeSync
        /// </summary>
        public EdgeSync BitClkReceiveEdgeSync
        {
            get
            {
                return (EdgeSync)Instance.BitClkReceiveEdgeSync;
            }
            set
            {
                Instance.BitClkReceiveEdgeSync = (DalleVex.API.EdgeSync)value;
            }
        }
        /// <summary>
        /// EnableOutputs
        /// </summary>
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
        /// LogicLevel
        /// </summary>
        public SerialLogicLevel LogicLevel
        {
            get
            {
                return (SerialLogicLevel)Instance.LogicLevel;
            }
            set
            {
                Instance.LogicLevel = (DalleVex.API.SerialLogicLevel)value;
            }
        }
        /// <summary>
        /// MsbFirst
        /// </summary>
        public bool MsbFirst
        {
            get
            {
                return Instance.MsbFirst;
            }
            set
            {
                Instance.MsbFirst = value;
            }
        }
        /// <summary>
        /// FrameClockInvert
        /// </summary>
        public bool FrameClockInvert
        {
            get
            {
                return Instance.FrameClockInvert;
            }
            set
            {
                Instance.FrameClockInvert = value;
            }
        }
        /// <summary>
        /// FrameClockPulseWidth
        /// </summary>
        public FrameClockPulseWidth FrameClockPulseWidth
        {
            get
            {
                return (FrameClockPulseWidth)Instance.FrameClockPulseWidth;
            }
            set
            {
                Instance.FrameClockPulseWidth = (DalleVex.API.FrameClockPulseWidth)value;
            }
        }
        /// <summary>
        /// FrameClockLeftOneBit
        /// </summary>
        public bool FrameClockLeftOneBit
        {
            get
            {
                return Instance.FrameClockLeftOneBit;
            }
            set
            {
                Instance.FrameClockLeftOneBit = value;
            }
        }
        /// <summary>
        /// BitDepth
        /// </summary>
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
        /// Dither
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
        /// <summary>
        /// Open the specified serial digital transmitter measurement settings file
        /// </summary>
        /// <param name="fileName">Path to the settings file</param>
        public void Open(string fileName)
        {
            // The path goes to the wrapped object unchanged. Whether the file must exist, and what
            // happens on a bad file, are decided there, and any exception it throws reaches the
            // caller because nothing here catches it.
            Instance.Open(fileName);
        }
        /// <summary>
        /// Save the specifed serial digital transmitter measurement settings to a file
        /// </summary>
        /// <param name="fileName">Path to the Serial Digital Transmitter Measurement Settings file to save.</param>
        public void Save(string fileName)
        {
            // As with Open, the path is forwarded as given, with no check or catch here.
            Instance.Save(fileName);
        }
        /// <summary>
        /// Returns the data line enables
        /// </summary>
        /// <param name="dataLine">Data line 0-7</param>
        /// <returns>Returns the data line enables</returns>
        public bool GetDataLineEnabled(SerialDataLine dataLine)
        {
            // The enum is cast to the API type and passed on with no range check here, so the 0-7
            // limit in the summary is left to the wrapped object.
            return Instance.GetDataLineEnabled((DalleVex.API.SerialDataLine)dataLine);
        }
        /// <summary>
        /// Sets the data line enables
        /// </summary>
        /// <param name="dataLine">Data line 0-7</param>
        /// <param name="enabled">Signal appears on the data line?</param>
        public void SetDataLineEnabled(SerialDataLine dataLine, bool enabled)
        {
            // Uses the same conversion as GetDataLineEnabled; the enabled flag is passed through
            // unchanged.
            Instance.SetDataLineEnabled((DalleVex.API.SerialDataLine)dataLine, enabled);
        }
    }
}
