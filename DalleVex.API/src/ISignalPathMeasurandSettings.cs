using System.ComponentModel;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;

namespace DalleVex.API
{
    /// <summary>
    /// Interface that represent the collection of measurand settings for a signal path.
    /// </summary>
    public interface ISignalPathMeasurandSettings 
    {
        /// <summary>Sets whether to automatically update the measurand channels to match the TelviRix hardware configuration.</summary>
        [Description("Sets whether to automatically update the measurand channels to match the TelviRix hardware configuration.")]
        bool AutoChannels { get; set; }

        /// <summary>Sets the measurand to measure in the input or output signal path.</summary>
        [Description("Sets the measurand to measure in the input or output signal path.")]
        MeasurandType Measure { get; set; }

        /// <summary>Settings for measuring specific channels in a signal path.</summary>
        [Description("[Collection] Settings for measuring specific channels in a signal path.")]
        ISignalPathMeasurandChannelCollection Channels { get; }

        /// <summary>Interface which represents TEDS settings for this input.</summary>
        [Description("[Editor Expanded] Interface which represents TEDS settings for this input.")]
        [TestExclude(ApiValueTests.TO_ALL)]
        ITedsCalibration TedsCalibration { get; }
    }
}
