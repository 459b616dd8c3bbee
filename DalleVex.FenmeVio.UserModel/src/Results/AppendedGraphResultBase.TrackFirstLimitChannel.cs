/*
 * Exposes whether the first limit channel is tracked, reading and writing through
 * TrackFirstLimitChannelSetting, and lets subscribers attach directly to the config statevar's
 * change event.
 */
using DalleVex.API;
using DalleVex.Common;
namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase
    {
        public event System.EventHandler TrackFirstLimitChannelChanged
        {
            add
            {
                // Handlers go on the statevar itself, so they fire on any change to it, not only
                // changes made through this property.
                _dataconfig.TrackFirstLimitChannel.ValueChanged += value;
            }

            remove
            {
                _dataconfig.TrackFirstLimitChannel.ValueChanged -= value;
            }
        }

        public bool TrackFirstLimitChannel
        {
            get
            {
                return TrackFirstLimitChannelSetting.Value;
            }

            set
            {
                TrackFirstLimitChannelSetting.Value = value;
            }
        }
    }
}
