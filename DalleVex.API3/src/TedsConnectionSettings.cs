using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents TEDS data and methods to control the TEDS settings for measurements.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsConnectionSettings
    {
        /// <summary>
        /// Settings are read and written live through this inner object.
        /// </summary>
        internal ITedsConnectionSettings Instance { get; }

        internal TedsConnectionSettings(ITedsConnectionSettings instance)
        {
            Instance = instance;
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
            // Interface, Source and MicrophoneId are set one at a time with no checks across them
            // here.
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
            // No range check here; values other than 0 and 1 reach the inner object as given.
            set { Instance.MicrophoneId = value; }
        }
    }
}
