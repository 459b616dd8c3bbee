#region UsedNamespaces
using System.Windows.Forms;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    /// <summary>Interface that represents the connector and output identifier data.</summary>
	public interface ISerialDigitalReceiverSettings : ICommonDigitalInputSettings
	{
        /// <summary>The name of this input.</summary>
        string Name { get; set; }
        /// <summary>The serial transmitter channels.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        SerialChannels Channels { get; set; }
        /// <summary>Sets whether the input uses a single data line.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        bool SingleDataLine { get; set; }
        /// <summary>The serial data format.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        SerialFormat Format { get; set; }
        /// <summary>The custom serial data justification.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        SerialCustomDataJustification DataJustification { get; set; }
        /// <summary>The serial word width.</summary>
        int WordWidth { get; set; }
        /// <summary>The serial transmitter sample rate.</summary>
        [TestIndividually(ValueTests.NOT_X_ERR), TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_NAN_OR_INFINITY_IF_EXCEPTION | ValueTests.NOT_EXCEEDS_LIMITS_IF_NO_EXCEPTION, GetOrSet.Get)]
        IDoubleSetting SampleRate { get; }
        /// <summary>The scaling factor for the received master clock frequency.</summary>
        int MasterClockMultiplier { get; set; }
        /// <summary>The serial transmitter master clock source.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        MasterClockSource MasterClockSource { get; set; }
        /// <summary>The master clock reference signal frequency.</summary>
        [TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_NAN_OR_INFINITY_IF_EXCEPTION | ValueTests.NOT_EXCEEDS_LIMITS_IF_NO_EXCEPTION, GetOrSet.Get)]
        [TestIndividually("Gets/sets use the same underlying value.", ValueTests.NOT_X_ERR, GetOrSet.Get)]
        IDoubleSetting MasterClockRate { get; }
        /// <summary>Sets whether the Master Clock is turned off and internal master clock generation is performed in continuous stream mode.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        bool MasterClockOff { get; set; }
        /// <summary>Sets whether the serial transmitter master clock is inverted.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        bool InvertMasterClock { get; set; }
        /// <summary>The bit clock (BCK) and frame clock (FSYNC) direction.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        ClockDirection BitFrameClockDirection { get; set; }
        /// <summary>The bit clock (BCK) to signal edge for Send (transmit) phase adjust, with respect to Master Clock.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        EdgeSync BitClkSendEdgeSync { get; set; }
        /// <summary>The bit clock (BCK) to signal edge for Receive (sample) phase adjust, with respect to Master Clock.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        EdgeSync BitClkReceiveEdgeSync { get; set; }
        /// <summary>Sets whether the serial transmitter outputs are enabled.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        bool EnableOutputs { get; set; }
        /// <summary>The logic level of the serial transmitter lines.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        SerialLogicLevel LogicLevel { get; set; }
        /// <summary>Opens serial transmitter settings to a file.</summary>
        /// <param name="fileName">File name to open.</param>
        /// <remarks>When reopening settings for Serial Digital Receiver, then the settings in the input must be disabled.
        /// Otherwise, the receiver will be in a invalid state.</remarks>
        void Open(string fileName);
        /// <summary>Saves serial transmitter settings to a file.</summary>
        /// <param name="fileName">File name to save.</param>
        void Save(string fileName);
        /// <summary>Whether the most significant bit of the data word is sent first.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
        bool MsbFirst { get; set; }
        /// <summary>The selected data line for the Serial Digital Receiver.</summary>
        SerialDataLine SelectedDataLine { get; set; }
        /// <summary>Whether the Frame Clock (FS) signal is inverted.</summary>
        bool FrameClockInvert { get; set; }
        /// <summary>The pulse width, as a fraction of the word width, of the Frame Clock (FS) signal.</summary>
        FrameClockPulseWidth FrameClockPulseWidth { get; set; }
        /// <summary>Whether the Frame Clock (FS) signal left/right transitions take place one bit before the new data word.</summary>
        bool FrameClockLeftOneBit { get; set; }
        /// <summary>The signal type for combined jitter measurements.</summary>
        [ValuePrecision(0)]
        [TestIndividually(ValueTests.VALUE_IN_LIST_ERR, ValueTests.NONE)]
        MeasureJitterInputSignal MeasureInputSignalType { get; set; }
        /// <summary>The bit depth of the test.</summary>
        [ValuePrecision(0)]
        int BitDepth { get; set; }
    }
}
