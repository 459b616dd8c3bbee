using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a system check of the connected transducer.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TedsSysCheck
    {
        /// <summary>
        /// System-check state lives in this inner object; the wrapper forwards every call.
        /// </summary>
        internal ITedsSysCheck Instance { get; }

        internal TedsSysCheck(ITedsSysCheck instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the input channel of the transducer to perform a system check.
        /// </summary>
        /// <value>
        /// The measured channel.
        /// </value>
        public InputChannelIndex MeasuredChannel
        {
            get { return (InputChannelIndex)Instance.MeasuredChannel; }
            set { Instance.MeasuredChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Gets or sets the acceptance level to use for pass/fail checks.
        /// </summary>
        /// <value>
        /// The acceptance level.
        /// </value>
        public TedsSysCheckAcceptanceLevel AcceptanceLevel
        {
            get { return (TedsSysCheckAcceptanceLevel)Instance.AcceptanceLevel; }
            set { Instance.AcceptanceLevel = (DalleVex.API.TedsSysCheckAcceptanceLevel)value; }
        }

        /// <summary>
        /// Sets the reference values from the current TEDS data on the microphone.
        /// </summary>
        public void SetReferenceValues()
        {
            // Records the reference from the microphone's current TEDS data; PerformSysCheck
            // compares against these values.
            Instance.SetReferenceValues();
        }

        /// <summary>
        /// Gets the reference values saved from a previous call to one of the following methods:
        /// SysCheck.SetReferenceValuesFromFile
        /// SysCheck.SetReferenceValues
        /// </summary>
        /// <returns>The reference values object.</returns>
        public TedsSysCheckReferenceValues GetReferenceValues()
        {
            // A new wrapper each call over the reference values saved most recently.
            return new TedsSysCheckReferenceValues(Instance.GetReferenceValues());
        }

        /// <summary>
        /// Performs a system check by comparing reference values with the microphone's TEDS file.
        /// </summary>
        /// <returns>The results of the system check.</returns>
        public TedsSysCheckResults PerformSysCheck()
        {
            // Needs reference values set first; each call returns a new results wrapper.
            return new TedsSysCheckResults(Instance.PerformSysCheck());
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
            // Forwarded unchecked; per the summary only 0 and 1 are valid.
            set { Instance.MicrophoneId = value; }
        }
    }
}
