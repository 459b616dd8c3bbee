#region UsedNamespaces
using System;
using System.Windows.Forms;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISerialDigitalTransmitterSettings
    /// <summary>Interface that represents a serial digital transmitter module inside a signal path.</summary>
	public interface ISerialDigitalTransmitterSettings
	{
        #region Properties
        /// <summary>Provides the name of the output.</summary>
        string Name { get; set; }
        /// <summary>Sets whether to enable the serial transmitter channels to generate.</summary>
        SerialChannels Channels { get; set; }
        /// <summary>Sets whether the output uses a single data line.</summary>
        bool SingleDataLine { get; set; }
        /// <summary>Sets the data format of the data word to be transmitted.</summary>
        SerialFormat Format { get; set; }
        /// <summary>The custom serial data justification.</summary>
        SerialCustomDataJustification DataJustification { get; set; }
        /// <summary>The serial word width.</summary>
        int WordWidth { get; set; }
        /// <summary>The serial transmitter sample rate.</summary>
        [TestIndividually(ValueTests.NOT_X_ERR), TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_NAN_OR_INFINITY_IF_EXCEPTION | ValueTests.NOT_EXCEEDS_LIMITS_IF_NO_EXCEPTION, GetOrSet.Get)]
        IDoubleSetting SampleRate { get; }
        /// <summary>The scaling factor for the generated master clock frequency.</summary>
        int MasterClockMultiplier { get; set; }
        /// <summary>Sets whether the Master Clock is turned off and internal master clock generation is performed in continuous stream mode,</summary>
        bool MasterClockOff { get; set; }
        /// <summary>Sets whether the serial transmitter master clock is inverted.</summary>
        bool InvertMasterClock { get; set; }
        /// <summary>Sets the master clock frequency scaling type for the Serial Transmitter in continuous stream mode.</summary>
        ScaleDigitalOutputFreqBy ScaleFreqBy { get; set; }
        /// <summary>The fixed master clock frequency for the Serial Transmitter in continuous stream mode with no master clock input, or when the Scale By is fixed.</summary>
        [ValuePrecision(3)]
        double ScaleFreqByFixedRate { get; set; }
        /// <summary>Sets the master clock frequency scaling type for the Serial Transmitter in continuous stream mode.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        [ObsoleteInVersion("4.2")]
        [Obsolete("This property is obsolete. Use ScaleFreqBy instead.", true)]
        ScaleSerialOutputFreqBy MasterClockFrequencyScaling { get; set; }
        /// <summary>The fixed master clock frequency for the Serial Transmitter in continuous stream mode with no master clock input, or when the Scale By is fixed.</summary>
        [ObsoleteInVersion("4.2")]
        [Obsolete("This property is obsolete. Use ScaleFreqByFixedRate instead.", true)]
        IDoubleSetting MasterClockFixedRate { get; }
        /// <summary>The measured master clock frequency for the Serial Transmitter in continuous stream mode with a master clock input.</summary>
        [ObsoleteInVersion("9.0")]
        [Obsolete("This property is obsolete.", true)]
        double MasterClockMeasuredRate { get; }
        /// <summary>The serial transmitter master clock source.</summary>
        MasterClockSource MasterClockSource { get; set; }
        /// <summary>The master clock reference signal frequency.</summary>
        [TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_NAN_OR_INFINITY_IF_EXCEPTION | ValueTests.NOT_EXCEEDS_LIMITS_IF_NO_EXCEPTION, GetOrSet.Get)]
        [TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_X_ERR, GetOrSet.Get)]
        [TestIndividually("Gets/sets use the same underlying value.", ValueTests.NAN_OR_INFINITY_BEFORE_SAVE_ERR, GetOrSet.Get)]
        IDoubleSetting MasterClockRate { get; }
        /// <summary>The bit clock (BCK) and frame clock (FSYNC) direction.</summary>
        ClockDirection BitFrameClockDirection { get; set; }
        /// <summary>The bit clock (BCK) to signal edge for Send (transmit) phase adjust, with respect to Master Clock.</summary>
        EdgeSync BitClkSendEdgeSync { get; set; }
        /// <summary>The bit clock (BCK) to signal edge for Receive (sample) phase adjust, with respect to Master Clock.</summary>
        EdgeSync BitClkReceiveEdgeSync { get; set; }
        /// <summary>Sets whether the serial transmitter outputs are enabled.</summary>
        bool EnableOutputs { get; set; }
        /// <summary>The logic level of the serial transmitter lines.</summary>
        SerialLogicLevel LogicLevel { get; set; }
        /// <summary>Whether the most significant bit of the data word is sent first.</summary>
        bool MsbFirst { get; set; }
        /// <summary>Whether the Frame Clock (FS) signal is inverted.</summary>
        bool FrameClockInvert { get; set; }
        /// <summary>The pulse width, as a fraction of the word width, of the Frame Clock (FS) signal.</summary>
        FrameClockPulseWidth FrameClockPulseWidth { get; set; }
        /// <summary>Whether the Frame Clock (FS) signal left/right transitions take place one bit before the new data word.</summary>
        bool FrameClockLeftOneBit { get; set; }
        /// <summary>The bit depth of the test.</summary>
        [TestIndividually(ValueTests.VALUE_IN_LIST_ERR, ValueTests.NONE)]
        int BitDepth { get; set; }
        /// <summary>Sets whether dither is applied to the output.</summary>
        bool Dither { get; set; }
        #endregion
        #region Methods
        /// <summary>Opens serial transmitter settings to a file.</summary>
        /// <param name="fileName">File name to open.</param>
        void Open(string fileName);
        /// <summary>Saves serial transmitter settings to a file.</summary>
        /// <param name="fileName">File name to save.</param>
        void Save(string fileName);
        /// <summary>Get if a given data line was enabled.</summary>
        /// <param name="dataLine">Which channel.</param>
        /// <returns>If the data line is enabled.</returns>
        bool GetDataLineEnabled(SerialDataLine dataLine);
        /// <summary>Enable or disable a given data line.</summary>
        /// <param name="dataLine">Which data line to change.</param>
        /// <param name="enabled">If the data line should be enabled.</param>
        void SetDataLineEnabled(SerialDataLine dataLine, bool enabled);
        #endregion
    }
    #endregion
}
