using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Method for performing a TEDS calibration.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsCalibration
    {
        /// <summary>
        /// Calibration calls go straight to this inner object.
        /// </summary>
        internal ITedsCalibration Instance { get; }

        internal TedsCalibration(ITedsCalibration instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Reads and returns the current TEDS data.
        /// </summary>
        /// <returns>The current TEDS data on the connected transducer.</returns>
        public TedsData Read()
        {
            // Each call reads from the transducer again and wraps the result in a new TedsData.
            return new TedsData(Instance.Read());
        }

        /// <summary>
        /// Applies the input TEDS data to the analyzer's microphone sensitivity setting for the specified channel.
        /// </summary>
        /// <param name="data">The data to apply to the analyzer settings.</param>
        /// <param name="ch">The input channel for which to apply the sensitivity settings.</param>
        public void ApplyToSensitivity(TedsData data, InputChannelIndex ch)
        {
            // Unwraps the TedsData to its inner object; a null data argument throws
            // NullReferenceException here before the inner call.
            Instance.ApplyToSensitivity(data.Instance, (DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Applies the input TEDS data to the analyzer's dB SPL reference settings for both input channels.
        /// </summary>
        /// <param name="data">The data to apply to the analyzer settings.</param>
        public void ApplyToDbsplReference(TedsData data, Boolean dbSpl1, Boolean dbSpl2)
        {
            // The two flags pick which of the two input channels get the dB SPL reference; data
            // must not be null, since it is unwrapped first.
            Instance.ApplyToDbsplReference(data.Instance, dbSpl1, dbSpl2);
        }

        /// <summary>
        /// Gets or sets the TEDS interface type.
        /// </summary>
        /// <value>
        /// The TEDS interface type.
        /// </value>
        public TedsInterfaceType Interface
        {
            get { return (TedsInterfaceType)Instance.Interface; }
            set { Instance.Interface = (DalleVex.API.TedsInterfaceType)value; }
        }

        /// <summary>
        /// Gets or sets the source of the transducer TEDS data.
        /// </summary>
        /// <value>
        /// The source of the transducer TEDS data.
        /// </value>
        public TransducerTedsChannel Source
        {
            get { return (TransducerTedsChannel)Instance.Source; }
            set { Instance.Source = (DalleVex.API.TransducerTedsChannel)value; }
        }

        /// <summary>
        /// Gets or sets the ID of the microphone to read when using the TelviRix4x Built-in TEDS interface.
        /// Valid values are 0 and 1.
        /// </summary>
        /// <value>
        /// The microphone ID.
        /// </value>
        public int MicrophoneId
        {
            get { return Instance.MicrophoneId; }
            // Forwarded unchecked; the summary above gives the valid range as 0 and 1.
            set { Instance.MicrophoneId = value; }
        }
    }
}
