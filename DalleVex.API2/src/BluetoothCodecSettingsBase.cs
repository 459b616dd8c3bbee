using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	/// <summary>
	/// Class holding generic codec and negotiation settings.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothCodecSettingsBase
	{
		internal readonly IBluetoothCodecSettingsBase Instance;
		internal BluetoothCodecSettingsBase(IBluetoothCodecSettingsBase instance)
		{
			Instance = instance;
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
