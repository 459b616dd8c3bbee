using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <exclude />    
    public class MicPowerModuleInfo : MarshalByRefObject, IMicrophonePowerModuleInfo
    {
        #region Fields

        /// <summary>
        /// One ID per channel, so the array length is the channel count.
        /// </summary>
        private readonly byte[] _ids;

        #endregion Fields

        #region Constructors

        public MicPowerModuleInfo(string serialNumber, byte[] ids)
        {
            SerialNumber = serialNumber;
            _ids = ids;
        }

        #endregion Constructors

        #region IMicrophonePowerModuleInfo Members

        public string SerialNumber { get; }

        /// <summary>
        /// Gets the number of channels supported by this module.
        /// </summary>
        public int ChannelCount => _ids.Length;

        /// <summary>
        /// Returns the unique ID of the microphone power module for a particular channel.
        /// </summary>
        /// <param name="channel">
        /// The channel for which to get the microphone power module ID.
        /// <br/>
        /// Valid channel indices range from 0 to ChannelCount - 1.
        /// </param>
        public int GetId(int channel)
        {
            // Throws for a channel outside 0 to ChannelCount - 1.
            UserModelUtils.CheckRange(channel, _ids.Length);
            return _ids[channel];
        }

        public void Identify()
        {
            // Passes one flag per channel, all set to true, so every channel of the module is
            // identified together.
            InvokeServices.DoInvoke(() => OmManager.Instance.IdentifyMicPowerSupply(SerialNumber, CoreUtils.ToArray(true, _ids.Length)));
        }

        #endregion IMicrophonePowerModuleInfo Members
    }
}
