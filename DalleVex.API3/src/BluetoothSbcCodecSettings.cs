using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings for the SBC audio codec.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothSbcCodecSettings
	{
		/// <summary>
		/// This wrapper forwards to the SBC codec interface, which also carries the shared codec
		/// base members.
		/// </summary>
		internal BluetoothSbcCodecSettings(IBluetoothSbcCodecSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothSbcCodecSettings Instance { get; }

		/// <summary>
		/// The preferred values are set apart from the enabled sets; this wrapper does not check
		/// that a preferred rate or mode is enabled.
		/// </summary>
		public BluetoothSbcSampleRate PreferredSampleRate
		{
			get { return (BluetoothSbcSampleRate)Instance.PreferredSampleRate; }
			set { Instance.PreferredSampleRate = (DalleVex.API.BluetoothSbcSampleRate)value; }
		}

		/// <summary>
		/// The name keeps the triple n of the interface member it forwards to; renaming it would
		/// change the COM-visible name scripts call.
		/// </summary>
		public BluetoothSbcChannelMode PreferredChannnelMode
		{
			get { return (BluetoothSbcChannelMode)Instance.PreferredChannnelMode; }
			set { Instance.PreferredChannnelMode = (DalleVex.API.BluetoothSbcChannelMode)value; }
		}
		/// <summary>
		/// Enables or disables the specified sample rate.
		/// </summary>
		/// <param name="rate">The sample rate.</param>
		/// <param name="enabled">If <see langword="true"/> it will be enabled, otherwise it will be disabled.</param>
		public void EnableSampleRate(BluetoothSbcSampleRate rate, bool enabled)
		{
			Instance.EnableSampleRate((DalleVex.API.BluetoothSbcSampleRate)rate, enabled);
		}
		/// <summary>
		/// Checks whether the specified sample rate is enabled or not.
		/// </summary>
		/// <param name="rate">The sample rate.</param>
		/// <returns><see langword="true"/> if the sample rate is enabled, or otherwise <see langword="false"/>.</returns>
		public bool IsSampleRateEnabled(BluetoothSbcSampleRate rate)
		{
			return Instance.IsSampleRateEnabled((DalleVex.API.BluetoothSbcSampleRate)rate);
		}
		/// <summary>
		/// Enables or disables the specified channel mode.
		/// </summary>
		/// <param name="channelMode">The channel mode.</param>
		/// <param name="enabled">If <see langword="true"/> it will be enabled, otherwise it will be disabled.</param>
		public void EnableChannelMode(BluetoothSbcChannelMode channelMode, bool enabled)
		{
			Instance.EnableChannelMode((DalleVex.API.BluetoothSbcChannelMode)channelMode, enabled);
		}
		/// <summary>
		/// Checks whether the specified channel mode is enabled or not.
		/// </summary>
		/// <param name="channelMode">The channel mode.</param>
		/// <returns><see langword="true"/> if the channel mode is enabled, or otherwise <see langword="false"/>.</returns>
		public bool IsChannelModeEnabled(BluetoothSbcChannelMode channelMode)
		{
			return Instance.IsChannelModeEnabled((DalleVex.API.BluetoothSbcChannelMode)channelMode);
		}
		// From IBluetoothCodecSettingsBase:

		/// <summary>
		/// Gets the codec type.
		/// </summary>
		public BluetoothA2dpCodec CodecType => (BluetoothA2dpCodec)Instance.CodecType;
		/// <summary>
		/// Gets the codec name.
		/// </summary>
		public string Name => Instance.Name;
		/// <summary>
		/// Gets or sets the codec priority.
		/// </summary>
		public int Priority
		{
			get { return Instance.Priority; }
			set { Instance.Priority = value; }
		}
		/// <summary>
		/// Gets or sets the codec <see langword="enabled"/> state.
		/// </summary>
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		/// <summary>
		/// Moves codec priority up, if any codec has higher priority.
		/// </summary>
		public void MoveUp()
		{
			Instance.MoveUp();
		}
		/// <summary>
		/// Moves codec priority down, if any codec has lower priority.
		/// </summary>
		public void MoveDown()
		{
			Instance.MoveDown();
		}
	}
}
