using DalleVex.API.Attributes;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// PSIO settings used to format a test's digital output data
    /// </summary>
    public interface IPsioBaseSettings
    {
        /// <summary>
        /// Sets the sample rate of the data on the bus
        /// </summary>
        double SampleRate { get; set; }

        /// <summary>
        /// The amount of available space for audio data in each sample word before zero padding is applied
        /// </summary>
        int WordWidth { get; set; }

        /// <summary>
        /// The number of maximum audio bits in the output word
        /// </summary>
        int BitDepth { get; set; }

        /// <summary>
        /// Whether the input is aligned to the frames (LeftJustified) or Bit Clocks (FrameBeats)
        /// </summary>
        FrameShift FrameShift { get; set; }

        /// <summary>
        /// The amount of bits to wait before accepting sample data after the frame has changed
        /// </summary>
        int FrameDelay { get; set; }

        /// <summary>
        /// Determines how to calculate the value of the frame line
        /// </summary>
        FrameDutyCycle FrameDutyCycle { get; set; }

        /// <summary>
        /// The bits of resolution to use when calculating the value of the frame line if FrameDutyCycle = Custom
        /// </summary>
        int FrameDutyCycleNumberBits { get; set; }

        /// <summary>
        /// Determines whether to replace the input's trigger to resync itself (Frame) or use the rising edge of the Bit Clock input trigger
        /// </summary>
        BitClockEdgeSync BitClockEdgeSyncIns { get; set; }

        /// <summary>
        /// Determines whether to replace the output's trigger to resync itself (Frame) or use the rising edge of the Bit Clock output trigger
        /// </summary>
        BitClockEdgeSync BitClockEdgeSyncOuts { get; set; }

        /// <summary>
        /// The output or input number of channels.  If all data channels are in sync, this value will be 1
        /// </summary>
        int DataLines { get; set; }

        /// <summary>
        /// The channel index of the first channel that gets sent out the output data line or if multiple data lines are used which flavor (Pack Xn) of tdm output to apply and the select number of channels for each of them.
        /// </summary>
        int ChannelsPerDataLine { get; set; }

        /// <summary>
        /// Whether the frame input is positive-active(low) or negative-active(high)
        /// </summary>
        bool FrameInvert { get; set; }

        /// <summary>
        /// Whether the master clock input is positive-active(low) or negative-active(high).  Only applicable for the oscillator pod models
        /// </summary>
        bool MasterClockInvert { get; set; }

        /// <summary>
        /// The PSIO interface does not offer clocking control even if present, so this switch is disabled here
        /// </summary>
        PSIOMasterClockSource MasterClockSource { get; set; }

        /// <summary>
        /// Whether the bit clock is an input (Input) or output (Output)
        /// </summary>
        BitClockAndFrameDir BitClockAndFrameDir { get; set; }

        /// <summary>
        /// If bit clock direction is set to Output, you may use the TelviRix sample rate as the master clock (multiplier = 1) or a multiple of the TelviRix sample rate to feed your device with a master clock while via the bit clock.  If the direction is Input, this value does nothing
        /// </summary>
        int MasterClockMultiplier { get; set; }
        /// <summary>
        /// Returns the value of the master clock rate
        /// </summary>
        double MasterClockRate { get; set; }
        /// <summary>
        /// The configurable voltage threshold for high of the digital bus.  The output line peak high is the voltage setting plus 0.5 Volts.
        /// </summary>
        PsioVoltage Voltage { get; set; }
        /// <summary>
        /// When PsioVoltage == custom, you may control the level of the digital bus
        /// </summary>
        double CustomVoltage { get; set; }
        /// <summary>
        /// Enables the output lines on the bus
        /// </summary>
        bool EnableOutputs { get; set; }
        /// <summary>
        /// Read-only property that says whether an Oscillator Pod is connected to an TelviRix
        /// </summary>
        bool IsPodPresent { get; }
        /// <summary>
        /// Returns the bit rate needed to send the audio data
        /// </summary>
        double BitRate { get; }

        /// <summary>
        /// Sets whether the audio data will be transmitted in MSB direction (true) or LSB Direction (false)
        /// </summary>
        bool IsMsbFirst { get; set; }

        /// <summary>
        /// Loads the saved PSIO configuration file specified from the current project's PSIO Configuration Collection
        /// </summary>
        /// <param name="fileName"></param>
        void Open(string fileName);
        /// <summary>
        /// Saves the PSIO configuration file from the current project's PSIO Configuration Collection
        /// </summary>
        /// <param name="fileName"></param>
        void Save(string fileName);

        /// <summary>
        /// Whether the audio data is left-aligned or right-aligned within the word width
        /// </summary>
        PsioJustification Justification { get; set; }
        /// <summary>
        /// Specify formatting options for the audio data transmitted
        /// </summary>
        PsioFormat Format { get; set; }

    }
}
