using System;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Base class for passing compute results to and from custom compute
    /// plug-ins.
    /// </summary>
    [Serializable]
    public abstract class TelviRixDataObject
    {
        /// <summary>
        /// May be null when the caller passes no channel names.
        /// </summary>
        public readonly string[] ChannelNames;
        protected readonly TelviRixPropertySet PropertySet;

        protected TelviRixDataObject(string[] channelNames)
        {
            ChannelNames = channelNames;
            // Each data object starts with its own empty property set; sources and processors fill
            // it after construction.
            PropertySet = new TelviRixPropertySet();
        }

        /// <summary>
        /// Used to read data properties set by sources or processors.
        /// </summary>
        public IAPxPropertySet Properties => PropertySet;
    }
}
