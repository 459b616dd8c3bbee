using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Contains data selection and trace selection information for a DerivedMeterFrom LevelAndDistortion result
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DerivedMeterFromLevelAndDistortionSettings
    {
        /// <summary>
        /// The selection properties are read-only here; they change only through the two Select
        /// methods.
        /// </summary>
        internal API.IDerivedMeterFromLevelAndDistortionSettings Instance { get; }

        internal DerivedMeterFromLevelAndDistortionSettings(API.IDerivedMeterFromLevelAndDistortionSettings instance)
        {
            // The inner settings object is stored as given, without a null check.
            Instance = instance;
        }

        /// <summary>Indicates whether left level, right level or both are being looked at.</summary>
        public LevelAndDistortionDataSelection DataSelection => (LevelAndDistortionDataSelection)Instance.DataSelection;

        /// <summary>Reports whether etiher channel a and b are being looked at.</summary>
        public SignalPathSetupOutputChannelIndex Channel => (SignalPathSetupOutputChannelIndex)Instance.Channel;

        /// <summary>Indicates which harmonic is being analyzed.</summary>
        public DistortionHarmonicIndex HarmonicIndex => (DistortionHarmonicIndex)Instance.HarmonicIndex;

        /// <summary>Selects All Channels one Trace</summary>
        public void SelectAllChannelsOneTrace(DistortionHarmonicIndex harmonicIndex) => Instance.SelectAllChannelsOneTrace((DalleVex.API.DistortionHarmonicIndex)harmonicIndex);

        /// <summary>Selects One Channel All Traces</summary>
        public void SelectAllTracesOneChannel(InputChannelIndex channelIndex) => Instance.SelectAllTracesOneChannel((DalleVex.API.InputChannelIndex)channelIndex);
    }
}
