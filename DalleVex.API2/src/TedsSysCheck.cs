using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsSysCheck {
        internal readonly ITedsSysCheck Instance;
        internal TedsSysCheck(ITedsSysCheck instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Selects the channel where the internal speaker is measured. 
        /// </summary>
        public InputChannelIndex MeasuredChannel { get { return Instance.MeasuredChannel; } set { Instance.MeasuredChannel = value; } }
        /// <summary>
        /// Allowed error level between factory recorded values from TEDS memory and actual measured values. A tighter limit enables more accurate verification but also increased risk of false failures. 
        /// </summary>
        public TedsSysCheckAcceptanceLevel AcceptanceLevel { get { return Instance.AcceptanceLevel; } set { Instance.AcceptanceLevel = value; } }
        /// <summary>
        /// Store current configuration as a base line. Set fixture without any TEDS or analog microphone on the stand. Then make sure settings are same as the application will use for the actual test. Call this method to store the baseline. The same fixture configuration should be used for the reference test. 
        /// </summary>
        public void SetReferenceValues() {
            Instance.SetReferenceValues();
        }

        /// <summary>
        /// Get stored reference values. 
        /// </summary>
        public TedsSysCheckReferenceValues GetReferenceValues() {
            return new TedsSysCheckReferenceValues(Instance.GetReferenceValues()); }

        /// <summary>
        /// Perform a system check between the current system and the settings that was used to store reference values by calling SetReferenceValues(). A typical use case would be to confirm that a fixture has the same signal chain calibration as when reference values were set.  
        /// </summary>
        public TedsSysCheckResults PerformSysCheck() {
            return new TedsSysCheckResults(Instance.PerformSysCheck()); }

        /// <summary>
        /// Selects which of the TEDS Interfaces are being used. The default setting is the first bus. 
        /// </summary>
        public TedsInterfaceType Interface { get { return ((ITedsConnectionSettings)Instance).Interface; } set { ((ITedsConnectionSettings)Instance).Interface = value; } }
        /// <summary>
        /// Selects the TEDS Transducer source. 
        /// </summary>
        public TransducerTedsChannel Source { get { return ((ITedsConnectionSettings)Instance).Source; } set { ((ITedsConnectionSettings)Instance).Source = value; } }
        /// <summary>
        /// Specifies the index of the microphone within the instance of the IEEE-1451.4 TEDS-Bus, the LineDriver or the LineDriver Module to operate with. 
        /// </summary>
        public int MicrophoneId { get { return ((ITedsConnectionSettings)Instance).MicrophoneId; } set { ((ITedsConnectionSettings)Instance).MicrophoneId = value; } }
    }
}
