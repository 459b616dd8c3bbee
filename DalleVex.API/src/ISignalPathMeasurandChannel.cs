using System.ComponentModel;
using DisplayNameAttribute = DalleVex.API.Attributes.DisplayNameAttribute;

namespace DalleVex.API
{
    /// <summary>
    /// An interface that represents settings for a single channel of a measurement signal path.
    /// </summary>
    [DisplayName("Channel")]
    public interface ISignalPathMeasurandChannel
    {
        /// <summary>Which channel of the signal path this collection applies to.</summary>
        [Description("Which channel of the signal path this collection applies to.")]
        InputChannelIndex Channel { get; }

        /// <summary>Which channel of the acquired data this channel should analyze.</summary>
        [Description("Which channel of the acquired data this channel should analyze.")]
        InputChannelIndex Source { get; set; }

         /// <summary>Digitizing gain of each channel</summary>
        [Description("...")]
        IDoubleSetting Gain { get; }

        /// <summary>Sensitivity of each channel</summary>
        IDoubleSetting Sensitivity { get; }

        /// <summary>Sensitivity tolerance of each channel</summary>
        IDoubleSetting SensitivityTolerance { get; }

        /// <summary>
        /// Expected value for Sensitivity for each channel
        /// </summary>
        IDoubleSetting ExpectedSensitivity { get; }

        /// <summary>
        ///  Returns the calibrator serial number for each channel.
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>Calibrates this channel to the specified level and frequency.</summary>
        void Calibrate();

        /// <summary>Input channel label.</summary>
        /// <value>Channel label.</value>
        string Name { get; set; }
    }
}
