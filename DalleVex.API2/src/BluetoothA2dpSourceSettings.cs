using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding bluetooth A2DP source settings.
	/// <para>This object is divided into subobjects for each of the available bluetooth A2DP settings.</para>
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothA2dpSourceSettings
	{
		internal readonly IBluetoothA2dpSourceSettings Instance;
		internal BluetoothA2dpSourceSettings(IBluetoothA2dpSourceSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// When enabled, UI sets the AV Sync Delay to match the measured Signal Path delay.
        /// </summary>
        public bool UseAvSyncDelayForSignalPathDelay
        {
            get { return Instance.UseAvSyncDelayForSignalPathDelay; }
            set { Instance.UseAvSyncDelayForSignalPathDelay = value; }
        }

	}

	/// <summary>
	/// Class holding bluetooth AAC codec specific settings.
	/// <para>This object is divided into subobjects for each of the available bluetooth A2DP settings.</para>
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAacCodecSettings
	{
		internal readonly IBluetoothAacCodecSettings Instance;
		internal BluetoothAacCodecSettings(IBluetoothAacCodecSettings instance)
		{
			Instance = instance;
		}
        /// <summary>
        /// Gets or sets the Variable Bit Rate setting (VBR).
        /// </summary>
        public bool VariableBitRate
        {
            get { return Instance.VariableBitRate; }
            set { Instance.VariableBitRate = value; }
        }
        /// <summary>
        /// Sets whether the given MPEG version is enabled.
        /// </summary>
        public void EnableMpegVersion(BluetoothAacMpegVersion mpeg, bool enabled)
        {
            Instance.EnableMpegVersion(mpeg, enabled);
        }
        /// <summary>
        /// Gets whether the given MPEG version is enabled.
        /// </summary>
        public bool IsMpegVersionEnabled(BluetoothAacMpegVersion mpeg)
        {
            return Instance.IsMpegVersionEnabled(mpeg);
        }

        /// <summary>
        /// Gets the codec type.
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get { return Instance.CodecType; }
        }

        /// <summary>
        /// Gets a display name for the codec.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
        }

        /// <summary>
        /// Gets or sets the codec priority.
        /// </summary>
        public int Priority
        {
            get { return Instance.Priority; }
            set { Instance.Priority = value; }
        }

        /// <summary>
        /// Gets or sets whether the codec is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Raise codec priority one step.
        /// </summary>
        public void MoveUp()
        {
            Instance.MoveUp();
        }

        /// <summary>
        /// Lower codec priority one step.
        /// </summary>
        public void MoveDown()
        {
            Instance.MoveDown();
        }

	}

	/// <summary>
	/// Class holding bluetooth Aptx codec specific settings.
	/// <para>This object is divided into subobjects for each of the available bluetooth A2DP settings.</para>
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAptxCodecSettings
	{
		internal readonly IBluetoothAptxCodecSettings Instance;
		internal BluetoothAptxCodecSettings(IBluetoothAptxCodecSettings instance)
		{
			Instance = instance;
		}
        /// <summary>
        /// Sets whether the given sample rate is enabled.
        /// </summary>
        public void EnableSampleRate(BluetoothAptxSampleRate rate, bool enabled)
        {
            Instance.EnableSampleRate(rate, enabled);
        }
        /// <summary>
        /// Gets whether the given sample rate is enabled.
        /// </summary>
        public bool IsSampleRateEnabled(BluetoothAptxSampleRate rate)
        {
            return Instance.IsSampleRateEnabled(rate);
        }

        /// <summary>
        /// Gets the codec type.
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get { return Instance.CodecType; }
        }

        /// <summary>
        /// Gets a display name for the codec.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
        }

        /// <summary>
        /// Gets or sets the codec priority.
        /// </summary>
        public int Priority
        {
            get { return Instance.Priority; }
            set { Instance.Priority = value; }
        }

        /// <summary>
        /// Gets or sets whether the codec is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Raise codec priority one step.
        /// </summary>
        public void MoveUp()
        {
            Instance.MoveUp();
        }

        /// <summary>
        /// Lower codec priority one step.
        /// </summary>
        public void MoveDown()
        {
            Instance.MoveDown();
        }

	}

	/// <summary>
	/// Class holding bluetooth AptX-HD codec specific settings.
	/// <para>This object is divided into subobjects for each of the available bluetooth A2DP settings.</para>
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAptxHdCodecSettings
	{
		internal readonly IBluetoothAptxHdCodecSettings Instance;
		internal BluetoothAptxHdCodecSettings(IBluetoothAptxHdCodecSettings instance)
		{
			Instance = instance;
		}
        /// <summary>
        /// Sets whether the given sample rate is enabled.
        /// </summary>
        public void EnableSampleRate(BluetoothAptxHdSampleRate rate, bool enabled)
        {
            Instance.EnableSampleRate(rate, enabled);
        }
        /// <summary>
        /// Gets whether the given sample rate is enabled.
        /// </summary>
        public bool IsSampleRateEnabled(BluetoothAptxHdSampleRate rate)
        {
            return Instance.IsSampleRateEnabled(rate);
        }

        /// <summary>
        /// Gets the codec type.
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get { return Instance.CodecType; }
        }

        /// <summary>
        /// Gets a display name for the codec.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
        }

        /// <summary>
        /// Gets or sets the codec priority.
        /// </summary>
        public int Priority
        {
            get { return Instance.Priority; }
            set { Instance.Priority = value; }
        }

        /// <summary>
        /// Gets or sets whether the codec is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Raise codec priority one step.
        /// </summary>
        public void MoveUp()
        {
            Instance.MoveUp();
        }

        /// <summary>
        /// Lower codec priority one step.
        /// </summary>
        public void MoveDown()
        {
            Instance.MoveDown();
        }

	}

	/// <summary>
	/// Class holding bluetooth aptX-LL codec specific settings.
	/// <para>This object is divided into subobjects for each of the available bluetooth A2DP settings.</para>
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothAptxLowLatencyCodecSettings
	{
		internal readonly IBluetoothAptxLowLatencyCodecSettings Instance;
		internal BluetoothAptxLowLatencyCodecSettings(IBluetoothAptxLowLatencyCodecSettings instance)
		{
			Instance = instance;
		}
        /// <summary>
        /// Sets whether the given sample rate is enabled.
        /// </summary>
        public void EnableSampleRate(BluetoothAptxLowLatencySampleRate rate, bool enabled)
        {
            Instance.EnableSampleRate(rate, enabled);
        }
        /// <summary>
        /// Gets whether the given sample rate is enabled.
        /// </summary>
        public bool IsSampleRateEnabled(BluetoothAptxLowLatencySampleRate rate)
        {
            return Instance.IsSampleRateEnabled(rate);
        }

        /// <summary>
        /// Gets the codec type.
        /// </summary>
        public BluetoothA2dpCodec CodecType
        {
            get { return Instance.CodecType; }
        }

        /// <summary>
        /// Gets a display name for the codec.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
        }

        /// <summary>
        /// Gets or sets the codec priority.
        /// </summary>
        public int Priority
        {
            get { return Instance.Priority; }
            set { Instance.Priority = value; }
        }

        /// <summary>
        /// Gets or sets whether the codec is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        /// <summary>
        /// Raise codec priority one step.
        /// </summary>
        public void MoveUp()
        {
            Instance.MoveUp();
        }

        /// <summary>
        /// Lower codec priority one step.
        /// </summary>
        public void MoveDown()
        {
            Instance.MoveDown();
        }

	}

}
