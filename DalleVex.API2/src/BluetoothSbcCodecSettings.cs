using System.CodeDom.Compiler;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents the Bluetooth SBC Codec settings
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BluetoothSbcCodecSettings
    {
        internal readonly IBluetoothSbcCodecSettings Instance;

        internal BluetoothSbcCodecSettings(IBluetoothSbcCodecSettings instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Sets or gets the preferred sample rate
        /// </summary>
        public BluetoothSbcSampleRate PreferredSampleRate
        {
            get
            {
                return this.Instance.PreferredSampleRate;
            }
            set
            {
                this.Instance.PreferredSampleRate = value;
            }
        }

        /// <summary>
        /// Sets or gets the preferred channel mode
        /// </summary>
        public BluetoothSbcChannelMode PreferredChannnelMode
        {
            get
            {
                return this.Instance.PreferredChannnelMode;
            }
            set
            {
                this.Instance.PreferredChannnelMode = value;
            }
        }

        /// <summary>
        /// Sets or gets whether the given sample rate is enabled
        /// </summary>
        /// <param name="rate">The sample rate to query or modify</param>
        /// <param name="enabled">True to enable the given sample rate, or false to disable</param>
        public void EnableSampleRate(BluetoothSbcSampleRate rate, bool enabled)
        {
            this.Instance.EnableSampleRate(rate, enabled);
        }

        /// <summary>
        /// Sets or gets whether the given sample rate is enabled
        /// </summary>
        /// <param name="rate">The sample rate to query or modify</param>
        public bool IsSampleRateEnabled(BluetoothSbcSampleRate rate)
        {
            return this.Instance.IsSampleRateEnabled(rate);
        }

        /// <summary>
        /// Sets or gets whether the given channel mode is enabled
        /// </summary>
        /// <param name="channelMode">The channel mode to query or modify</param>
        /// <param name="enabled">True to enable the given channel mode, or false to disable</param>
        public void EnableChannelMode(BluetoothSbcChannelMode channelMode, bool enabled)
        {
            this.Instance.EnableChannelMode(channelMode, enabled);
        }

        /// <summary>
        /// Sets or gets whether the given channel mode is enabled
        /// </summary>
        /// <param name="channelMode">The channel mode to query or modify</param>
        public bool IsChannelModeEnabled(BluetoothSbcChannelMode channelMode)
        {
            return this.Instance.IsChannelModeEnabled(channelMode);
        }

        /// <summary>
        /// Returns the codec type for this codec setting
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get
            {
                return ((IBluetoothCodecSettingsBase)this.Instance).CodecType;
            }
        }

        /// <summary>
        /// Returns the name of the codec for this codec setting
        /// </summary>
        public string Name
        {
            get
            {
                return ((IBluetoothCodecSettingsBase)this.Instance).Name;
            }
        }

        /// <summary>
        /// Sets or gets the priority given to this codec in setting up connections
        /// </summary>
        public int Priority
        {
            get
            {
                return ((IBluetoothCodecSettingsBase)this.Instance).Priority;
            }
            set
            {
                ((IBluetoothCodecSettingsBase)this.Instance).Priority = value;
            }
        }

        /// <summary>
        /// Sets or gets whether the codec is enabled for connections
        /// </summary>
        public bool Enabled
        {
            get
            {
                return ((IBluetoothCodecSettingsBase)this.Instance).Enabled;
            }
            set
            {
                ((IBluetoothCodecSettingsBase)this.Instance).Enabled = value;
            }
        }

        /// <summary>
        /// Increases the priority of the codec one step
        /// </summary>
        public void MoveUp()
        {
            ((IBluetoothCodecSettingsBase)this.Instance).MoveUp();
        }

        /// <summary>
        /// Decreases the priority of the codec one step
        /// </summary>
        public void MoveDown()
        {
            ((IBluetoothCodecSettingsBase)this.Instance).MoveDown();
        }
    }
}
