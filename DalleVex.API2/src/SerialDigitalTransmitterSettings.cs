namespace DalleVex.API
{
    /// <summary>Settings for serial digital transmitter.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SerialDigitalTransmitterSettings
    {
        internal readonly ISerialDigitalTransmitterSettings Instance;
        internal SerialDigitalTransmitterSettings(ISerialDigitalTransmitterSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Name of the panel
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
        /// Selection of serial digital to use.
        /// </summary>
        public SerialChannels Channels
        {
            get
            {
                return Instance.Channels;
            }
            set
            {
                Instance.Channels = value;
            }
        }

        /// <summary>
        /// Selection of serial digital to use.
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
        /// Properties
        /// </summary>
        public SerialFormat Format
        {
            get
            {
                return Instance.Format;
            }
            set
            {
                Instance.Format = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public SerialCustomDataJustification DataJustification
        {
            get
            {
                return Instance.DataJustification;
            }
            set
            {
                Instance.DataJustification = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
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

        /// <summary>
        /// Properties
        /// </summary>
        public DoubleSetting SampleRate
        {
            get
            {
                return new DoubleSetting(Instance.SampleRate);
            }
        }

        /// <summary>
        /// Properties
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
        /// Properties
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
        /// Properties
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
        /// Properties
        /// </summary>
        public ScaleDigitalOutputFreqBy ScaleFreqBy
        {
            get
            {
                return Instance.ScaleFreqBy;
            }
            set
            {
                Instance.ScaleFreqBy = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public double ScaleFreqByFixedRate
        {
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
        /// Properties
        /// </summary>
        public MasterClockSource MasterClockSource
        {
            get
            {
                return Instance.MasterClockSource;
            }
            set
            {
                Instance.MasterClockSource = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public DoubleSetting MasterClockRate
        {
            get
            {
                return new DoubleSetting(Instance.MasterClockRate);
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public ClockDirection BitFrameClockDirection
        {
            get
            {
                return Instance.BitFrameClockDirection;
            }
            set
            {
                Instance.BitFrameClockDirection = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public EdgeSync BitClkSendEdgeSync
        {
            get
            {
                return Instance.BitClkSendEdgeSync;
            }
            set
            {
                Instance.BitClkSendEdgeSync = value;
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        public EdgeSync BitClkReceiveEdgeSync
        {
            get
            {
                return Instance.BitClkReceiveEdgeSync;
            }
            set
            {
                Instance.BitClkReceiveEdgeSync = value;
            }
        }

        /// <summary>
        /// Properties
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
        /// Properties
        /// </summary>
        public SerialLogicLevel LogicLevel
        {
            get
            {
                return Instance.LogicLevel;
            }
            set
            {
                Instance.LogicLevel = value;
            }
        }

        /// <summary>
        /// Properties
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
        /// Properties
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
        /// Properties
        /// </summary>
        public FrameClockPulseWidth FrameClockPulseWidth
        {
            get
            {
                return Instance.FrameClockPulseWidth;
            }
            set
            {
                Instance.FrameClockPulseWidth = value;
            }
        }

        /// <summary>
        /// Properties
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
        /// Properties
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
        /// Properties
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
        /// Reads the device configuration from an XML file.
        /// </summary>
        /// <param name="fileName">
        /// The name of an XML device configuration file
        /// </param>
        public void Open(string fileName)
        {
            Instance.Open(fileName);
        }

        /// <summary>
        /// Saves the device configuration to an XML file.
        /// </summary>
        /// <param name="fileName">Name of the XML file</param>
        public void Save(string fileName)
        {
            Instance.Save(fileName);
        }

        /// <summary>
        /// Gets the value of a particular data line checkbox
        /// </summary>
        /// <param name="dataLine">The data line</param>
        /// <returns>If the data line is enabled.</returns>
        public bool GetDataLineEnabled(SerialDataLine dataLine)
        {
            return Instance.GetDataLineEnabled(dataLine);
        }

        /// <summary>
        /// Sets the value of a particular data line checkbox
        /// </summary>
        /// <param name="dataLine">The data line</param>
        /// <param name="enabled">Whether or not the data lien should be enabled</param>
        public void SetDataLineEnabled(SerialDataLine dataLine, bool enabled)
        {
            Instance.SetDataLineEnabled(dataLine, enabled);
        }
    }
}
