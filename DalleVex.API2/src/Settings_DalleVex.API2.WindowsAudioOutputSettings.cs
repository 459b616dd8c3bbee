using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WindowsAudioOutputSettings
    {
        internal readonly IWindowsAudioOutputSettings Instance;

        internal WindowsAudioOutputSettings(IWindowsAudioOutputSettings instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the analog output scaling mode.
        /// </summary>
        public WindowsAudioScalingMode OutputScalingMode
        {
            get
            {
                return this.Instance.OutputScalingMode;
            }
            set
            {
                this.Instance.OutputScalingMode = value;
            }
        }
        /// <summary>
        /// Gets the analog output scaling scalar/multiplier.
        /// </summary>
        public DoubleSetting AnalogOutputScalingFactor
        {
            get { return new DoubleSetting(this.Instance.AnalogOutputScalingFactor); }
        }
        /// <summary>
        /// Gets the output dithering switch setting.
        /// </summary>
        public bool Dither
        {
            get
            {
                return this.Instance.Dither;
            }
            set
            {
                this.Instance.Dither = value;
            }
        }

        /// <summary>
        /// Returns a listing of Audio Device names choices available to assign to Audio Input.
        /// </summary>
        public string[] Devices
        {
            get { return ((IWindowsAudioSettings)this.Instance).Devices; }
        }

        /// <summary>
        /// Indicates whether the currently assigned device's status.
        /// </summary>
        public WindowsAudioStatus Status
        {
            get { return ((IWindowsAudioSettings)this.Instance).Status; }
        }

        /// <summary>
        /// Returns a listing of formats which are available for the currently selected Audio Device.
        /// </summary>
        public IWindowsAudioFormat[] AvailableAudioFormats
        {
            get { return ((IWindowsAudioSettings)this.Instance).AvailableAudioFormats; }
        }

        /// <summary>
        /// Method retrieves name of Audio Device assigned to Analog Port.
        /// </summary>
        public WindowsAudioDevice GetSelectedDevice()
        {
            return new WindowsAudioDevice(((IWindowsAudioSettings)this.Instance).GetSelectedDevice());
        }
        /// <summary>
        /// Assigns the named Audio Device to the Analog port.
        /// </summary>
        /// <param name="deviceName">Name of Audio Device that will be assigned to port</param>
        public void SetSelectedDevice(string deviceName)
        {
            ((IWindowsAudioSettings)this.Instance).SetSelectedDevice(deviceName);
        }

        /// <summary>
        /// Gets the currently selected audio format of the current device.
        /// </summary>
        public WindowsAudioFormat GetSelectedFormat()
        {
            return new WindowsAudioFormat(((IWindowsAudioSettings)this.Instance).GetSelectedFormat());
        }
        /// <summary>
        /// Sets the current format of the current device to the requested sample rate, bit depth, channels, etc.
        /// </summary>
        public void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth)
        {
            ((IWindowsAudioSettings)this.Instance).SetSelectedFormat(sampleRate, numberOfChannels, bitDepth, wordWidth);
        }
        /// <summary>
        /// Sets the current format of the current device to the requested sample rate, bit depth, channels, etc.
        /// </summary>
        public void SetSelectedFormat(WindowsAudioFormat format)
        {
            ((IWindowsAudioSettings)this.Instance).SetSelectedFormat(format.Instance);
        }
    }
}
