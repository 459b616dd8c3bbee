using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding codec specific settings. The available
	/// codecs and common settings (priority, etc) are kept in
	/// a collection, and the codec specific settings are kept
	/// in separate objects.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothCodecSettings
	{
		internal readonly IBluetoothCodecSettings Instance;
		internal BluetoothCodecSettings(IBluetoothCodecSettings instance)
		{
			Instance = instance;
		}

        /// <summary>
        /// Gets the SBC codec settings object.
        /// </summary>
        public BluetoothSbcCodecSettings Sbc
        {
            get { return new BluetoothSbcCodecSettings(Instance.Sbc); }
        }
        /// <summary>
        /// Gets the aptX codec settings object.
        /// </summary>
        public BluetoothAptxCodecSettings Aptx
        {
            get { return new BluetoothAptxCodecSettings(Instance.Aptx); }
        }
        /// <summary>
        /// Gets the aptX-LowLatency codec settings object.
        /// </summary>
        public BluetoothAptxLowLatencyCodecSettings AptxLowLatency
        {
            get { return new BluetoothAptxLowLatencyCodecSettings(Instance.AptxLowLatency); }
        }
        /// <summary>
        /// Gets the aptX-HD codec settings object.
        /// </summary>
        public BluetoothAptxHdCodecSettings AptxHd
        {
            get { return new BluetoothAptxHdCodecSettings(Instance.AptxHd); }
        }
        /// <summary>
        /// Gets the AAC codec settings object.
        /// </summary>
        public BluetoothAacCodecSettings Aac
        {
            get { return new BluetoothAacCodecSettings(Instance.Aac); }
        }
        /// <summary>
        /// Gets the number of codecs in the collection.
        /// </summary>
        public int Count
        {
            get { return Instance.Count; }
        }

        /// <summary>
        /// Gets one codec from the collection.
        /// </summary>
        /// <param name="index">Index into the collection (0 = highest priority codec, last item = lowest priority).</param>
        /// <returns>The requested codec settings object.</returns>
        public BluetoothCodecSettingsBase this[int index]
        {
            get { return new BluetoothCodecSettingsBase(Instance[index]); }
        }

	}
}
